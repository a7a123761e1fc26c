/*
 * Shows the love button while an object tagged Player is inside this trigger, and hides it on
 * exit.
 */
using UnityEngine;

public class LoveCollider : MonoBehaviour
{
	public UIButton Love_Button;

	void OnTriggerEnter (Collider other)
	{
		if(other.tag == "Player")
		{
			NGUITools.SetActive(Love_Button.gameObject, true);
		}
	}

	void OnTriggerExit (Collider other)
	{
		if(other.tag == "Player")
		{
			NGUITools.SetActive(Love_Button.gameObject, false);
		}
	}
}
