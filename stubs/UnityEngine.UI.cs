// Stand-in for the engine's UI types (UnityEngine.UI): an image, a text and a button whose
// onClick the host calls. Nothing is drawn; the host prints what they hold.
using System;

namespace UnityEngine.UI {
	public class Image : Component {
		public Sprite sprite;
	}

	public class Text : Component {
		public string text;
	}

	public class Button : Component {
		public Action onClick;
	}
}
