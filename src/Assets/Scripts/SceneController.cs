using UnityEngine;


public class SceneController : MonoBehaviour {

	//Make a static var instance
	private static SceneController instance;

	//If there is no instance of this instance is null, don't destroy the object on load scene, once hti that assign instance to itself 
	void Start () 
	{
		// A copy arriving with a reloaded scene destroys itself, so only one controller persists.
		if (instance != null)
			Destroy (gameObject);
		else {
			DontDestroyOnLoad (gameObject);
			instance = this;
		}
	}
	//Scene control
	void Update () 
	{
		// The first scene advances when Space is released, and currentScene is kept in step by
		// hand.
		if (Scene.currentScene == 0 && Input.GetKeyUp(KeyCode.Space)) {
			Application.LoadLevel (Scene.currentScene + 1);
			Scene.currentScene++;
		}
		//If its the end scene, you can r eseart
		if (Scene.currentScene == Scene.FINAL_SCENE && Input.GetKeyUp (KeyCode.Return)) {
			// Return on the final scene restarts from scene 0 and sets the index to match.
			Application.LoadLevel (0);
			Scene.currentScene = 0;
		}
		//Quit
		if (Input.GetKeyUp (KeyCode.Escape)) {
			Application.Quit ();
		}

	}
}
