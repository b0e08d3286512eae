/*
 * A script with one public GameObject field, which Scenes' Fill gives a child.
 */
using UnityEngine;

public class PlayerFlighter : MonoBehaviour {
	public GameObject ringIndicateArrow;
}
