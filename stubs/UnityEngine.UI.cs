// Stand-in for the engine's UI package (UnityEngine.UI): buttons and images keep what the
// scripts set; nothing is drawn.
namespace UnityEngine.UI
{
	public class Image : MonoBehaviour
	{
		public Sprite sprite { get; set; }
		public float fillAmount { get; set; } = 1;
	}

	public class Button : MonoBehaviour
	{
		public bool interactable { get; set; } = true;
		public Image image { get; set; }
	}
}
