// Stand-in for the Unity engine (not the real engine): immediate-mode GUI that records what is drawn
// and answers the host's clicks and held pointer.
namespace UnityEngine
{
	public class GUIStyleState { public Texture2D background; }

	public class GUIStyle
	{
		public GUIStyleState normal = new GUIStyleState(), hover = new GUIStyleState(), active = new GUIStyleState(), focused = new GUIStyleState();
		public GUIStyleState onNormal = new GUIStyleState(), onHover = new GUIStyleState(), onActive = new GUIStyleState(), onFocused = new GUIStyleState();
	}

	public class GUISkin : Object
	{
		public Font font;
		public GUIStyle box = new GUIStyle(), button = new GUIStyle();
	}

	public class GUIContent
	{
		public string text;
		public Texture image;
		public GUIContent(string text) { this.text = text; }
		public GUIContent(Texture image) { this.image = image; }
		public GUIContent(string text, Texture image) { this.text = text; this.image = image; }
	}

	public enum EventType { Repaint = 7, Layout = 8 }

	// The event that OnGUI is called for. The host calls each OnGUI once a frame, for a Repaint that
	// also draws and takes the frame's click; Unity calls it for Layout and input events as well.
	public class Event
	{
		public static Event current = new Event();
		public EventType type = EventType.Repaint;
	}

	public static class GUI
	{
		static GUISkin current, standard = new GUISkin { name = "default" };
		// A null skin stands for the default skin, as in Unity.
		public static GUISkin skin { get => current ?? standard; set => current = value; }
		public static Color color, contentColor, backgroundColor;
		public static int depth { get => Host.guiCurrent?.guiDepth ?? 0; set { if (Host.guiCurrent) Host.guiCurrent.guiDepth = value; } }

		internal static void Restart() { standard = new GUISkin { name = "default" }; ResetState(); }
		internal static void ResetState() { current = null; color = contentColor = backgroundColor = Color.white; }

		static void Draw(string kind, Rect rect, GUIContent content) =>
			Host.Drawn.Add(new Host.Control(kind, rect, content.text, content.image ? content.image.name : null, color));

		public static void Label(Rect rect, string text) => Draw("Label", rect, new GUIContent(text));
		public static void Label(Rect rect, Texture image) => Draw("Label", rect, new GUIContent(image));
		public static void Label(Rect rect, GUIContent content) => Draw("Label", rect, content);
		public static void Box(Rect rect, string text) => Draw("Box", rect, new GUIContent(text));
		public static void Box(Rect rect, Texture image) => Draw("Box", rect, new GUIContent(image));
		public static void Box(Rect rect, GUIContent content) => Draw("Box", rect, content);

		public static bool Button(Rect rect, string text) => Button(rect, new GUIContent(text));
		public static bool Button(Rect rect, Texture image) => Button(rect, new GUIContent(image));
		// True in the frame in which the host's click lands inside; the first control to take it keeps it.
		public static bool Button(Rect rect, GUIContent content)
		{
			Draw("Button", rect, content);
			if (Host.clickTaken || Host.clickNow is not Vector2 p || !rect.Contains(p)) return false;
			return Host.clickTaken = true;
		}

		public static bool RepeatButton(Rect rect, string text) => RepeatButton(rect, new GUIContent(text));
		public static bool RepeatButton(Rect rect, Texture image) => RepeatButton(rect, new GUIContent(image));
		// True while the host's pointer is held inside it.
		public static bool RepeatButton(Rect rect, GUIContent content)
		{
			Draw("RepeatButton", rect, content);
			if (Host.holdTaken || Host.held is not Vector2 p || !rect.Contains(p)) return false;
			return Host.holdTaken = true;
		}
	}
}
