/*
 * On entering any trigger, an object tagged submarine plays its sound, falls under gravity, stops
 * animating and spawns Submarine. In scene 6, it also sets level_clear six seconds later.
 */
using UnityEngine;

public class submarine : MonoBehaviour {
	public Transform Submarine;
	public AudioSource source;
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}

	public void OnTriggerEnter(){

		if(gameObject.tag=="submarine"){


					source.GetComponent<AudioSource>().Play();
					GetComponent<Rigidbody>().useGravity=true;
					GetComponent<Animator>().enabled=false;
					Instantiate(Submarine, transform.position,transform.rotation);
					if (Application.loadedLevel == 6) 
					{
				Invoke("SubOff",6f);
			}
		}
	}
	void SubOff()
	{
		
		GameGraphics.level_clear = true;
	}
}
