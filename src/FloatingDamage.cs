using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// A damage label; ShowMe shows it and hides it again after a moment, so the pool can reuse it.
/// </summary>
public class FloatingDamage : MonoBehaviour {
	public Text TextDamage;

	public void ShowMe()
	{
		gameObject.SetActive(true);
		Invoke("HideMe", 1f);
	}

	void HideMe()
	{
		gameObject.SetActive(false);
	}
}
