// Stand-in for Unity's UI and scene packages: UnityEngine.UI.Button, a component that the pie
// choice carousel holds, and UnityEngine.SceneManagement, whose namespace ScrollRectSnap_cs names
// while calling nothing in it.
namespace UnityEngine.UI
{
	public class Button : Behaviour
	{
	}
}

namespace UnityEngine.SceneManagement
{
	public static class SceneManager
	{
	}
}
