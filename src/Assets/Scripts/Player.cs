using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// playerScore is static, so it survives scene loads; Death and ExitDoor reset it.
/// </summary>
public class Player : MonoBehaviour {

	public float maxSpeed = 10f;
	public float jumpForce = 900f;
	public float doubleJumpForce = 10f;

	public float yvel = 0f;

	bool facingRight = true;

	public bool grounded = true;
	float groundRadius = 0.2f;
	public bool doubleJump = false;
	public Transform groundCheck;
	public LayerMask whatIsGround;
	
	private Rigidbody2D rb2d;
	private Animator anim;
	public Text score;
	public Text currentSceneFlowersLeft;

	//static var for updating on scene change
	public static int playerScore = 0;


	// Use this for initialization
	void Start () 
	{
		anim = GetComponent<Animator> ();
		rb2d = gameObject.GetComponent<Rigidbody2D> ();

		//Text on screen for what level you are in
		currentSceneFlowersLeft.text = Scene.sceneMaxScoreArray [Scene.currentScene] + " Left";
	}
	// Update is called once per frame
	void Update () 
	{
				if (grounded) {
						// Touching ground restores the single extra jump allowed in the air.
						doubleJump = true;
				}

		//If on ground and space pressed
				if (grounded && Input.GetKeyDown (KeyCode.Space)) {
						anim.SetBool ("Ground", false);
						rb2d.AddForce (new Vector2 (0, jumpForce));
						doubleJump = true;
				} else if (!grounded && doubleJump && Input.GetKeyDown (KeyCode.Space)) //If in air and jump pressed, only one extra jump
		{
						doubleJump = false;
						// The double jump sets vertical speed directly, so doubleJumpForce acts as
						// a velocity, unlike jumpForce.
						rb2d.velocity = new Vector2 (rb2d.velocity.x, doubleJumpForce);
				}

				// currentScene must index into sceneMaxScoreArray, or this lookup throws every
				// frame.
				if (Scene.sceneMaxScoreArray [Scene.currentScene] - playerScore == 0) {
						currentSceneFlowersLeft.text = "Go For The Exit!";
				} else {
			currentSceneFlowersLeft.text = (Scene.sceneMaxScoreArray [Scene.currentScene] - playerScore) + " Left"; //To tell the player how many you left
				}
	}
	void FixedUpdate()
	{
		yvel = rb2d.velocity.y + Physics2D.gravity.y * Time.deltaTime;  //To reset so jumping prefab it self doesn't break
		Vector3 zvel = rb2d.velocity;
		zvel.z = 0f;
		// This keeps 75% of the horizontal speed, e.g. 8 becomes 6, and is applied only when
		// grounded.
		zvel.x = zvel.x * 0.75f;

		// Ground is rechecked every physics step, and Update reads the result to allow jumps.
		grounded = Physics2D.OverlapCircle (groundCheck.position, groundRadius, whatIsGround);
		anim.SetBool ("Ground", grounded);
		anim.SetFloat ("Speed", rb2d.velocity.y);

		float move = Input.GetAxis ("Horizontal");

		if (grounded) 
		{
			rb2d.velocity = zvel;
		}
		anim.SetFloat ("Speed", Mathf.Abs(move));
		rb2d.velocity = new Vector2 (move * maxSpeed, rb2d.velocity.y);

		if (move > 0 && !facingRight) 
		{
			Flip ();
		} 
		else if (move < 0 && facingRight) 
		{
			Flip ();
		}
	}
	void Flip()
	{
		facingRight = !facingRight;
		Vector3 theScale = transform.localScale;
		// Negating the x scale mirrors the sprite and any children together.
		theScale.x *= -1;
		transform.localScale = theScale;
	}
	void OnTriggerEnter2D(Collider2D collisionObject)
	{
		//When pick up a flower assign pickupValue to the score, and delete the object
		if (collisionObject.CompareTag( "Pickup"))
		{
			playerScore += PickupFlower.pickupValue;
			maxSpeed += 3f;  //Bug collecting object to increase speed
			Debug.Log("My score is " + playerScore + "point(s)"); //For debug
			// Destroying the flower stops it from being scored again on a later trigger.
			Destroy (collisionObject.gameObject);
		}
		//When collidded with the door and the score is atleast 1 show it in editor
		if (collisionObject.CompareTag("Finish") && playerScore >= 1)
		{
			Debug.Log ("Finish");
		}
	}
}
