using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// A health bar floating over an enemy.
/// </summary>
public class floatinghealth : MonoBehaviour {
	public Image healthBar;

	public void Hit(float damage)
	{
		healthBar.fillAmount -= damage;
	}
}
