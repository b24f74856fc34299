// Stand-in for Unity's immediate-mode GUI and its UI components, which are not rebuilt here: nothing is
// drawn; what a frame's OnGUI draws is remembered for the host, and a button answers the host's click.
using System.Collections.Generic;

namespace UnityEngine
{
	public class GUIStyle
	{
		public int fontSize;
		public float fixedWidth;
		public float fixedHeight;

		public GUIStyle() { }

		public GUIStyle(GUIStyle other)
		{
			fontSize = other.fontSize;
			fixedWidth = other.fixedWidth;
			fixedHeight = other.fixedHeight;
		}
	}

	public class GUISkin : Object
	{
		public GUIStyle button = new GUIStyle();
		public GUIStyle[] customStyles = new GUIStyle[0];
	}

	public static class GUI
	{
		public struct Drawing
		{
			public Rect rect;
			public Texture image;
			public string text;
			public bool button;
		}

		static GUISkin current;
		static readonly GUISkin builtIn = new GUISkin();

		/// <summary>What this frame's OnGUI calls drew, in order.</summary>
		public static readonly List<Drawing> Drawn = new List<Drawing>();

		/// <summary>Unity's built-in skin while none is set.</summary>
		public static GUISkin skin { get { return current ?? builtIn; } set { current = value; } }

		/// <summary>True when the host's click of this frame falls inside position.</summary>
		public static bool Button(Rect position, string text, GUIStyle style)
		{
			Drawn.Add(new Drawing { rect = position, text = text, button = true });
			return position.Contains(Engine.clickX, Engine.clickY);
		}

		public static void Label(Rect position, string text, GUIStyle style)
		{
			Drawn.Add(new Drawing { rect = position, text = text });
		}

		public static void DrawTexture(Rect position, Texture image)
		{
			Drawn.Add(new Drawing { rect = position, image = image });
		}
	}
}

namespace UnityEngine.UI
{
	public class Text : Behaviour
	{
		public string text;
	}

	public class Image : Behaviour
	{
		float fill = 1;
		public Sprite sprite;

		/// <summary>Kept within 0..1.</summary>
		public float fillAmount { get { return fill; } set { fill = value < 0 ? 0 : value > 1 ? 1 : value; } }
	}

	public class Button : Behaviour
	{
		Image target;
		public bool interactable = true;

		/// <summary>The Image on the button's object unless another is set.</summary>
		public Image image { get { return target ?? GetComponent<Image>(); } set { target = value; } }
	}
}
