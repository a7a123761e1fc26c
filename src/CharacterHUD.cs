/*
 * Draws a health bar just below a character with the immediate-mode GUI, using the CharacterStatus
 * found once in Start. The bar shows only near the main camera and not behind it, and only when HP
 * is below HPmax or AlwayShow is set.
 */
using UnityEngine;

public class CharacterHUD : MonoBehaviour {

    public GUISkin Skin;

    public bool AlwayShow;

    public Texture2D Bar_hp;
    public float Distance = 40;
    CharacterStatus character;
	// Use this for initialization
	void Start () 
    {
        if (gameObject.GetComponent<CharacterStatus>())
        {
            character = gameObject.GetComponent<CharacterStatus>();
        }
	}

    void OnGUI()
    {
        if (Skin != null)
        {
            GUI.skin = Skin;
        }

            if (Camera.main)
            {
                Vector3 pos = Camera.main.WorldToScreenPoint(gameObject.transform.position);

                Vector3 dir = (Camera.main.gameObject.transform.position - transform.position).normalized;
                float direction = Vector3.Dot(dir, Camera.main.gameObject.transform.forward);

                float dist = Vector3.Distance(Camera.main.transform.position, transform.position);

                // dir points from the object to the camera, so the dot product nears 1 only for
                // objects behind the camera, and those are skipped.
                if (direction < 0.6f && dist <= Distance)
                {
                    if (character)
                    {
                        if (AlwayShow || character.HP < character.HPmax)
                        {
                            GUI.BeginGroup(new Rect(pos.x - 42f, Screen.height - pos.y + 20, 84f, 28));
                            GUI.depth = -4;
                            // Width is HP scaled to 80 pixels, so HP 25 of HPmax 100 gives 20.
                            GUI.DrawTexture(new Rect(2, 2, (80f / character.HPmax) * character.HP, 5), Bar_hp);

                            GUI.EndGroup();
                        }
                    }
                }
        }

    }
}
