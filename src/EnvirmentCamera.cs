/*
 * Switches between two camera objects, keeping one active and the other inactive. Start turns
 * camera1 on, and either public method picks one.
 */
using UnityEngine;

public class envirmentcamera : MonoBehaviour {
	public GameObject camera1;
	public GameObject camera2;
	// Use this for initialization
	void Start () {
		camera1.SetActive (true);
		camera2.SetActive (false);
	}
	
	
	public void Enablecamera1(){
		camera1.SetActive (true);
		camera2.SetActive (false);
	}
	
	public void Enablecamera2(){
		camera1.SetActive (false);
		camera2.SetActive (true);
	}
}
