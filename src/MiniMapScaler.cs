using UnityEngine;

public class MiniMapScaler : MonoBehaviour 
{
	public Camera MiniMapCamera;
	public GUISkin Skin;
	
	void Start () 
	{
		// apply the skin at start if it isn't already defined
        StyleManager styleManager = (StyleManager)FindObjectOfType(typeof(StyleManager));
        if (styleManager && Skin == null)
        {
            Skin = styleManager.GetSkin(0);
        }
	}
	
	void Update () 
	{
		if(MiniMapCamera != null)
        {
			// Reapplied every frame to follow resolution changes; at 1920×1080 the rect starts at
			// (835, 430), centred 15 px above screen centre.
			MiniMapCamera.pixelRect = new Rect(	Screen.width / 2 - 125,
												Screen.height / 2 - 110,
												250,
												250);
		}
	}
	
	void OnGUI()
	{
		// apply the skin, if there is one available
        if (Skin)
        {
            GUI.skin = Skin;
        }
	}
}
