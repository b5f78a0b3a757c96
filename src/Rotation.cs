using UnityEngine;

/// <summary>
/// Tilts 5 degrees, then spins toward -15000 degrees at a steady rate.
/// </summary>
public class Rotation : MonoBehaviour {

	// Use this for initialization
	void Start () {
		gameObject.transform.Rotate (new Vector3(0, 0, 5 ));
		// Speed mode makes the duration depend on how far the angle has to go.
		iTween.RotateTo(gameObject,iTween.Hash("z",-15000f,"speed",20f,"easeType",iTween.EaseType.linear));
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
