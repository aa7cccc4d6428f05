/*
 * Persistent audio manager. Awake keeps the first instance across scene loads and destroys any
 * later duplicate. Background music starts and pauses on one AudioSource. Named effects are looked
 * up in sound_List and played as one-shot clips at the main camera position, but only while
 * soundIsOn is true.
 */
using UnityEngine;
using System.Collections.Generic;

public class soundController : MonoBehaviour
{
    public AudioSource bgmSound;

    public static soundController instance;

    public List<SoundGroup> sound_List = new List<SoundGroup>();
    
    public bool soundIsOn;
    public bool effectIsOn;

    [System.Serializable]
    public class SoundGroup
    {
        public AudioClip audioClip;
        public string soundName;
    }

    private void Awake()
    {
        if (instance == null)
        {
            instance = this;
        }
        else if (instance != this)
        {
            GameObject.Destroy(this.gameObject);
            // Returning skips DontDestroyOnLoad for the duplicate being destroyed.
            return;
        }
        GameObject.DontDestroyOnLoad(this.gameObject);
    }

    void Start()
    {
    }

    public void PlayBGM()
    {
        // Calls while the music is already playing do nothing.
        if (bgmSound.isPlaying == false)
        {
            bgmSound.Play();
        }
    }

    public void StopBGM()
    {
        bgmSound.Pause();
    }

    public void toggleStopBGM()
    {
        bgmSound.Pause();
    }

    public void togglePlayBGM()
    {
        PlayBGM();
    }

    public void PlayingSound(string _soundName)
    {
        if (soundIsOn == true)
        {
            int index = FindSound(_soundName);
            // FindSound returns sound_List.Count on a miss; for example, with 3 entries an unknown
            // name yields 3 and nothing plays.
            if (index >= sound_List.Count)
            {
                return;
            }
            AudioSource.PlayClipAtPoint(sound_List[index].audioClip, Camera.main.transform.position);
        }
    }

    public int FindSound(string _soundName)
    {
        int i = 0;
        for (; i < sound_List.Count; i++)
        {
            // The first entry with a matching name wins.
            if (sound_List[i].soundName == _soundName)
            {
                return i;
            }   
        }
        return i;
    }

   
}
