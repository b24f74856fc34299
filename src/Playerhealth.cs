using UnityEngine;

/// <summary>
/// The player's health, full at 1000: enemies lower it and healthbars draws it.
/// </summary>
public class Playerhealth : MonoBehaviour {
	public static float PlayerDie = 1000f;
}
