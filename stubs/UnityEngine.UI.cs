// Stand-in for Unity's UI library, which is not rebuilt: a Text keeps the text that it shows.
namespace UnityEngine.UI
{
	public class Text : Behaviour
	{
		public string text;
	}
}
