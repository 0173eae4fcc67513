// Unity UI and its event system: a plain stand-in. Text and Image hold what they show; a Button's
// state follows the pointer events that ExecuteEvents sends it, and it clicks on submit. onClick is
// where the host binds what the scene binds.
using System.Linq;
using UnityEngine.EventSystems;

namespace UnityEngine.Events
{
	public delegate void UnityAction();

	public class UnityEvent
	{
		event UnityAction calls;

		public void AddListener(UnityAction call) => calls += call;

		public void Invoke() => calls?.Invoke();
	}
}

namespace UnityEngine.UI
{
	public class Text : Component
	{
		public string text = string.Empty;
	}

	public class Image : Component
	{
		public Color color = Color.white;
		public Sprite sprite;
	}

	public class Selectable : Component
	{
		public enum Transition { None, ColorTint, SpriteSwap, Animation }

		/// <summary>
		/// Stored only: unlike Unity, no colour tint or sprite swap is applied to image when the
		/// pointer state changes.
		/// </summary>
		public Transition transition = Transition.ColorTint;
		public Image image;
		public bool isPointerInside, isPointerDown;
	}

	public class Button : Selectable, IPointerEnterHandler, IPointerExitHandler, IPointerDownHandler, IPointerUpHandler, ISubmitHandler
	{
		public Events.UnityEvent onClick = new Events.UnityEvent();

		public void OnPointerEnter(PointerEventData eventData) => isPointerInside = true;

		public void OnPointerExit(PointerEventData eventData) => isPointerInside = false;

		public void OnPointerDown(PointerEventData eventData) => isPointerDown = true;

		public void OnPointerUp(PointerEventData eventData) => isPointerDown = false;

		/// <summary>
		/// Unity's Button also clicks on a pointer click and ignores clicks when not interactable;
		/// here only submit calls onClick, with no check first.
		/// </summary>
		public void OnSubmit(BaseEventData eventData) => onClick.Invoke();
	}
}

namespace UnityEngine.EventSystems
{
	public class EventSystem
	{
		public static EventSystem current;
	}

	public class BaseEventData { }

	public class PointerEventData : BaseEventData
	{
		public PointerEventData(EventSystem eventSystem) { }
	}

	public interface IPointerEnterHandler { void OnPointerEnter(PointerEventData eventData); }

	public interface IPointerExitHandler { void OnPointerExit(PointerEventData eventData); }

	public interface IPointerDownHandler { void OnPointerDown(PointerEventData eventData); }

	public interface IPointerUpHandler { void OnPointerUp(PointerEventData eventData); }

	public interface ISubmitHandler { void OnSubmit(BaseEventData eventData); }

	public static class ExecuteEvents
	{
		public delegate void EventFunction<T>(T handler, BaseEventData eventData);

		public static EventFunction<IPointerEnterHandler> pointerEnterHandler = (h, d) => h.OnPointerEnter((PointerEventData)d);
		public static EventFunction<IPointerExitHandler> pointerExitHandler = (h, d) => h.OnPointerExit((PointerEventData)d);
		public static EventFunction<IPointerDownHandler> pointerDownHandler = (h, d) => h.OnPointerDown((PointerEventData)d);
		public static EventFunction<IPointerUpHandler> pointerUpHandler = (h, d) => h.OnPointerUp((PointerEventData)d);
		public static EventFunction<ISubmitHandler> submitHandler = (h, d) => h.OnSubmit(d);

		/// <summary>Sends the event to every component of the target that handles it; false when none does.</summary>
		public static bool Execute<T>(GameObject target, BaseEventData eventData, EventFunction<T> functor)
		{
			var handlers = target.components.OfType<T>().ToList();
			handlers.ForEach(h => functor(h, eventData));
			return handlers.Count > 0;
		}
	}
}
