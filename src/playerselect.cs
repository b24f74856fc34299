/*
 * Shows the dragon that matches the static selection counters in CharacterSelection. Every frame,
 * Update shows Dragons[0] to Dragons[2] for counter 1 to 3, and Dragons[3] or Dragons[4] for
 * counterEarth 1 or 2, and hides the others. startlevel applies the same choice once, hides the
 * start object and sets sliderLine. Dragons needs at least five entries, or the indexing throws.
 */
using UnityEngine;

public class playerselect : MonoBehaviour {
	public GameObject[] Dragons;
	public GameObject sliderLine;
	public GameObject start;
	
	Menu select;
	// Use this for initialization
	void Start () {
		// sliderLine stays hidden until startlevel runs with a counter value from 1 to 3.
		sliderLine.SetActive (false);
	}
	
	// Update is called once per frame
	void Update () {
		if(CharacterSelection.counter == 1)
		 {
			Dragons[0].SetActive(true);
			
			
		}
		else
		{
			Dragons[0].SetActive(false);
		}
		if(CharacterSelection.counter == 2)
		{
			Dragons[1].SetActive(true);
			
			
		}
		else
		{
			Dragons[1].SetActive(false);
		}
		
		if(CharacterSelection.counter == 3)
		{
			Dragons[2].SetActive(true);
			
			
		}
		else
		{
			Dragons[2].SetActive(false);
		}


		if(CharacterSelection.counterEarth == 1)
		{
			Dragons[3].SetActive(true);
		}
		else
		{
			Dragons[3].SetActive(false);
		}

		if(CharacterSelection.counterEarth == 2)
		{
			Dragons[4].SetActive(true);
		}
		else
		{
			Dragons[4].SetActive(false);
		}
	}
	public void startlevel() {

		start.SetActive(false);
		// If no counter or counterEarth branch matches, sliderLine keeps whatever state it had
		// before.
		if (CharacterSelection.counter == 1)
		{
			sliderLine.SetActive(true);
			Dragons[0].SetActive(true);


		}
		else
		{
			Dragons[0].SetActive(false);
		}
		if (CharacterSelection.counter == 2)
		{
			sliderLine.SetActive(true);
			Dragons[1].SetActive(true);


		}
		else
		{
			Dragons[1].SetActive(false);
		}

		if (CharacterSelection.counter == 3)
		{
			sliderLine.SetActive(true);
			Dragons[2].SetActive(true);


		}
		else
		{
			Dragons[2].SetActive(false);
		}


		// The counterEarth checks run after the counter checks, so when both select a dragon,
		// sliderLine ends up hidden.
		if (CharacterSelection.counterEarth == 1)
		{
			sliderLine.SetActive(false);
			Dragons[3].SetActive(true);
		}
		else
		{
			Dragons[3].SetActive(false);
		}

		if (CharacterSelection.counterEarth == 2)
		{
			sliderLine.SetActive(false);
			Dragons[4].SetActive(true);
		}
		else
		{
			Dragons[4].SetActive(false);
		}
	}
}
