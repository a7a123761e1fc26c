/*
 * Drives this object's animation and sound from joystick events. Moving the joystick named
 * "Hareket" crossfades to a run clip and starts the audio if it is silent, and ending that move
 * crossfades back to idle.
 */
using UnityEngine;

public class Animasyon : MonoBehaviour {
	
	private void OnEnable(){
		// Initialize events.
		EasyJoystick.On_JoystickMove += On_JoystickMove;
		EasyJoystick.On_JoystickMoveEnd += On_JoystickMoveEnd;
	}
	
	
	private void OnDisable(){
		EasyJoystick.On_JoystickMove -= On_JoystickMove;
		EasyJoystick.On_JoystickMoveEnd -= On_JoystickMoveEnd;
	}
	
	private void OnDestroy(){
		EasyJoystick.On_JoystickMove -= On_JoystickMove;
		EasyJoystick.On_JoystickMoveEnd -= On_JoystickMoveEnd;
	}
	
	
	void On_JoystickMoveEnd (MovingJoystick move)
	{
		if (move.joystickName == "Hareket") {
			animation.CrossFade ("idle_01_moose");
	}
	

	}
	
	
	
	void On_JoystickMove (MovingJoystick move)
	{
		
	   if (move.joystickName== "Hareket") {
			
			animation.CrossFade ("run_fast_moose");
			if (!audio.isPlaying) {
				audio.Play();
			}
			
			
		}else{
		// Moves from any other joystick stop the sound, while ending a Hareket move leaves it
		// playing.
		audio.Stop();
		}
	}
	
}
