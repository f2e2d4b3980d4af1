/*
 * Explodes the rocket on hitting the car the player is currently driving, or any untagged object,
 * orienting the explosion along the first contact normal.
 */
using UnityEngine;

public class Terrorist_RPB_Bullet : MonoBehaviour
{
	
	private GameObject Car_With_Player;
	public GameObject explosion;
	
	void OnCollisionEnter (Collision collision)
	{
		if ((collision.gameObject.tag == "PlayerCar" && PlayAreaUIControl.MeDrive==true && collision.gameObject.name==PlayAreaUIControl.DriveName) ||collision.gameObject.tag == "Untagged")
		{
			ContactPoint contact = collision.contacts[0];
			Quaternion rot = Quaternion.FromToRotation(Vector3.up, contact.normal);
			Instantiate(explosion, contact.point, rot);
			Destroy(gameObject);
		}
	}
}
