using UnityEngine;

public class SubFan : MonoBehaviour {
	public float Speed = 50f;

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		// Turns Speed degrees per frame about world Z, so rate tracks frame rate.
		transform.Rotate(0f,0f,Speed,Space.World);
	}
}
