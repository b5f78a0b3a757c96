using UnityEngine;

/// <summary>
/// Empty component; adding it runs nothing.
/// </summary>
public class addscript : MonoBehaviour 
{
	// Use this for initialization
	void Start () 
	{
	
	}

	// Update is called once per frame
	void Update () 
	{
		
	}
}
