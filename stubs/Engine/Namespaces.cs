// Stand-in for the UnityEngine.UI and UnityEngine.SceneManagement namespaces: the game's files only
// name them in `using` lines, so each holds one empty member for the namespace to exist.
namespace UnityEngine.UI
{
    public class Text
    {
    }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
    }
}
