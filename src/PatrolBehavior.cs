using UnityEngine;

/// <summary>
/// An animal's patrol; the chase, flee and eat scripts switch it off while they move the animal.
/// </summary>
public class PatrolBehavior : MonoBehaviour {
}
