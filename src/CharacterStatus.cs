using UnityEngine;

public class CharacterStatus : MonoBehaviour
{
	public float HP = 100;
	public float HPmax = 100;

	/// <summary>
	/// While a bar is empty (HPCONTROL is 1) HP falls one a second; at 0 the character is dead.
	/// </summary>
	void Update ()
	{
		if (PlayerPrefs.GetInt ("HPCONTROL") == 1)
		{
			HP -= Time.deltaTime;

			if (HP <= 0)
			{
				HP = 0;
				PlayerPrefs.SetInt ("CHARACTERDEAD", 1);
			}
		}
	}
}
