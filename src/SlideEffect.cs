/*
 * Tweens the object's rotation on a chosen axis after a half-second delay, then removes this
 * component. A static flag tracks whether a slide is in progress.
 */
using UnityEngine;
using System.Collections;

public class SlideEffect : MonoBehaviour 
{
	/// <summary>
	/// Shared by all instances and starts true. slideEffect sets it to false before rotating, and
	/// rotateDone sets it back to true.
	/// </summary>
	public static bool isSlideEffectDone = true;

	float angle;
	float time;
	float speed;
	string axis;
	// Use this for initialization

	public SlideEffect(float angle, float time, float speed,string axis)
	{
		this.angle = angle;
		this.time = time;
		this.axis = axis;
		this.speed = speed;
	}

	void Start () 
	{
	}

	IEnumerator slideEffect(float angle, float time, float speed, string axis)
	{
		isSlideEffectDone = false;
		yield return new WaitForSeconds(0.5f);
		// The axis string is used as the iTween hash key, so it must name a key that RotateTo
		// accepts. The tween names rotateDone as its completion callback.
		iTween.RotateTo (gameObject, iTween.Hash (axis, angle, "time", time,"speed",speed, 
		                                          "onComplete", "rotateDone", 
		                                          "onCompleteTarget", gameObject ));
		yield return new WaitForSeconds (time);
		// Waits the tween time, then removes only this SlideEffect component and leaves the
		// GameObject in place.
		Destroy (gameObject.GetComponent<SlideEffect>());

	}

	public static void rotateDone()
	{
		isSlideEffectDone = true;
	}

	~SlideEffect()
	{
		angle = 0;
		speed = 0.0f;
		time = 0.0f;
		axis = null;
	}



	// Update is called once per frame
	void Update () {
	
	}
}
