using UnityEngine;

public class CameraFit : MonoBehaviour {

	// Use this for initialization
	void Start () {
	// Width-to-height ratio fixed at 1.35 once, whatever the screen's shape.
	Camera.main.aspect =  1.35f;
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
