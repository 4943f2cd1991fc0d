using UnityEngine;


/// <summary>
/// The value is static, so Player can add it without looking up a PickupFlower component.
/// </summary>
public class PickupFlower : MonoBehaviour {

	//Make this public so you can add to player score easilt
	public static int pickupValue = 1;

}
