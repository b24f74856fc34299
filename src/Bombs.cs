/*
 * A bomb spins around its Y axis. On a trigger entry while tagged "Bomb", it plays a sound, is
 * pushed left, spawns BombsAtack at its pose and shows FirePlayer.
 */
using UnityEngine;

public class Bombs : MonoBehaviour {

	public Transform BombsAtack;
	public GameObject FirePlayer; 
	public AudioSource source;
	float Speed = 40F;
	void  Start() {

	}

	void  Update() {
		// 40 degrees per second, independent of frame rate.
		transform.Rotate(0, Speed * Time.deltaTime, 0);
	}

	public void OnTriggerEnter()
	{
		if(gameObject.tag == "Bomb")
		{
			source.GetComponent<AudioSource>().Play();
			GetComponent<Rigidbody>().AddForce(Vector3.left * 1000);
			Instantiate(BombsAtack, transform.position, transform.rotation);
			FirePlayer.SetActive (true);
			// The level fails, the bomb goes and the fire effect turns off 6 seconds after contact.
			Invoke ("BombsOff",6f);
			Invoke ("PlayerOnFire",6f);
			// SubOff is scheduled only when loadedLevel is 6.
			if (Application.loadedLevel == 6) {
				Invoke ("SubOff", 6f);
			}
		}
	}
	void BombsOff()
	{
		
		GameGraphics.level_fail = true;

		gameObject.SetActive(false);
	}

	void PlayerOnFire()
	{
		FirePlayer.SetActive (false);
	}

}
