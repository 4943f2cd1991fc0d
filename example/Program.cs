// The engine's part: builds each level as its scene would and runs the frames on the lines typed.
using System;
using UnityEngine;
using UnityEngine.UI;

public static class Program {

	//Null on the title and end screens
	public static Player player;

	/// <summary>
	/// Clears every object not marked kept, then adds a scene controller, and for a level above 0
	/// and below Scene.FINAL_SCENE builds ground, one flower per point of the level's max score, a
	/// door, spikes and the player. Start goes out only after all are built, so each Start sees the
	/// whole scene, and kept objects never get Start again.
	/// </summary>
	public static void Load (int level)
	{
		GameObject.all.RemoveAll (o => !o.kept);
		new GameObject ("scene controller").AddComponent<SceneController> ();
		player = null;
		if (level > 0 && level < Scene.FINAL_SCENE) {
			// Layer 8 matches the player's whatIsGround mask, 1 << 8, so the ground check finds
			// the ground.
			Make ("ground", null).layer = 8;
			for (int i = 0; i < Scene.sceneMaxScoreArray [level]; i++)
				Make ("flower", "Pickup").AddComponent<PickupFlower> ();
			Make ("door", "Finish").AddComponent<ExitDoor> ();
			Make ("spikes", null).AddComponent<Death> ();
			GameObject o = Make ("player", "Player");
			o.AddComponent<Rigidbody2D> ();
			o.AddComponent<Animator> ();
			player = o.AddComponent<Player> ();
			// The ground check is made at the player's own position.
			player.groundCheck = o.transform;
			player.whatIsGround.value = 1 << 8;
			player.currentSceneFlowersLeft = new Text ();
		}
		foreach (GameObject o in GameObject.all.FindAll (g => !g.kept))
			o.SendMessage ("Start");
	}
	static GameObject Make (string name, string tag)
	{
		GameObject o = new GameObject (name) { tag = tag };
		o.AddComponent<Collider2D> ();
		return o;
	}

	//A key, left or right, or an object for the player to touch, then ten frames
	public static void Play (string word)
	{
		// The parse ignores case, so "space" gives KeyCode.Space; a word that names no key leaves
		// no key down.
		Input.key = Enum.TryParse (word, true, out KeyCode key) ? key : null;
		Input.horizontal = word == "left" ? -1 : word == "right" ? 1 : 0;
		GameObject touched = GameObject.Find (word);
		// A touch sends OnTriggerEnter2D both ways, so the player and the touched object each get
		// the other's collider.
		if (player && touched) {
			touched.SendMessage ("OnTriggerEnter2D", player.GetComponent<Collider2D> ());
			player.gameObject.SendMessage ("OnTriggerEnter2D", touched.GetComponent<Collider2D> ());
		}
		// Each word runs ten frames: FixedUpdate, then gravity and velocity applied to the player,
		// then Update. At x velocity -10 and deltaTime 0.02, ten frames move the player by -2.
		for (int i = 0; i < 10; i++) {
			foreach (GameObject o in GameObject.all.ToArray ())
				o.SendMessage ("FixedUpdate");
			if (player) {
				Rigidbody2D body = player.GetComponent<Rigidbody2D> ();
				Transform t = player.transform;
				body.velocity.y += Physics2D.gravity.y * Time.deltaTime;
				t.position.x += body.velocity.x * Time.deltaTime;
				t.position.y += body.velocity.y * Time.deltaTime;
				// y 0 acts as the floor: the player stops there with no vertical speed.
				if (t.position.y < 0)
					t.position.y = body.velocity.y = 0;
			}
			foreach (GameObject o in GameObject.all.ToArray ())
				o.SendMessage ("Update");
			// Clearing the key after the first frame makes GetKeyDown true once per word.
			Input.key = null;
			// A level asked for during the frame is loaded only after every Update has run.
			if (Application.levelToLoad >= 0) {
				Load (Application.levelToLoad);
				Application.levelToLoad = -1;
			}
		}
	}

	static void Main ()
	{
		Load (0);
		string line;
		// Reads until Quit is called or input ends.
		while (!Application.quit && (line = Console.ReadLine ()) != null) {
			Play (line.Trim ());
			Console.WriteLine ("level " + Scene.currentScene + (player ? $": {player.currentSceneFlowersLeft.text}, score {Player.playerScore}, at {player.transform.position.x:0.0},{player.transform.position.y:0.0}" : ""));
		}
	}
}
