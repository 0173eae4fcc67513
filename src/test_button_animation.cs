/*
 * Lets a tester drive one button's UI event handlers from the keyboard: H sends pointer-enter, U
 * pointer-exit and S submit, while holding P sends pointer-down on press and pointer-up on
 * release.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

public class test_button_animation : MonoBehaviour
{
	public Button button;

	void Update()
	{
		// A new event for the current EventSystem is built every frame, whether or not a key is
		// pressed.
		PointerEventData pointer_event = new PointerEventData(EventSystem.current);

		if(Input.GetKeyDown(KeyCode.H))
		{
			ExecuteEvents.Execute(button.gameObject, pointer_event, ExecuteEvents.pointerEnterHandler);
		}

		if(Input.GetKeyDown(KeyCode.U))
		{
			ExecuteEvents.Execute(button.gameObject, pointer_event, ExecuteEvents.pointerExitHandler);
		}

		if(Input.GetKeyDown(KeyCode.S))
		{
			ExecuteEvents.Execute(button.gameObject, pointer_event, ExecuteEvents.submitHandler);
		}

		if(Input.GetKeyDown(KeyCode.P))
		{
			ExecuteEvents.Execute(button.gameObject, pointer_event, ExecuteEvents.pointerDownHandler);
		}

		if(Input.GetKeyUp(KeyCode.P))
		{
			ExecuteEvents.Execute(button.gameObject, pointer_event, ExecuteEvents.pointerUpHandler);
		}
	}
}
