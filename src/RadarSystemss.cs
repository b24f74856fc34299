using UnityEngine;

/// <summary>
/// The radar on the HUD object; GameGraphics switches it on while the level plays.
/// </summary>
public class RadarSystemss : MonoBehaviour {
	public static bool radaroff;
}
