using UnityEngine;

public class destScript : MonoBehaviour { 
	// Use this for initialization
	void Start () {
		// Removes this object 0.2 seconds after it starts.
		Destroy(this.gameObject, 0.2f);
		Invoke ("delay", 4f);
	}
	
	// Update is called once per frame
	void Update ()
	{
		
	}
	void delay()
	{
		print("delay");
	}
}
