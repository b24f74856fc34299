using UnityEngine;

/// <summary>
/// The player's attack state: kills counts the enemies it has killed. GameGraphics switches allof and
/// timeoff, and fails the level while times is true.
/// </summary>
public class PlayerAttack : MonoBehaviour {
	public int kills;
	public static bool allof;
	public static bool timeoff;
	public static bool times;
}
