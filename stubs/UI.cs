// Stand-in for the Unity engine: the UI components that the game's scripts use, and the scene namespace.
using System;

namespace UnityEngine.UI
{
	public class Image : Behaviour
	{
		float fill = 1;
		public Sprite sprite;
		public Color color = Color.white;
		public float fillAmount { get { return fill; } set { fill = Math.Clamp(value, 0, 1); } }
	}

	public class Text : Behaviour
	{
		public string text = "";
	}

	public class Button : Behaviour
	{
	}

	public class ScrollRect : Behaviour
	{
		public float horizontalNormalizedPosition;
	}
}

namespace UnityEngine.SceneManagement
{
	/// <summary>
	/// Empty: the scripts only name this namespace.
	/// </summary>
	public static class SceneManager
	{
	}
}
