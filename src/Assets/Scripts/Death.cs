using UnityEngine;

public class Death : MonoBehaviour {

	void OnTriggerEnter2D(Collider2D collisionObject)
	{
		//If the player hit the spikes then load the current scene again and reset the player score to 0
		if (collisionObject.CompareTag ("Player")) {
			// Reloading respawns the flowers, so the score must restart at zero too.
			Player.playerScore = 0;
			Application.LoadLevel (Scene.currentScene);
		}
	}
}
