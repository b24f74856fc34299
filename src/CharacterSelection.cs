/*
 * Runs two dragon carousels: flying dragons chosen by counter 1 to 3 into Dragons, earth dragons
 * by counterEarth 1 to 2 into DragonsEarth. Click handlers step and wrap the counters and show the
 * chosen model at once, while Update re-applies lock images, level buttons, arrow visibility and
 * model visibility every frame from the counters and saved PlayerPrefs flags. The counters are
 * public static, so other scripts can read the current choice; Start resets both to 1.
 */
using UnityEngine;

public class CharacterSelection : MonoBehaviour 
{
    
	/// <summary>
	/// Needs at least three entries; indexes 0 to 2 match counter 1 to 3.
	/// </summary>
	public GameObject[] Dragons;
	/// <summary>
	/// Needs at least two entries, for counterEarth 1 and 2.
	/// </summary>
	public GameObject[] DragonsEarth;

	public static int counter;
	public static int counterEarth;
    public static bool unlock = true;

	public static bool modeselection;
	private int rewardcounter;
	public Menu button;
	private playerselect SelectPlayer;
    private bool DragonOff;
	
	void Start()
	{
		button.LockDragonImg.SetActive (false); 
		button.LockDragonImgFly.SetActive (false);
		button.LockLastDragonImgFly.SetActive (false);
		
		rewardcounter = PlayerPrefs.GetInt("rewardscore");
		
		// Both carousels restart on their first dragon whenever this object starts, overwriting
		// the static values.
		counter = 1;
		counterEarth = 1;
		unlock = false;
		
		button.flayingNextBack = false;
		button.EarthNextBack = false;
		
	}
	
	void Update()
	{
		if(counter == 1)
		{
			button.LockDragonImgFly.SetActive (false);
		}
		// PlayerPrefs.GetInt gives 0 for a missing key, so dragon 2 stays locked until this flag
		// is saved as 1; dragon 3 checks its own flag below.
		if( counter == 2 && PlayerPrefs.GetInt("StoyFlyModeLevel5")==1)
		{
			button.LockDragonImgFly.SetActive (false);
			button.NextOpanLevelButton.SetActive (true);
		}
		else if(counter == 2 && PlayerPrefs.GetInt("StoyFlyModeLevel5")!=1)
		{
			button.NextOpanLevelButton.SetActive (false);
			button.LockDragonImgFly.SetActive (true);
		}
		
		if( counter == 3 && PlayerPrefs.GetInt("CityFlyModeLevel5")==1)
		{
			button.LockDragonImgFly.SetActive (false);
			button.NextOpanLevelButton.SetActive (true);
		}
		else if(counter == 3 && PlayerPrefs.GetInt("CityFlyModeLevel5")!=1)
		{
			button.NextOpanLevelButton.SetActive (false);
			button.LockDragonImgFly.SetActive (true);
		}
		
		
		
		
		// Only earth dragon 2 has a flag; values 0 and 1 are never locked, and any other value
		// shows the lock.
		if(counterEarth == 2 && PlayerPrefs.GetInt("VillageLandLevel5")==1)
		{
			button.LockDragonImg.SetActive (false);
			button.NextOpanLevelButtonEarth.SetActive (true);
		}
		else
		{
			if(counterEarth == 1 || counterEarth == 0)
			{
				button.LockDragonImg.SetActive (false); 
				
			}else{
				button.LockDragonImg.SetActive (true); 
			}	
			button.NextOpanLevelButtonEarth.SetActive (false);
		}
	
	
	// Arrows are managed only while these Menu flags are true: back hides on the first dragon and
	// next on the last, and the first flying dragon also gets its level button here.
	if(button.flayingNextBack == true)
		{
			if(counter == 1)
			{
				button.NextOpanLevelButton.SetActive (true);
				button.back.SetActive(false);
			}else{
				button.back.SetActive(true);
			}
			if(counter == 3)
			{
				button.next.SetActive(false);
			}else{
				button.next.SetActive(true);
			}
			
		}
		if(button.EarthNextBack == true)
		{
			if(counterEarth == 1 )
			{
				button.NextOpanLevelButtonEarth.SetActive (true);
				button.earthback.SetActive(false);
			}else{
				button.earthback.SetActive(true);
			}
			if(counterEarth == 2)
			{
				button.earthnext.SetActive(false);
			}else{
				button.earthnext.SetActive(true);
			}
		}
		
		switch (counter)
		{
		case 1:
			{
				Dragons[0].SetActive(true);
				Dragons[1].SetActive (false);
				Dragons[2].SetActive(false);
		
				DragonsEarth[0].SetActive(false);
				DragonsEarth[1].SetActive(false);		
			}
			break;
		case 2:
			{
				Dragons[0].SetActive(false);
				Dragons[1].SetActive (true);
				Dragons[2].SetActive(false);	
		
				DragonsEarth[0].SetActive(false);
				DragonsEarth[1].SetActive(false);			
			}
			break;
		case 3:
			{
				Dragons[0].SetActive(false);
				Dragons[1].SetActive (false);
				Dragons[2].SetActive(true);			 
		
				DragonsEarth[0].SetActive(false);
				DragonsEarth[1].SetActive(false);
			}
			break;
		}
		// This switch runs after the flying one, so whenever counterEarth is 1 or 2 it hides every
		// flying dragon again for this frame.
		switch (counterEarth)
		{
		case 1:
			{
				DragonsEarth[0].SetActive(true);
				DragonsEarth[1].SetActive(false);		
	
				
				Dragons[0].SetActive(false);
				Dragons[1].SetActive (false);
				Dragons[2].SetActive(false);			
			}
			break;
		case 2:
			{
				DragonsEarth[0].SetActive(false);
				DragonsEarth[1].SetActive(true);		
				
				Dragons[0].SetActive(false);
				Dragons[1].SetActive (false);
				Dragons[2].SetActive(false);
			}
			break;
		}
	}
	
	/// <summary>
	/// Steps forward with wraparound, so 3 goes to 1, then shows the new dragon without waiting for
	/// Update.
	/// </summary>
	public void OnCLickNext()
	{
		
		if(counter == 3)
		{
			Debug.Log("lock chekkkkkkkkkkkkkkkkkkkkkkkkkkkkkk");
			counter = 1;
		}
		else
		{
			counter = counter + 1;
		}
		delayChangeCharacterFly();
	}	
	
	/// <summary>
	/// Steps back, wrapping 1 to 3.
	/// </summary>
	public void OnCLickBack()
	{
		
		
		if(counter == 1)
		{
			Debug.Log("lock chekkkkkkkkkkkkkkkkkkkkkkkkkkkkkk");
			counter = 3;
		}
		else
		{
			counter = counter - 1;
		}
	delayChangeCharacterFly();
	}
	
			
	
	/// <summary>
	/// Same visibility table as the first switch in Update; the click handlers call it so the
	/// change shows immediately.
	/// </summary>
	void delayChangeCharacterFly()
	{
		switch (counter)
		{
		case 1:
			{
				Dragons[0].SetActive(true);
				Dragons[1].SetActive (false);
				Dragons[2].SetActive(false);
			
				DragonsEarth[0].SetActive(false);
				DragonsEarth[1].SetActive(false);		
			}
			break;
		case 2:
			{
				Dragons[0].SetActive(false);
				Dragons[1].SetActive (true);
				Dragons[2].SetActive(false);	
			
				DragonsEarth[0].SetActive(false);
				DragonsEarth[1].SetActive(false);			}
			break;
		case 3:
			{
				Dragons[0].SetActive(false);
				Dragons[1].SetActive (false);
				Dragons[2].SetActive(true);		
			
				DragonsEarth[0].SetActive(false);
				DragonsEarth[1].SetActive(false);		
			}
			break;
		}	
	}  
	
	
	
	
	/// <summary>
	/// With only two earth dragons, next and back both swap 1 and 2.
	/// </summary>
	public void OnCLickNextEarth()
	{
		if(counterEarth == 2)
		{
			Debug.Log("lock chekkkkkkkkkkkkkkkkkkkkkkkkkkkkkk");
			counterEarth = 1;
		}
		else
		{
		  counterEarth = counterEarth + 1;
		}
		delayChangeCharacterEarth();
	}
	
	
	
	
	public void OnCLickBackEarth()
	{
		if(counterEarth == 1)
		{
			Debug.Log("lock chekkkkkkkkkkkkkkkkkkkkkkkkkkkkkk");
			counterEarth = 2;
		}
		else
		{
			counterEarth = counterEarth - 1;
		}
		delayChangeCharacterEarth();
	}
	
	
	
	/// <summary>
	/// Shows the chosen earth dragon and hides all flying ones, matching the second switch in
	/// Update.
	/// </summary>
	void delayChangeCharacterEarth()
	{
		switch (counterEarth)
		{
		case 1:
			{
				DragonsEarth[0].SetActive(true);
				DragonsEarth[1].SetActive(false);	
	
				
				Dragons[0].SetActive(false);
				Dragons[1].SetActive (false);
				Dragons[2].SetActive(false);			
			}
			break;
		case 2:
			{
				DragonsEarth[0].SetActive(false);
				DragonsEarth[1].SetActive(true);	
				
				
				Dragons[0].SetActive(false);
				Dragons[1].SetActive (false);
				Dragons[2].SetActive(false);
			}
			break;
		}
	}
}
