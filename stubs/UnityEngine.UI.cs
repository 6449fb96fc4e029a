// Stand-in for Unity's UI classes that src/ uses: an InputField's text and a Dropdown's caption.
namespace UnityEngine.UI
{
	public class InputField : MonoBehaviour
	{
		public string text = "";
	}

	public class Dropdown : MonoBehaviour
	{
		public Text captionText = new Text();
	}

	public class Text
	{
		public string text = "";
	}
}

// src/MPSSample.cs names this namespace and uses nothing of it; a namespace must hold a type.
namespace UnityEngine.SocialPlatforms
{
	public interface ISocialPlatform
	{
	}
}
