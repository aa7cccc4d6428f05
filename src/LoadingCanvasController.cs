/*
 * Shows a full-screen overlay built from a package URL on top of GRoot, either as a timed loading
 * pane or as an indefinite screen lock. showLoading and LockScreen create the pane only when none
 * exists or the last one was disposed, size it to the root, and keep it tracking the root's size.
 * hideLoading removes the pane and disposes it.
 */
using DG.Tweening;
using FairyGUI;
using UnityEngine;

public class LoadingCanvasController : MonoBehaviour
{
    private GObject _modalWaitPane;
    /// <summary>
    /// A DOTween sequence that hides the pane three seconds after the latest showLoading.
    /// LockScreen kills it, so a lock lasts until UnlockScreen.
    /// </summary>
    private Sequence _hideTimer;
    
    public static LoadingCanvasController instance;

    private void Awake()
    {
        if (instance == null)
            instance = this;
        else if (instance != this)
            Destroy(gameObject);
        DontDestroyOnLoad(gameObject);
    }
    
    // Start is called before the first frame update
    void Start()
    {
        
      
    }

    public void showLoading()
    {
   
        if(_modalWaitPane==null|| _modalWaitPane.isDisposed)
        {
            _modalWaitPane = UIPackage.CreateObjectFromURL("ui://nttwkbgrg7lad3ch");
            _modalWaitPane.SetHome(GRoot.inst);
            _modalWaitPane.SetSize(GRoot.inst.width, GRoot.inst.height);
            _modalWaitPane.AddRelation(GRoot.inst, RelationType.Size);
            // int.MaxValue draws the pane above every other child of GRoot.
            _modalWaitPane.sortingOrder = int.MaxValue;
            GRoot.inst.AddChild(_modalWaitPane.asCom);
        }
        
        // Each call schedules its own auto-hide after 3 seconds and drops the earlier one's.
        _hideTimer?.Kill();
        _hideTimer = DOTween.Sequence().AppendInterval(3)
            .AppendCallback(() => { hideLoading(); }).Play();

    }

    public void hideLoading()
    {
        if(_modalWaitPane!=null){
            GRoot.inst.RemoveChild(_modalWaitPane);
            _modalWaitPane.Dispose();
        }
    }

    public void LockScreen()
    {
        _hideTimer?.Kill();
        if(_modalWaitPane==null|| _modalWaitPane.isDisposed)
        {
            _modalWaitPane = UIPackage.CreateObjectFromURL("ui://nttwkbgrg7lad3ch");
            _modalWaitPane.SetHome(GRoot.inst);
            _modalWaitPane.SetSize(GRoot.inst.width, GRoot.inst.height);
            _modalWaitPane.AddRelation(GRoot.inst, RelationType.Size);
            _modalWaitPane.sortingOrder = int.MaxValue;
            GRoot.inst.AddChild(_modalWaitPane.asCom);
        }

        // Index 1 of the pane's controller "c1" gives the locked state its own look, which
        // showLoading never selects.
        _modalWaitPane.asCom.GetController("c1").selectedIndex = 1;
    }

    public void UnlockScreen()
    {
        hideLoading();
    }


    // Update is called once per frame
    void Update()
    {
        
    }
}
