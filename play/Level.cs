// The start: does the Unity player's part. Builds level 0 from the game's classes, then reads one command a line.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

/// <summary>
/// After every command one status line is printed with the bars, HP, clip, footsteps, camera
/// aspect, minimap rect, skin, timeScale and the names of the active parts.
/// </summary>
public class Level
{
	public MainMenuNgui menu;
	/// <summary>
	/// objects holds every GameObject made by Make in creation order, which is the order Send
	/// visits them; parts is the subset whose active names end the status line.
	/// </summary>
	List<GameObject> objects, parts;
	GameObject zone;

	public Level ()
	{
		Build ();
	}

	/// <summary>
	/// shown sets activeSelf, and Send skips inactive objects, so a hidden object gets no OnEnable,
	/// Start, Update or OnGUI while it stays hidden.
	/// </summary>
	GameObject Make (string name, bool shown = true, bool part = false)
	{
		GameObject go = new GameObject (name);
		go.SetActive (shown);
		objects.Add (go);
		if (part)
			parts.Add (go);
		return go;
	}

	T Add<T> (string name, bool shown = true, bool part = false) where T : Component, new ()
	{
		return Make (name, shown, part).AddComponent<T> ();
	}

	void Build ()
	{
		// Fresh lists on each Build, so after a reload Send and the status line see only the new
		// objects.
		objects = new List<GameObject> ();
		parts = new List<GameObject> ();
		Camera.main = Add<Camera> ("main");
		Camera.main.gameObject.tag = "MainCamera";
		Camera.main.transform.position = new Vector3 (0, 0, -10);
		Camera.main.gameObject.AddComponent<CameraFit> ();
		Camera.main.gameObject.AddComponent<MiniMapScaler> ().MiniMapCamera = Add<Camera> ("MiniMapCamera");
		Add<StyleManager> ("StyleManager").Skins = new [] { new GUISkin { name = "GameSkin" } };

		GameObject moose = Make ("character");
		moose.tag = "Player";
		moose.AddComponent<Collider> ();
		moose.AddComponent<Animation> ();
		moose.AddComponent<AudioSource> ();
		moose.AddComponent<Animasyon> ();
		moose.AddComponent<CharacterStatus> ();
		moose.AddComponent<CharacterHUD> ().Bar_hp = new Texture2D ();

		menu = Add<MainMenuNgui> ("MainMenuNgui");
		menu.character = moose.AddComponent<CharacterSystem> ();
		menu.Water_Bar = Add<UISlider> ("Water_Bar");
		menu.Food_Bar = Add<UISlider> ("Food_Bar");
		menu.Love_Bar = Add<UISlider> ("Love_Bar");
		menu.Pause_Menu = Add<UIPanel> ("Pause_Menu", false, true);
		menu.Control_Menu = Add<UIPanel> ("Control_Menu", false, true);
		menu.Dead_Menu = Add<UIPanel> ("Dead_Menu", false, true);
		menu.HowToPlay_Menu = Add<UIPanel> ("HowToPlay_Menu", false, true);
		menu.Map_Menu = Add<UIPanel> ("Map_Menu", false, true);
		menu.Low_Water = Add<UILabel> ("Low_Water", false, true);
		menu.Low_Grass = Add<UILabel> ("Low_Grass", false, true);
		menu.NewBaby = Add<UILabel> ("NewBaby", false, true);
		menu.Baby_Time = Make ("Baby_Time", false, true);
		menu.DayLight = Make ("DayLight", true, true);
		menu.time_limit = 5;

		zone = Make ("LoveCollider");
		zone.AddComponent<LoveCollider> ().Love_Button = Add<UIButton> ("Love_Button", false, true);
		// OnEnable and then Start go out only after every field above is set, so no component
		// meets an unset field in them.
		Send ("OnEnable");
		Send ("Start");
	}

	void Send (string message)
	{
		foreach (GameObject go in objects.Where (o => o.activeSelf))
			go.SendMessage (message);
	}

	public void Do (string line)
	{
		// The first word picks the action: move and end fire the named joystick's move or move-end
		// event, enter and exit send the trigger message to the zone with the character's
		// Collider, and any other word goes to the menu's components as a method name.
		string[] word = line.Split (' ');
		// wait N runs N frames, each one second long at timeScale 1 and zero long at 0, then a
		// single OnGUI round; wait 3 gives three Update rounds and one OnGUI.
		if (word[0] == "wait")
		{
			for (int i = 0, frames = int.Parse (word[1]); i < frames; i++)
			{
				Time.deltaTime = Time.timeScale;
				Send ("Update");
			}
			Send ("OnGUI");
		}
		else if (word[0] == "move" || word[0] == "end")
			EasyJoystick.Touch (word[1], word[0] == "end");
		else if (word[0] == "enter" || word[0] == "exit")
			zone.SendMessage (word[0] == "enter" ? "OnTriggerEnter" : "OnTriggerExit", menu.character.GetComponent<Collider> ());
		else
			menu.gameObject.SendMessage (word[0]);

		// LoadLevel only sets a flag; here OnDestroy reaches every object, hidden ones too, and
		// the flag is cleared so the next command does not rebuild again.
		if (Application.isLoadingLevel)
		{
			objects.ForEach (o => o.SendMessage ("OnDestroy"));
			Application.isLoadingLevel = false;
			Build ();
		}
		Rect map = Camera.main.GetComponent<MiniMapScaler> ().MiniMapCamera.pixelRect;
		Console.WriteLine ("water {0} food {1} love {2} HP {3} clip {4} steps {5} aspect {6} minimap {7} {8} {9} {10} skin {11} timeScale {12} shown {13}",
			menu.Water_Bar.value, menu.Food_Bar.value, menu.Love_Bar.value, menu.character.GetComponent<CharacterStatus> ().HP,
			menu.character.animation.playing, menu.character.audio.isPlaying, Camera.main.aspect, map.x, map.y, map.width, map.height,
			GUI.skin?.name, Time.timeScale, string.Join (" ", parts.Where (p => p.activeSelf).Select (p => p.name)));
	}

	static void Main ()
	{
		Level level = new Level ();
		string line;
		// One command per line until the end of input.
		while ((line = Console.ReadLine ()) != null)
			level.Do (line);
	}
}
