// Stand-in for the UnityEngine.UI namespace, which wheelalign names in a using and uses nothing of.
namespace UnityEngine.UI
{
	internal static class Placeholder { }
}
