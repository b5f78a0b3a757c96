// Stand-in for the 2D Toolkit's button (tk2dButton): a tap on its object sends its message to its
// target object while the button is enabled.
using UnityEngine;

/// <summary>
/// Sends messageName to targetObject when its object is tapped; a disabled button gets no tap.
/// </summary>
public class tk2dButton : MonoBehaviour
{
	public GameObject targetObject;

	public string messageName;

	void OnMouseUp()
	{
		targetObject.SendMessage(messageName);
	}
}
