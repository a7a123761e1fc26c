/*
 * Attack cross-fades the Animation on the same game object to the attack clip.
 */
using UnityEngine;

public class CharacterSystem : MonoBehaviour
{
	public void Attack ()
	{
		animation.CrossFade ("attack_moose");
	}
}
