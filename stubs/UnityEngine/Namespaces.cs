// Stand-in for the Unity engine: the namespaces UnityEngine.UI and UnityEngine.SceneManagement, which the game
// imports without using any of their types.
namespace UnityEngine.UI
{
}

namespace UnityEngine.SceneManagement
{
}
