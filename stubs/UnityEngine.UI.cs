/*
 * Stand-in for Unity's UI and event modules (part of the host engine): the Image, Button and Text
 * members and the event types that the scripts call. Nothing is drawn.
 */
using System;
using System.Collections.Generic;

namespace UnityEngine.UI
{
	public class Image : MonoBehaviour
	{
		public Sprite sprite;
		public float fillAmount = 1;
		public void SetNativeSize()
		{
			if (sprite)
				GetComponent<RectTransform>().sizeDelta = sprite.size;
		}
	}

	public class Text : MonoBehaviour
	{
		public string text;
	}

	public class Button : MonoBehaviour
	{
		public UnityEngine.Events.UnityEvent onClick;
	}
}

namespace UnityEngine.Events
{
	[Serializable]
	public class UnityEvent
	{
		List<Action> listeners = new List<Action>();
		public void AddListener(Action call) { listeners.Add(call); }
		public void Invoke()
		{
			foreach (Action call in listeners.ToArray())
				call();
		}
	}
}

namespace UnityEngine.EventSystems
{
	public class PointerEventData
	{
	}

	public interface IPointerUpHandler
	{
		void OnPointerUp(PointerEventData eventData);
	}
}
