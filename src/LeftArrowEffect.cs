using UnityEngine;

/// <summary>
/// Nudges the object 0.2 world units right and back forever, marking a direction.
/// </summary>
public class LeftArrowEffect : MonoBehaviour {

	// Use this for initialization
	void Start () {
		// Target is taken once at Start, so moving the object later doesn't move the swing's end
		// point.
		iTween.MoveTo(gameObject,iTween.Hash("position",new Vector3(gameObject.transform.position.x + 0.2f,gameObject.transform.position.y,0),"easeType",iTween.EaseType.easeOutSine,"time",0.5f,"loopType",iTween.LoopType.pingPong));
	
	}
	
	// Update is called once per frame
	void Update () {
	}
}
