/*
 * Keeps one persistent instance reachable through the static instance field, so other code can
 * reach its more-game methods without holding a scene reference.
 */
using UnityEngine;
using UnityEngine.UI;


namespace ETModel
{
public class moregameController : MonoBehaviour
{
    public static moregameController instance = null;

    void Awake()
    {

        // The first instance to wake claims the slot, and any later copy destroys its own
        // GameObject.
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

    public void moregameInUnity()
    {
      
    }

    public void reqIsShowMoreGame()
    {

    }
}

}
