// Stand-in for NGUI (not NGUI): the widgets src/ holds and NGUITools.SetActive, which shows or hides an object.
using UnityEngine;

public class UIButton : MonoBehaviour { }
public class UIPanel : MonoBehaviour { }
public class UILabel : MonoBehaviour { }

public class UISlider : MonoBehaviour
{
	public float value;
}

public static class NGUITools
{
	public static void SetActive (GameObject go, bool state)
	{
		go.SetActive (state);
	}
}
