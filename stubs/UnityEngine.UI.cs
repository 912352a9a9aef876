// A plain stand-in for the parts of Unity's UI that the game's scripts call; not the engine's UI.
// A label's new text and a button's new sprite are written as one line on standard output.
namespace UnityEngine.UI
{
	public class Button : Component
	{
	}

	public class Text : Component
	{
		string shown;

		public string text
		{
			get => shown;
			set
			{
				if (value != shown)
				{
					Console.WriteLine(gameObject.name + ": " + value);
				}
				shown = value;
			}
		}
	}

	public class Image : Component
	{
		Sprite shown;

		public Sprite sprite
		{
			get => shown;
			set
			{
				if (value != shown)
				{
					Console.WriteLine(gameObject.name + " shows " + value?.name);
				}
				shown = value;
			}
		}
	}
}
