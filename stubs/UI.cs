// Stand-in for the UnityEngine.UI namespace, which Rotate, Sounds_Script, Testing_Menu and
// wheelalign name in a using and use nothing of.
namespace UnityEngine.UI
{
	internal static class Placeholder { }
}
