using UnityEngine;

/// <summary>
/// sceneMaxScoreArray is indexed by currentScene, so it needs an entry for each scene up to
/// FINAL_SCENE.
/// </summary>
public class Scene : MonoBehaviour {

	//Array used to increment how many flowers/pickups you need to collect in each level
	public static int[] sceneMaxScoreArray = { 1, 10, 11, 12, 11, 1};

	//Last level check
	public static int FINAL_SCENE = 5;

	//Check what is the current level the player is in
	public static int currentScene = 0;
}
