using UnityEngine;

public class CharacterStatus : MonoBehaviour
{
	public float HP = 100;
	public float HPmax = 100;
}
