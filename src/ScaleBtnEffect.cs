/*
 * Makes the object throb by ping-ponging its x and y scale 0.1 above their starting values every
 * half second, with elastic easing.
 */
using UnityEngine;

public class ScaleBtnEffect : MonoBehaviour 
{
	// Use this for initialization
	void Start () 
	{
		iTween.ScaleTo(gameObject,iTween.Hash("x",gameObject.transform.localScale.x + 0.1f,"y",gameObject.transform.localScale.y + 0.1f,"time",0.5f,"easetype",iTween.EaseType.easeOutElastic,"loopType",iTween.LoopType.pingPong));
	}
}
