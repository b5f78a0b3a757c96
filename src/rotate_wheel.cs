using UnityEngine;

/// <summary>
/// Spins toward -1500 degrees in a loop and halts after five seconds.
/// </summary>
public class rotate_wheel : MonoBehaviour {

	// Use this for initialization
	void Start () {
		iTween.RotateTo(gameObject,iTween.Hash("z",-1500f,"speed",150f,"easetype",iTween.EaseType.linear,"looptype",iTween.LoopType.loop));

		Invoke ("stop", 5f);
	}

	void stop()
	{
		// Stops every iTween on this object, not just the spin.
		iTween.Stop (gameObject);
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
