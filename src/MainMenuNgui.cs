/*
 * Drives the survival HUD: each frame the water and food bars drain, the love bar rises with
 * button presses, and UI callbacks open or close the menu panels. Update clamps water and food to
 * 0..1, copies all three values into the sliders, and shows a warning label for any bar below 0.1.
 * Other scripts share state with this class through PlayerPrefs integer flags. This class sets
 * HPCONTROL when a bar empties, sets EATWATERCONTROL or LOVECONTROL while a button is held, and
 * reads CHARACTERDEAD to show the death panel. Pausing sets the time scale to zero, which also
 * stops the drain and the baby timer.
 */
using UnityEngine;

public class MainMenuNgui : MonoBehaviour
{
	public CharacterSystem 	character;

	/// <summary>
	/// Love starts at 0.05, so about 48 presses of 0.02 push it past 1 and trigger the baby display
	/// in Update.
	/// </summary>
	public float 	Water_Bar_Value			= 1.0f;
	public float 	Food_Bar_Value			= 1.0f;
	public float 	Love_Bar_Value			= 0.05f;

	public UISlider 	Water_Bar;
	public UISlider 	Food_Bar;
	public UISlider 	Love_Bar;

	public UIPanel 		Pause_Menu;
	public UIPanel 		Control_Menu;
	public UIPanel 		Dead_Menu;
	public UIPanel 		HowToPlay_Menu;
	public UIPanel 		Map_Menu;

	public UILabel 		Low_Water;
	public UILabel 		Low_Grass;
	public UILabel 		NewBaby;

	public GameObject	Baby_Time;

	public GameObject	DayLight;
	public int			death_control;

	/// <summary>
	/// Counts seconds while timer_control is true; once it passes time_limit, the new-baby label
	/// hides and both values reset.
	/// </summary>
	public float 		timer;
	public float 		time_limit;
	public bool			timer_control;

	public bool			gecegunduzkontrol;

	void Start ()
	{
		gecegunduzkontrol = true;

		// Resets HPCONTROL at scene start so that a value left in PlayerPrefs from an earlier run
		// does not carry over.
		PlayerPrefs.SetInt ("HPCONTROL", 0);

		timer_control = false;
	}
	
	void Update ()
	{
		if (timer_control)
		{
			timer += Time.deltaTime;
			
			if (timer > time_limit)
			{
				NGUITools.SetActive(NewBaby.gameObject, false);
				timer = 0;
				timer_control = false;
			}
		}

		Love_Bar.value = Love_Bar_Value;

		if (Love_Bar_Value > 1)
		{
			Love_Bar_Value = 1;
			NGUITools.SetActive (Baby_Time.gameObject, true);

			NGUITools.SetActive (NewBaby.gameObject, true);
			timer_control = true;
		}

		death_control = PlayerPrefs.GetInt ("CHARACTERDEAD");

		if(death_control == 1)
		{
			NGUITools.SetActive (Dead_Menu.gameObject, true);
		}

		// At 0.001 per second of scaled time, a full bar takes 1000 seconds to empty.
		Water_Bar_Value -= Time.deltaTime * 0.001f;
		Food_Bar_Value -= Time.deltaTime * 0.001f;

		if (Water_Bar_Value < 0)
		{
			Water_Bar_Value = 0;
			PlayerPrefs.SetInt ("HPCONTROL", 1);
		}

		if (Water_Bar_Value > 1)
			Water_Bar_Value = 1;

		if(Food_Bar_Value < 0)
		{
			Food_Bar_Value = 0;

			PlayerPrefs.SetInt ("HPCONTROL", 1);
		}

		if (Food_Bar_Value > 1)
			Food_Bar_Value = 1;

		Water_Bar.value = Water_Bar_Value;
		Food_Bar.value = Food_Bar_Value;

		if (Water_Bar_Value<0.1f)
		{
			NGUITools.SetActive(Low_Water.gameObject, true);
		}

		if (Water_Bar_Value>0.1f)
		{
			NGUITools.SetActive(Low_Water.gameObject, false);
		}

		if (Food_Bar_Value<0.1f)
		{
			NGUITools.SetActive(Low_Grass.gameObject, true);
		}
		
		if (Food_Bar_Value>0.1f)
		{
			NGUITools.SetActive(Low_Grass.gameObject, false);
		}
	}

	public void EatButtonPress ()
	{
		Food_Bar_Value += 0.02f;
		PlayerPrefs.SetInt ("EATWATERCONTROL", 1);
	}
	
	public void EatButtonRelase ()
	{
		PlayerPrefs.SetInt ("EATWATERCONTROL", 0);
	}
	
	public void WaterButtonPress ()
	{
		Water_Bar_Value += 0.02f;
		PlayerPrefs.SetInt ("EATWATERCONTROL", 1);
	}
	
	public void WaterButtonRelase ()
	{
		PlayerPrefs.SetInt ("EATWATERCONTROL", 0);
	}
	
	public void LoveButtonPress ()
	{
		Love_Bar_Value += 0.02f;
		
		PlayerPrefs.SetInt ("LOVECONTROL", 1);
	}
	
	public void LoveButtonRelase ()
	{
		PlayerPrefs.SetInt ("LOVECONTROL", 0);
	}

	public void Pause_Button ()
	{
		NGUITools.SetActive (Pause_Menu.gameObject, true);

		// With timeScale at 0, Time.deltaTime is 0, so Update stops draining the bars and
		// advancing the timer.
		Time.timeScale = 0;
	}

	public void Return_Button ()
	{
		NGUITools.SetActive (Pause_Menu.gameObject, false);
		NGUITools.SetActive (Control_Menu.gameObject, false);

		Time.timeScale = 1;
	}

	public void Return_Menu_Button ()
	{
		NGUITools.SetActive (Map_Menu.gameObject, false);
		NGUITools.SetActive (HowToPlay_Menu.gameObject, false);
		NGUITools.SetActive (Control_Menu.gameObject, false);
		NGUITools.SetActive (Pause_Menu.gameObject, true);
	}

	public void Restart_Button ()
	{
		Application.LoadLevel (0);

		// Clears the death flag so that Update no longer shows the dead panel after the reload.
		PlayerPrefs.SetInt ("CHARACTERDEAD", 0);
	}

	public void Map ()
	{
		NGUITools.SetActive (Pause_Menu.gameObject, false);
		NGUITools.SetActive (Map_Menu.gameObject, true);
	}

	public void Control_Button ()
	{
		NGUITools.SetActive (Pause_Menu.gameObject, false);
		NGUITools.SetActive (Control_Menu.gameObject, true);
	}

	public void HowToPlay ()
	{
		NGUITools.SetActive (Pause_Menu.gameObject, false);
		NGUITools.SetActive (HowToPlay_Menu.gameObject, true);
	}

	public void Rate ()
	{
		Application.OpenURL ("https://play.google.com/store/apps/details?id=com.example.game&hl=tr");
	}

	public void MoreGames ()
	{
		Application.OpenURL ("https://play.google.com/store/apps/developer?id=Example%20Studio&hl=tr");
	}

	public void AttackCharacter ()
	{
		character.Attack ();
	}

	public void GeceGunduz ()
	{
		// Each call flips DayLight; gecegunduzkontrol tracks whether it is active and starts as
		// true from Start.
		if(gecegunduzkontrol)
		{
			NGUITools.SetActive(DayLight.gameObject, false);
			gecegunduzkontrol = false;
		}
		else if(!gecegunduzkontrol)
		{
			NGUITools.SetActive(DayLight.gameObject, true);
			gecegunduzkontrol = true;
		}
	}
}
