/*
 * An empty script: it adds no fields or methods to MonoBehaviour.
 */
using UnityEngine;

public class FlightSystem : MonoBehaviour {
}
