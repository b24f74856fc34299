using UnityEngine;

public class targetLocate : MonoBehaviour {

	// Use this for initialization
	public GameObject targetLocated;
	
	public Transform Player;
	
	private float range = 20;
	void Start () {
		targetLocated.SetActive(false);
		
		
		
	}
	
	// Update is called once per frame
	void Update () {
	
		// Within 20 units the marker turns on, and nothing here turns it off again.
		if (Vector3.Distance(transform.position, Player.position) <= range) {
					
			targetLocated.SetActive(true);
		}
		
	}
}
