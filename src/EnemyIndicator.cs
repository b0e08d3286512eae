/*
 * A script holding one public bool and no methods of its own.
 */
using UnityEngine;

public class EnemyIndicator : MonoBehaviour {
	public bool IndiCatDontShowFlag;
}
