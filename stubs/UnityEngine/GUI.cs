// A plain stand-in for the Unity engine, which is not rebuilt here: immediate-mode GUI that draws
// text lines for the host and answers the clicks and typing that the host queued.
using System;
using System.IO;

namespace UnityEngine {
    public class GUIStyle {}

    public class Texture : Object {}

    public static class Resources {
        // A texture when a file of that name lies in the Resources folder beside the build, else null.
        public static Object Load(string path) {
            string folder = Path.Combine(AppContext.BaseDirectory, "Resources");
            bool found = Directory.Exists(folder) && Array.Exists(Directory.GetFiles(folder), f => Path.GetFileNameWithoutExtension(f) == path);
            return found ? new Texture { name = path } : null;
        }
    }

    public static class GUI {
        public static void Label(Rect position, string text, GUIStyle style) => Host.drawn.Add("label: " + text);

        public static bool Button(Rect position, string text, GUIStyle style) {
            Host.drawn.Add("button: " + text);
            return Host.clicks.Remove(text);
        }

        public static bool Button(Rect position, Texture image) {
            Host.drawn.Add("button: [" + image?.name + "]");
            return image != null && Host.clicks.Remove(image.name);
        }

        public static string TextField(Rect position, string text, int maxLength, GUIStyle style) {
            if (Host.typed != null) {
                text = Host.typed.Length > maxLength ? Host.typed.Substring(0, maxLength) : Host.typed;
                Host.typed = null;
            }
            Host.drawn.Add("field: " + text);
            return text;
        }

        public static void DrawTexture(Rect position, Texture image) => Host.drawn.Add("texture: " + image?.name);

        public static Vector2 BeginScrollView(Rect position, Vector2 scrollPosition, Rect viewRect) => scrollPosition;

        public static void EndScrollView() {}

        public static int SelectionGrid(Rect position, int selected, string[] texts, int xCount) {
            Host.drawn.Add("grid: " + string.Join(" | ", texts) + " (selected " + texts[selected] + ")");
            int clicked = Array.FindIndex(texts, t => Host.clicks.Contains(t));
            if (clicked < 0) return selected;
            Host.clicks.Remove(texts[clicked]);
            return clicked;
        }
    }
}
