// Stand-in for the UnityEditor namespace, which SDKUtil imports but calls nothing from. The
// player's config and channel commands do the editor's part.
namespace UnityEditor
{
	public static class EditorApplication { }
}
