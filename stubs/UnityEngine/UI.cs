// A plain stand-in for Unity's UI: what a text or an image would show, kept for a host to read.
namespace UnityEngine.UI
{
	public class Text : Component
	{
		public string text;
	}

	public class Image : Component
	{
		public Sprite sprite;
	}
}
