// Stand-in for Unity's UI: Image, Text and Button, whose click handler the host's scenes wire.
using System;

namespace UnityEngine.UI
{
	public class Image : MonoBehaviour
	{
		public Sprite sprite;

		public Color color = new Color(1f, 1f, 1f, 1f);

		public float fillAmount = 1f;
	}

	public class Text : MonoBehaviour
	{
		public string text = "";
	}

	public class Button : MonoBehaviour
	{
		public bool interactable = true;

		public Action onClick;
	}
}
