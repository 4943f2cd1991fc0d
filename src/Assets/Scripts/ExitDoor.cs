using UnityEngine;

public class ExitDoor : MonoBehaviour {
	void OnTriggerEnter2D(Collider2D collisionObject)
	{

		//If its colided with the player, and the player has the score required then load the next scene
		if (collisionObject.CompareTag ("Player") && Player.playerScore >= Scene.sceneMaxScoreArray[Scene.currentScene]) {
			Player.playerScore = 0;
			Application.LoadLevel (Scene.currentScene + 1);
			// The static index advances with the load, because the next scene reads its flower
			// target from it.
			Scene.currentScene++;
		}

	}

}
