/*
 * Places one button at the bottom left that opens an external web page through Application.OpenURL
 * once its press pulse completes.
 */
using UnityEngine;

public class uiButtons_facebook : MonoBehaviour
{
	private void Start()
	{
		UIButton button = UIButton.create("facebook.png", "facebook.png", 0, 0);
		button.positionFromBottomLeft(0.026f, 0.019f);
		button.centerize();
		button.onTouchDown += onTouchUpInside_NextButton;
	}

	public void onTouchUpInside_NextButton(UIButton sender)
	{
		audio.Play();
		var ani = sender.scaleFromTo(0.14f, new Vector3(1f, 1f, 1f), new Vector3(1.4f, 1.4f, 1f), Easing.Sinusoidal.easeOut);
		ani.autoreverse = true;
		ani.onComplete = gonext;
	}

	public void gonext()
	{
		Application.OpenURL("http://m.facebook.com/examplegamepage/");
	}
}
