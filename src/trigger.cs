using UnityEngine;

public class trigger : MonoBehaviour {
	public Transform target;
	Transform _me ;
	// Use this for initialization
	void Start () {
		if (!_me)
			_me=transform;
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	void OnTriggerEnter(Collider box) 
	{
		// Only colliders tagged wolf turn this object to face target.
		if (box.gameObject.transform.tag == "wolf") 
		{
			print( "face detected Wolf");
		transform.LookAt(target);
        }
	}
}
