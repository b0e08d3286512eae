/*
 * Kills the player on contact with land, the landing box or a building: it zeroes shared health,
 * spawns Effect, reports failure through fire and destroys player.
 */
using UnityEngine;

public class LandCollitionDead : MonoBehaviour
{

	public GameObject player;

	public GameObject Effect;

	public fireContoller fire;

	void OnTriggerEnter (Collider other)
	{

		if (other.collider.tag == "Land" || other.collider.tag == "landdingBox") {

			Dead ();

		} else if (other.collider.tag == "Building") {

			Dead ();

		}
	}

	void Dead ()
	{
		GlobalScripts.damage_player = 0f;

		Instantiate (Effect, transform.position, transform.rotation);

		fire.SetFailed ();

		Destroy (player);
	}
}
