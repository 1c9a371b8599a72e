// Stand-in for Unity's UI, not Unity's code: a Text and an Image print what they would show.
namespace UnityEngine.UI {

	public class Text : Component {
		string value;

		public string text {
			get { return value; }
			set { this.value = value; Engine.Show (this, value); }
		}
	}

	public class Image : Component {
		Sprite value;

		public Sprite sprite {
			get { return value; }
			set { this.value = value; Engine.Show (this, value); }
		}
	}
}
