// Stand-in for UnityEngine's audio, camera, texture and Android bridge classes: a plain replacement
// for the Unity engine and the phone, which can't be had here. Sounds are printed, not heard.
using System.Linq;

namespace UnityEngine
{
    public class AudioClip : Object
    {
        public static AudioClip Create(string name, int lengthSamples, int channels, int frequency, bool stream)
        {
            return new AudioClip { name = name };
        }
    }

    public class AudioSource : Behaviour
    {
        public AudioClip clip;

        public bool isPlaying { get; private set; }

        public void Play()
        {
            isPlaying = true;
            Host.Print("[Sound] play " + clip?.name);
        }

        public void Pause()
        {
            isPlaying = false;
            Host.Print("[Sound] pause " + clip?.name);
        }

        public static void PlayClipAtPoint(AudioClip clip, Vector3 position)
        {
            Host.Print("[Sound] " + clip.name);
        }
    }

    public class Camera : Behaviour
    {
        public static Camera main { get { return Host.objects.Select(go => go.GetComponent<Camera>()).FirstOrDefault(c => c != null); } }
    }

    public class Texture
    {
        public int width { get; protected set; }

        public int height { get; protected set; }
    }

    public class Texture2D : Texture
    {
        public Texture2D(int width, int height)
        {
            this.width = width;
            this.height = height;
        }
    }

    // A Java object on the phone; calls go to the host's stand-in for the Android activity.
    public class AndroidJavaObject : System.IDisposable
    {
        protected readonly string className;

        public AndroidJavaObject(string className)
        {
            this.className = className;
        }

        public void Call(string methodName, params object[] args)
        {
            Host.activity?.Invoke(methodName, args);
        }

        // Releases the Java reference; the stand-in holds none.
        public void Dispose()
        {
        }
    }

    public class AndroidJavaClass : AndroidJavaObject
    {
        public AndroidJavaClass(string className) : base(className)
        {
        }

        public T GetStatic<T>(string fieldName)
        {
            return (T)(object)new AndroidJavaObject(className + "." + fieldName);
        }
    }
}
