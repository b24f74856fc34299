using UnityEngine;

public class soundCoin : MonoBehaviour {
	
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	
	public void OnTriggerEnter (Collider coll)
	{
		
		
		// Any collider entering plays the AudioSource on this object.
		GetComponent<AudioSource>().Play();
		
		
	}
}
