// Stand-in for the Unity engine's immediate-mode GUI (GUI.Label, GUI.Button).
// Nothing is drawn: each call logs what it would draw, and a button is clicked
// when the click the player delivers for this OnGUI pass lies inside its Rect.
namespace UnityEngine
{
	public static class GUI
	{
		public static bool hasClick;
		public static float clickX, clickY;

		public static void Label(Rect position, string text)
		{
			Debug.Log("GUI.Label " + text);
		}

		public static bool Button(Rect position, string text)
		{
			Debug.Log("GUI.Button " + text);
			return hasClick && position.Contains(clickX, clickY);
		}

		public static bool Button(Rect position, Texture image)
		{
			Debug.Log("GUI.Button image " + (image == null ? "none" : image.name));
			return hasClick && position.Contains(clickX, clickY);
		}
	}
}
