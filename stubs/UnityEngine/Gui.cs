// Stand-in for the Unity engine (UnityEngine): GUI textures and texts, text meshes, materials,
// sprites, animators and GUI labels. Textures are blank placeholders with a width and height.
using System.Collections.Generic;

namespace UnityEngine
{
	public class Texture : Object
	{
		public int width, height;
	}

	public class Material : Object
	{
		public Texture mainTexture;
	}

	public class Font : Object
	{
	}

	public class GUIElement : Behaviour
	{
	}

	public class GUITexture : GUIElement
	{
		public Texture texture;
		public Color color = new Color(0.5f, 0.5f, 0.5f, 0.5f);
		public Rect pixelInset;

		/// <summary>x = pos.x·W − s.x·W/2 + inset.x, width = s.x·W + inset.width (likewise y), pos in viewport units, s the local scale.</summary>
		public Rect GetScreenRect()
		{
			Vector3 p = transform.position, s = transform.localScale;
			float w = Screen.width, h = Screen.height;
			return new Rect(p.x * w - s.x * w / 2 + pixelInset.x, p.y * h - s.y * h / 2 + pixelInset.y, s.x * w + pixelInset.width, s.y * h + pixelInset.height);
		}
	}

	public class GUIText : GUIElement
	{
		public string text = "";
		public int fontSize;
	}

	public class TextMesh : Component
	{
		public string text = "";
	}

	public class SpriteRenderer : Component
	{
		public Color color = new Color(1, 1, 1, 1);
	}

	public class Skybox : Behaviour
	{
		public Material material;
	}

	public class Animator : Behaviour
	{
	}

	public class GUIStyleState
	{
		public Color textColor;
	}

	public class GUIStyle
	{
		public Font font;
		public int fontSize;
		public GUIStyleState normal = new GUIStyleState();
	}

	public static class GUI
	{
		/// <summary>The labels drawn this frame, for the host to show.</summary>
		public static List<KeyValuePair<Rect, string>> labels = new List<KeyValuePair<Rect, string>>();

		public static void Label(Rect position, string text, GUIStyle style) { labels.Add(new KeyValuePair<Rect, string>(position, text)); }
	}
}
