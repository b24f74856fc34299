using UnityEngine;

/// <summary>
/// Start always begins on camera1, and each method leaves exactly one of the two cameras active.
/// </summary>
public class changecam : MonoBehaviour
{
	public GameObject camera1;
	public GameObject camera2;
	
	public bool camTrue;
	
	// Use this for initialization
	void Start () {
		camera1.SetActive (true);
		camera2.SetActive (false);
	}
	
	// Update is called once per frame
	void Update () {
		// While camTrue stays set, every frame queues a call 2.5 seconds out; the first
		// Switchcamera drops the rest and clears the flag.
		if(camTrue){
			
			Invoke("Switchcamera",2.5f);
		}
	}
	
	void Switchcamera(){
		CancelInvoke("Switchcamera");
		camera1.SetActive (true);
		camera2.SetActive (false);
		camTrue = false;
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
