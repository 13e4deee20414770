/*
 * Forwards a configured message to a target object when an animation event fires, and does nothing
 * if no target is set.
 */
using UnityEngine;

public class AnimationMessage : MonoBehaviour
{
	[SerializeField]
	private GameObject _target;
	[SerializeField]
	private string _message;

	// Animation Events
	
	private void SendAnimationMessage()
	{
		if (this._target != null)
		{
			this._target.SendMessage(this._message, SendMessageOptions.DontRequireReceiver);
		}
	}
}
