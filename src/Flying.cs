/*
 * Moves the fish up or down while one of the flags set and cleared by the four public handlers
 * stays on, and keeps its height between -71 and 100. Each frame it also picks the fish material
 * from the shared BlueWhaleSelection.fishcolorcounter.
 */
using UnityEngine;

public class Flying : MonoBehaviour {
	public GameObject FishMesh;
	public Material[] fishColors;
	float sliderValue;
	bool upward;
	bool downward;
	float movevalue = 40f;
	// Use this for initialization
	void Start () {
		movevalue = -30;
	}
	
	// Update is called once per frame
	void Update () {
		// Each frame adds or subtracts 2 with no time scaling, so holding up for 10 frames from
		// the starting -30 reaches -10. If both flags are set, up wins.
		if (upward) {
			movevalue = movevalue + 2;
			Vector3 position = transform.position;
			position.y = movevalue ;
			transform.localPosition = position;		
		} else if(downward) {
			movevalue = movevalue - 2;
			Vector3 position = transform.position;
			position.y = movevalue;
			transform.localPosition = position;
		}else{
			sliderValue = movevalue;
			Vector3 position = transform.position;
			position.y = sliderValue ;
			transform.localPosition = position;
		}
		// Clamped after the step and applied again, so y stays within -71..100.
		if (movevalue <= -71) {
			movevalue = -71;
		}else if(movevalue >=100){
			movevalue = 100;

		}
		transform.localPosition = new Vector3 (transform.position.x, movevalue, transform.position.z);
		// Counter values 1 to 5 pick fishColors[0] to [4], so that array needs five entries; any
		// other value leaves the material unchanged.
		if(BlueWhaleSelection.fishcolorcounter.Equals(1))
		{
			FishMesh.GetComponent<Renderer>().material = fishColors[0];
		}
		else if(BlueWhaleSelection.fishcolorcounter.Equals(2))
		{
			FishMesh.GetComponent<Renderer>().material = fishColors[1];
		}
		else if(BlueWhaleSelection.fishcolorcounter.Equals(3))
		{
			FishMesh.GetComponent<Renderer>().material = fishColors[2];
		}
		else if(BlueWhaleSelection.fishcolorcounter.Equals(4))
		{
			FishMesh.GetComponent<Renderer>().material = fishColors[3];
		}
		else if(BlueWhaleSelection.fishcolorcounter.Equals(5))
		{
			FishMesh.GetComponent<Renderer>().material = fishColors[4];
		}
		else
		{
			
		}
	}
	public void moveupward()
	{
		upward = true;
	}
	public void moveupwardstop()
	{
		upward = false;
	}
	public void movedownward()
	{
		downward = true;
	}
	public void movedownwardstop()
	{
		downward = false;
	}

}
