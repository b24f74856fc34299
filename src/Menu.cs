using UnityEngine;
using System;
using UnityEngine.Advertisements;
using UnityEngine.UI;
using UnityEngine.SceneManagement;


/// <summary>
/// Drives the main menu panels. Level locks are read from PlayerPrefs once in Start. Area panels
/// are re-synced every frame from two 1 to 3 counters. Scene loads are delayed with Invoke, which
/// depends on Time.timeScale being nonzero.
/// </summary>
public class Menu: MonoBehaviour {

	public GUISkin guiSkin;


	//	Locking button Jungle Mode 
	public Transform[] LockButton;

	//	Locking button Sea Mode 
	public Transform[] LockButtonSeaLand;

	//	Locking button City Mode 
	public Transform[] LockButtonCityLand;

	//	Locking button Story Fly Mode
	public Transform[] LockButtonStoryFly;

	//	Locking button Sea Fly Mode
	public Transform[] LockButtonSeaFly;

	//	Locking button City Fly Mode
	public Transform[] LockButtonCityFly;



	//	Button on Fenales Selection Jungle
	public GameObject buttononjungle;

	//	Button on Fenales Selection Sea
	public GameObject buttononSea;

	//	Button on Fenales Selection City
	public GameObject ButtonOnCity;

	//	Button on Fenales Selection Village Fly
	public GameObject ButtonOnVillageFly;

	//	Button on Fenales Selection Sea Fly
	public GameObject ButtonOnSeaFly;

	//	Button on Fenales Selection City Fly
	public GameObject ButtonOnCittyFly;


	//	Canvas of Scene (All Dragon Models Parent) 
	public Canvas canvas;


	//	All AREA Selection Array
	public GameObject[] AreaSelection;

	//	All Area Selection Play Button to Active
	public GameObject[] AreaSelectionPlayButton;



	//	All AREA Selection Land Array
	public GameObject[] AreaLandSelection;

	//	All Area Selection Land Play Button to Active
	public GameObject[] AreaSelectionPlayButtonLand;

	//	AREA Selection One Step Forward (NEXT)
	public GameObject AreaSelectionNextButton;

	//	AREA Selection One Step Backward (BACK)
	public GameObject AreaSelectionBackButton;

	//	AREA Selection LAND One Step Forward (NEXT)
	public GameObject AreaSelectionLandNextButton;

	//	AREA Selection LAND One Step Backward (BACK)
	public GameObject AreaSelectionLandBackButton;



	//	Menu Panel Game Object
	public GameObject menu;

	//	Mode Panel Game Object		
	public GameObject ModeSelection;

	//	Character Info Game Object
	public GameObject Charplayerselect;

	//	Area Selection Flaying Dragon Parent Panel 
	public GameObject AreaSelectionFlaying;

	//	Area Area Selection Land Dragon Panel
	public GameObject AreaSelectionLand;

	//	Exit Game Object
	public GameObject Exit;


	//	Sound Game Object
	public AudioClip audio;

	//	Music_check Game Object
	public AudioSource music;

	//	Sound onButton Game Object
	public GameObject soundon;

	//	Sound offButton Game Object
	public GameObject soundoff;

	//	Jungle Land Level Menu Game Object
	public GameObject Leveljungle;

	//	Sea Land Level Menu Game Object
	public GameObject Levelsnow;

	//	City Land Level Menu Game Object
	public GameObject Levelcity;

	//	Level Jungle Flay Model Game Object
	public GameObject LevelJungleFly;

	//	Level Sea Flay Model Game Object
	public GameObject LevelSeaFly;

	//	Level City Flay Model Game Object
	public GameObject LevelCityFly;

	//	Flaying Dragon Game Object
	public GameObject FlayingDragons;



	//	Lock Levels Jungle Modes Menu Game Object
	public GameObject[] janglelocklevel;

	//	Lock Level Sea Modes Game Object
	public GameObject[] Sealocklevel;

	//	Lock Level City Modes Game Object
	public GameObject[] Citylocklevel;

	//	Lock Level Story Fly Modes Game Object
	public GameObject[] FlyStoryLockLevel;

	//	Lock Level City Fly Modes Game Object
	public GameObject[] FlyCityLockLevel;

	//	Lock Level Sea Fly Modes Game Object
	public GameObject[] FlySeaLockLevel;

	//	Loading Scenes Menu Game Object
	public GameObject load;



	//	Pass Ad private one time mechanisem
	private bool pauseAd;

	//	Interstill Add one time private 
	public int showtimes;



	//	Dragon Flay Land Score Game Object
	public GameObject ScoreDragonLand;




	//	Lock Img Game Object
	public GameObject LockDragonImg;

	//	Lock Dragon Imagee Flay Mode game object
	public GameObject LockDragonImgFly;

	//	Lock Dragon Image anti wait mode game object
	public GameObject LockLastDragonImgFly;



	//	next button Game Object for the mode selction
	public GameObject next;

	//	Back Button Game Object for mode seleetion
	public GameObject back;


	//	Next button Game Object for body Level Land
	public GameObject earthnext;

	//	Back button Game Object for body Level Land	
	public GameObject earthback;



	//	Next Level button Game Object for Flying mode
	public GameObject NextOpanLevelButton;

	//	Next Level button Game Object for Earth mode
	public GameObject NextOpanLevelButtonEarth;



	//	Story Fly Counter Selecting Character Bool
	public bool flayingNextBack;

	//	Jungle Land counter Selecting Character Bool
	public bool EarthNextBack;

	//	Jungle Land Counter Selection Charachter
	private int counterSelection;

	//	City Land Selection Character Counter							
	private int counterSelectionsnow;

	//	Sea Land Selection Counter Character mode
	private int counterSelectionstory;

	//	Story Fly Counter Village Selection Character mode
	private int CounterSelectionVillageFly;

	//	Story Fly Counter Sea Selection Character mode
	private int CounterSelectionSeaFly;

	//	Story Fly Counter City Selection Character mode
	private int CounterSelectionCittyFly;


	//	Player lock (npcs of lock :) :) ) Character general counter
	private CharacterSelection locks;


	//	Back button flaying game object
	public GameObject BackFlaying;

	//	Earth Mode Back button game object
	public GameObject BackEarth;

	private playerselect SelectPlayerlevel;

	//	Counter of flaying and earth mode
	private CharacterSelection DragonCounterSelect;

	//	Build Index of Scens
	int index;

	//	Area Counter 1 2 3
	private int AreaCounter;

	//	Area Counter for Land Mode 1 2 3
	private int AreaCounterLand;



	//	Lock Game Object Background image lock
	public GameObject LockImg;



	//	Dragon's Score for Character Extras "In the center of the kingdom"   for specil abilities Dragons
	public static int ScoreDragons;

	//	Show Dragon Score 
	public static bool ShowScoreDragon;

	//Width Ratio
	float SW = Screen.width;

	//Height Ratio
	float SH = Screen.height;


	//	Initial menu panels and level lock state
	void Start()
	{

		//	Dragon Score Bool false
		ShowScoreDragon = false;

		///	Jungle Mode locks Background Buttons Disabeled to Mode selection
		for(int i=0;i<LockButton.Length;i++)
			LockButton[i].GetComponent<Button>().interactable=false;

		///	Sea Mode locks Background Buttons Disabeled to Mode selection
		for(int i=0;i<LockButtonSeaLand.Length;i++)
			LockButtonSeaLand[i].GetComponent<Button>().interactable=false;

		///	City Mode locks Background Buttons Disabeled to Mode selection
		for(int i=0;i<LockButtonCityLand.Length;i++)
			LockButtonCityLand[i].GetComponent<Button>().interactable=false;


		///	Story Fly Mode locks Background Buttons Disabeled to Mode selection
		for(int i=0;i<LockButtonStoryFly.Length;i++)
			LockButtonStoryFly[i].GetComponent<Button>().interactable=false;

		///	Sea Fly Mode locks Background Buttons Disabeled to Mode selection
		for(int i=0;i<LockButtonSeaFly.Length;i++)
			LockButtonSeaFly[i].GetComponent<Button>().interactable=false;

		///	City Fly Mode locks Background Buttons Disabeled to Mode selection
		for(int i=0;i<LockButtonCityFly.Length;i++)
			LockButtonCityFly[i].GetComponent<Button>().interactable=false;



		//	Village Level Jungle  Jungle level off To Level selection
		if(PlayerPrefs.GetInt("VillageLandLevel2") == 1)
		{
			// Lock arrays are offset by one level: key "...Level2" opens index 0 and "...Level5"
			// opens index 3. Level 1 has no lock entry and is always playable. A key that was
			// never saved reads as 0, so that level stays locked.
			LockButton[0].GetComponent<Button>().interactable=true;
			janglelocklevel[0].SetActive(false);
		}

		//	Village Level Jungle  Jungle level off To Level selection
		if(PlayerPrefs.GetInt("VillageLandLevel3") == 1)
		{
			LockButton[1].GetComponent<Button>().interactable=true;
			janglelocklevel[1].SetActive(false);
		}

		//	Village Level Jungle  Jungle level off To Level selection
		if(PlayerPrefs.GetInt("VillageLandLevel4") == 1)
		{
			LockButton[2].GetComponent<Button>().interactable=true;
			janglelocklevel[2].SetActive(false);
		}

		//	Village Level Jungle  Jungle level off To Level selection
		if(PlayerPrefs.GetInt("VillageLandLevel5") == 1)
		{
			LockButton[3].GetComponent<Button>().interactable=true;
			janglelocklevel[3].SetActive(false);
		}


		//	Sea Land Level lock off To Level selection
		if(PlayerPrefs.GetInt("SeaLandModeLevel2") == 1)
		{
			// Same offset as the jungle locks: index 0 is level 2.
			LockButtonSeaLand[0].GetComponent<Button>().interactable=true;
			Sealocklevel[0].SetActive(false);
		}

		//	Sea Land Level lock off To Level selection
		if(PlayerPrefs.GetInt("SeaLandModeLevel3") == 1)
		{
			LockButtonSeaLand[1].GetComponent<Button>().interactable=true;
			Sealocklevel[1].SetActive(false);
		}

		//	Sea Land Level lock off To Level selection
		if(PlayerPrefs.GetInt("SeaLandModeLevel4") == 1)
		{
			LockButtonSeaLand[2].GetComponent<Button>().interactable=true;
			Sealocklevel[2].SetActive(false);
		}

		//	Sea Land Level lock off To Level selection
		if(PlayerPrefs.GetInt("SeaLandModeLevel5") == 1)
		{
			LockButtonSeaLand[3].GetComponent<Button>().interactable=true;
			Sealocklevel[3].SetActive(false);
		}



		//	City Land Level lock off To Level selection
		if(PlayerPrefs.GetInt("CityLandModeLevel2") == 1)
		{
			// Same offset as the jungle locks: index 0 is level 2.
			LockButtonCityLand[0].GetComponent<Button>().interactable=true;
			Citylocklevel[0].SetActive(false);
		}

		//	City Land Level lock off To Level selection
		if(PlayerPrefs.GetInt("CityLandModeLevel3") == 1)
		{
			LockButtonCityLand[1].GetComponent<Button>().interactable=true;
			Citylocklevel[1].SetActive(false);
		}

		//	City Land Level lock off To Level selection
		if(PlayerPrefs.GetInt("CityLandModeLevel4") == 1)
		{
			LockButtonCityLand[2].GetComponent<Button>().interactable=true;
			Citylocklevel[2].SetActive(false);
		}

		//	City Land Level lock off To Level selection
		if(PlayerPrefs.GetInt("CityLandModeLevel5") == 1)
		{
			LockButtonCityLand[3].GetComponent<Button>().interactable=true;
			Citylocklevel[3].SetActive(false);
		}


		//	Story Fly Mode Levels
		if(PlayerPrefs.GetInt("StoyFlyModeLevel2") == 1)
		{
			// Same offset as the jungle locks: index 0 is level 2. The key spelling "StoyFly" must
			// match whatever writes the progress, or the level never unlocks.
			LockButtonStoryFly[0].GetComponent<Button>().interactable=true;
			FlyStoryLockLevel[0].SetActive(false);
		}

		//	Story Fly Mode Levels
		if(PlayerPrefs.GetInt("StoyFlyModeLevel3") == 1)
		{
			LockButtonStoryFly[1].GetComponent<Button>().interactable=true;
			FlyStoryLockLevel[1].SetActive(false);
		}

		//	Story Fly Mode Levels
		if(PlayerPrefs.GetInt("StoyFlyModeLevel4") == 1)
		{
			LockButtonStoryFly[2].GetComponent<Button>().interactable=true;
			FlyStoryLockLevel[2].SetActive(false);
		}

		//	Story Fly Mode Levels
		if(PlayerPrefs.GetInt("StoyFlyModeLevel5") == 1)
		{
			LockButtonStoryFly[3].GetComponent<Button>().interactable=true;
			FlyStoryLockLevel[3].SetActive(false);
		}


		//	City Fly Mode Levels
		if(PlayerPrefs.GetInt("CityFlyModeLevel2") == 1)
		{
			// Same offset as the jungle locks: index 0 is level 2.
			LockButtonCityFly[0].GetComponent<Button>().interactable=true;
			FlyCityLockLevel[0].SetActive(false);
		}

		//	City Fly Mode Levels
		if(PlayerPrefs.GetInt("CityFlyModeLevel3") == 1)
		{
			LockButtonCityFly[1].GetComponent<Button>().interactable=true;
			FlyCityLockLevel[1].SetActive(false);
		}

		//	City Fly Mode Levels
		if(PlayerPrefs.GetInt("CityFlyModeLevel4") == 1)
		{
			LockButtonCityFly[2].GetComponent<Button>().interactable=true;
			FlyCityLockLevel[2].SetActive(false);
		}

		//	City Fly Mode Levels
		if(PlayerPrefs.GetInt("CityFlyModeLevel5") == 1)
		{
			if(PlayerPrefs.GetInt("StoyFlyModeLevel5") == 1)
			{
				LockButtonStoryFly[3].GetComponent<Button>().interactable=true;
				FlyStoryLockLevel[3].SetActive(false);
			}

			// City fly level 5 opens on its own key, whatever the story fly key holds.
			LockButtonCityFly[3].GetComponent<Button>().interactable=true;
			FlyCityLockLevel[3].SetActive(false);
		}


		//	Sea Fly Mode Levels
		if(PlayerPrefs.GetInt("SeaFlyModeLevel2") == 1)
		{
			// Same offset as the jungle locks: index 0 is level 2.
			LockButtonSeaFly[0].GetComponent<Button>().interactable=true;
			FlySeaLockLevel[0].SetActive(false);
		}

		//	Sea Fly Mode Levels
		if(PlayerPrefs.GetInt("SeaFlyModeLevel3") == 1)
		{
			LockButtonSeaFly[1].GetComponent<Button>().interactable=true;
			FlySeaLockLevel[1].SetActive(false);
		}

		//	Sea Fly Mode Levels
		if(PlayerPrefs.GetInt("SeaFlyModeLevel4") == 1)
		{
			LockButtonSeaFly[2].GetComponent<Button>().interactable=true;
			FlySeaLockLevel[2].SetActive(false);
		}

		//	Sea Fly Mode Levels
		if(PlayerPrefs.GetInt("SeaFlyModeLevel5") == 1)
		{
			LockButtonSeaFly[3].GetComponent<Button>().interactable=true;
			FlySeaLockLevel[3].SetActive(false);
		}


		//	Setting Game Time to 1
		// Every delayed Invoke uses scaled time. If the scale were left at 0, the loading and
		// scene-load calls would never fire.
		Time.timeScale = 1;


		//	Next Game Object to False
		next.SetActive(false);

		//	Back Game Object to False
		back.SetActive(false);



		//	Active Scene Index Counter
		index = SceneManager.GetActiveScene().buildIndex;




		//	Panels off Level panel
		ModeSelection.SetActive(false);

		//	Exit Panel Bool False
		Exit.SetActive(false);

		//	Level Panel	Jungle Mode
		Leveljungle.SetActive(false);

		//	Level Panel Sea Mode
		Levelsnow.SetActive(false);

		//	Level Panel City Mode
		Levelcity.SetActive(false);

		//	Menu on Active
		menu.SetActive(true);

		//	Loading Scene Bool false
		load.SetActive(false);



		// 	Play mode selection Button to false of Jungle mode
		buttononjungle.SetActive(false);

		// 	Play mode selection Button to false of Sea mode
		buttononSea.SetActive(false);

		// 	Play mode selection Button to false of City mode
		ButtonOnCity.SetActive(false);



		// 	Play mode selection Button to false of Village Fly
		ButtonOnVillageFly.SetActive(false);

		// 	Play mode selection Button to false of Sea Fly
		ButtonOnSeaFly.SetActive(false);

		// 	Play mode selection Button to false of City Fly
		ButtonOnCittyFly.SetActive(false);



		//AreaCounter Int = 1   Selection Counter;
		AreaCounter = 1;

		//AreaCounter Int = 1   Selection Counter;
		AreaCounterLand = 1;

	}

	void Update()
	{		
		// This runs every frame, so the land area panel and its play button always match
		// AreaCounterLand. Showing one of them by hand elsewhere is undone on the next frame. Each
		// array needs at least 3 elements.
		switch(AreaCounterLand)
		{
		case 1:
			{
				AreaLandSelection [0].SetActive(true);
				AreaLandSelection [1].SetActive(false);
				AreaLandSelection [2].SetActive(false);


				AreaSelectionPlayButtonLand [0].SetActive(true);
				AreaSelectionPlayButtonLand [1].SetActive(false);
				AreaSelectionPlayButtonLand [2].SetActive(false);

			}
			break;

		case 2:
			{
				AreaLandSelection [0].SetActive(false);
				AreaLandSelection [1].SetActive(true);
				AreaLandSelection [2].SetActive(false);


				AreaSelectionPlayButtonLand [0].SetActive(false);
				AreaSelectionPlayButtonLand [1].SetActive(true);
				AreaSelectionPlayButtonLand [2].SetActive(false);
			}
			break;

		case 3:
			{
				AreaLandSelection [0].SetActive(false);
				AreaLandSelection [1].SetActive(false);
				AreaLandSelection [2].SetActive(true);

				AreaSelectionPlayButtonLand [0].SetActive(false);
				AreaSelectionPlayButtonLand [1].SetActive(false);
				AreaSelectionPlayButtonLand [2].SetActive(true);
			}
			break;
		}








		// While the static flag stays true, levelselect is scheduled again every frame with no
		// delay. The mode panel keeps being forced on until CharacterSelection clears the flag.
		if(CharacterSelection.modeselection)
		{
			Invoke ("levelselect", 0f);
		}


		// Area Selection Back button Opration if AreaCounter Counter Int == 1
		if (AreaCounter == 1) {
			// The back arrow is hidden on the first area and the next arrow on the third. The
			// click handlers still wrap around, from 3 to 1 and from 1 to 3.
			AreaSelectionBackButton.SetActive (false);
		} else {
			AreaSelectionBackButton.SetActive (true);	
		}



		// Area Selecion Next Button Operation if AREaCounter Counter Int == 3
		if (AreaCounter == 3) {
			AreaSelectionNextButton.SetActive (false);
		} else {
			AreaSelectionNextButton.SetActive (true);
		}



		// Area Selection Back button Opration if AreaCounter Counter Int == 1
		if (AreaCounterLand == 1) {
			AreaSelectionLandBackButton.SetActive (false);
		} else {
			AreaSelectionLandBackButton.SetActive (true);	
		}



		// Area Selecion Next Button Operation if AREaCounter Counter Int == 3
		if (AreaCounterLand == 3) {
			AreaSelectionLandNextButton.SetActive (false);
		} else {
			AreaSelectionLandNextButton.SetActive (true);
		}









		// This is the same every-frame sync for the flying areas. AreaSelection and
		// AreaSelectionPlayButton each need at least 3 elements.
		switch(AreaCounter)
		{
		case 1:
			{
				AreaSelection [0].SetActive(true);
				AreaSelection [1].SetActive(false);
				AreaSelection [2].SetActive(false);


				AreaSelectionPlayButton [0].SetActive(true);
				AreaSelectionPlayButton [1].SetActive(false);
				AreaSelectionPlayButton [2].SetActive(false);

			}
			break;

		case 2:
			{
				AreaSelection [0].SetActive(false);
				AreaSelection [1].SetActive(true);
				AreaSelection [2].SetActive(false);


				AreaSelectionPlayButton [0].SetActive(false);
				AreaSelectionPlayButton [1].SetActive(true);
				AreaSelectionPlayButton [2].SetActive(false);
			}
			break;

		case 3:
			{
				AreaSelection [0].SetActive(false);
				AreaSelection [1].SetActive(false);
				AreaSelection [2].SetActive(true);

				AreaSelectionPlayButton [0].SetActive(false);
				AreaSelectionPlayButton [1].SetActive(false);
				AreaSelectionPlayButton [2].SetActive(true);
			}
			break;
		}

	}



	public void OnClickNextAreaSelection()
	{
		// AreaCounter cycles through 1, 2, 3. Going next from 3 returns to 1, so the switch cases
		// never see any other value.
		if (AreaCounter == 3) 
		{
			AreaCounter = 1;
		} else 
		{
			AreaCounter = AreaCounter + 1;
		}

		// The panels are applied at once rather than waiting for the next Update, so the click
		// never shows a frame with the old area.
		DelayChangAreaSelection ();
	}

	public void OnClickBackAreaSelection()
	{
		// Going back from 1 wraps to 3.
		if (AreaCounter == 1) 
		{
			AreaCounter = 3;
		} else
		{
			AreaCounter = AreaCounter - 1;
		}

		DelayChangAreaSelection ();
	}



	void DelayChangAreaSelection()
	{		
		switch(AreaCounter)
		{
		case 1:
			{
				AreaSelection [0].SetActive(true);
				AreaSelection [1].SetActive(false);
				AreaSelection [2].SetActive(false);


				AreaSelectionPlayButton [0].SetActive(true);
				AreaSelectionPlayButton [1].SetActive(false);
				AreaSelectionPlayButton [2].SetActive(false);

			}
			break;

		case 2:
			{
				AreaSelection [0].SetActive(false);
				AreaSelection [1].SetActive(true);
				AreaSelection [2].SetActive(false);


				AreaSelectionPlayButton [0].SetActive(false);
				AreaSelectionPlayButton [1].SetActive(true);
				AreaSelectionPlayButton [2].SetActive(false);
			}
			break;

		case 3:
			{
				AreaSelection [0].SetActive(false);
				AreaSelection [1].SetActive(false);
				AreaSelection [2].SetActive(true);

				AreaSelectionPlayButton [0].SetActive(false);
				AreaSelectionPlayButton [1].SetActive(false);
				AreaSelectionPlayButton [2].SetActive(true);
			}
			break;
		}			
	}



	public void OnClickLandNextAreaSelection()
	{
		// AreaCounterLand wraps the same way as AreaCounter, 3 to 1.
		if (AreaCounterLand == 3) 
		{
			AreaCounterLand = 1;
		} else 
		{
			AreaCounterLand = AreaCounterLand + 1;
		}

		DelayChangAreaSelectionLand();
	}



	public void OnClickLandBackAreaSelection()
	{
		// Going back from 1 wraps to 3.
		if (AreaCounterLand == 1) 
		{
			AreaCounterLand = 3;
		} else
		{
			AreaCounterLand = AreaCounterLand - 1;
		}

		DelayChangAreaSelectionLand ();
	}

	void DelayChangAreaSelectionLand()
	{		
		switch(AreaCounterLand)
		{
		case 1:
			{
				AreaLandSelection [0].SetActive(true);
				AreaLandSelection [1].SetActive(false);
				AreaLandSelection [2].SetActive(false);


				AreaSelectionPlayButtonLand [0].SetActive(true);
				AreaSelectionPlayButtonLand [1].SetActive(false);
				AreaSelectionPlayButtonLand [2].SetActive(false);

			}
			break;

		case 2:
			{
				AreaLandSelection [0].SetActive(false);
				AreaLandSelection [1].SetActive(true);
				AreaLandSelection [2].SetActive(false);


				AreaSelectionPlayButtonLand [0].SetActive(false);
				AreaSelectionPlayButtonLand [1].SetActive(true);
				AreaSelectionPlayButtonLand [2].SetActive(false);
			}
			break;

		case 3:
			{
				AreaLandSelection [0].SetActive(false);
				AreaLandSelection [1].SetActive(false);
				AreaLandSelection [2].SetActive(true);

				AreaSelectionPlayButtonLand [0].SetActive(false);
				AreaSelectionPlayButtonLand [1].SetActive(false);
				AreaSelectionPlayButtonLand [2].SetActive(true);
			}
			break;
		}			
	}



	//	DragonS Score Showing On Gui
	void OnGUI ()
	{
		//	Dragon Score Show
		if(ShowScoreDragon == true)
		{
			// The rectangle is a fraction of the screen size captured when the component was
			// created. At 1920x1080 it is x 1728, y 10.8, width 288, height 291.6. The skin needs
			// at least 13 custom styles. A score that was never saved shows as 0.
			GUI.Label(new Rect(SW * .90f ,SH * .01f,SW * .15f,SH * .27f),"" + PlayerPrefs.GetInt("AddScoreDragons"),guiSkin.customStyles[12]);
		}


	}






	//	Stary Fly Menu Open 
	public void AreaSelectionOnFlaying()
	{
		//	Dragon Score Show
		ShowScoreDragon = true;

		// The flying and land area panels are kept mutually exclusive. The dragon preview and its
		// navigation buttons are hidden while an area is being chosen.
		AreaSelectionFlaying.SetActive (true);
		AreaSelectionLand.SetActive (false);


		NextOpanLevelButton.SetActive (false);

		FlayingDragons.SetActive (false);

		BackFlaying.SetActive (false);


		NextOpanLevelButtonEarth.SetActive (false);

		BackEarth.SetActive (false);
	}




	//	Body Land Menu Open
	public void AreaSelectionOnLand()
	{
		//	Dragon Score Show
		ShowScoreDragon = true;


		// This mirrors AreaSelectionOnFlaying with the land panel on top.
		AreaSelectionLand.SetActive (true);
		AreaSelectionFlaying.SetActive (false);

		NextOpanLevelButton.SetActive (false);

		FlayingDragons.SetActive (false);

		BackFlaying.SetActive(false);	


		NextOpanLevelButtonEarth.SetActive (false);

		BackEarth.SetActive (false);
	}

	//	Area Selection Back
	public void AreaSelectionBack()
	{		
		// The flying dragon preview and its buttons come back, returning to the step before area
		// choice.
		AreaSelectionFlaying.SetActive (false);

		NextOpanLevelButton.SetActive (true);

		FlayingDragons.SetActive (true);

		BackFlaying.SetActive(true);
	}


	//	Area Selection Back
	public void AreaSelectionLandBack()
	{		
		AreaSelectionLand.SetActive (false);

		FlayingDragons.SetActive (true);

		NextOpanLevelButtonEarth.SetActive (true);

		BackEarth.SetActive (true);
	}








	//	FlayingDragon Button True
	public void FlayingDragonsSelection()
	{
		ShowScoreDragon = true;

		// Entering fly mode resets the earth counter to 0. The fly back button later sets it to 1.
		CharacterSelection.counterEarth = 0;

		NextOpanLevelButton.SetActive (true);

		NextOpanLevelButtonEarth.SetActive (false);

		flayingNextBack = true;

		FlayingDragons.SetActive(true);



		//	EarthNextBack False
		EarthNextBack = false;

		//	BackFlaying True
		BackFlaying.SetActive(true);	


		//	Dragon Flay Land Score TRUE
		ScoreDragonLand.SetActive(true);


		//	Next Earth False
		earthnext.SetActive(false);

		//	Earth back False
		earthback.SetActive(false);


		//	Area Selection False
		ModeSelection.SetActive(false);
	}

	//	Back Earth Button True 
	public void EarthDragonsSelection()
	{
		ShowScoreDragon = true;


		EarthNextBack = true;


		//	Dragon Flay Land Score TRUE
		ScoreDragonLand.SetActive(true);


		// Entering earth mode resets the shared counter to 0. The earth back button later sets it
		// to 1.
		CharacterSelection.counter = 0;

		//	Next Earth True
		NextOpanLevelButtonEarth.SetActive (true);


		NextOpanLevelButton.SetActive (false);

		FlayingDragons.SetActive(true);

		flayingNextBack = false;

		BackEarth.SetActive(true);

		next.SetActive(false);

		back.SetActive(false);

		ModeSelection.SetActive(false);
	}




	//Back Button Game Object For Earth Mode Selection
	public void BackModeSelectionEarth()
	{
		Debug.Log("chk back earthhhhhhhhhhhhhhhhhhhhhhhhhhh");


		// Sets the counter to 1 on leaving earth mode, then hides every dragon-selection control
		// before the mode panel reopens.
		CharacterSelection.counter = 1;

		NextOpanLevelButtonEarth.SetActive(false);

		NextOpanLevelButton.SetActive (false);

		FlayingDragons.SetActive (false);

		BackFlaying.SetActive (false);

		BackEarth.SetActive (false);

		earthnext.SetActive (false);

		ScoreDragonLand.SetActive (false);

		earthback.SetActive (false);

		ModeSelection.SetActive (true);
	}

	//	Back Button Game Object For FLaying Mode Selection
	public void BackModeSelectionFlay()
	{
		Debug.Log("chk back flayyyyyyyyyyyyyyyyyyyyyyyyyyyy");


		// Sets the earth counter to 1 on leaving fly mode, then hides the selection controls.
		CharacterSelection.counterEarth = 1;

		NextOpanLevelButtonEarth.SetActive(false);

		NextOpanLevelButton.SetActive (false);

		FlayingDragons.SetActive (false);

		BackFlaying.SetActive (false);

		BackEarth.SetActive (false);

		next.SetActive(false);

		back.SetActive(false);

		ScoreDragonLand.SetActive (false);

		ModeSelection.SetActive (true);
	}



	//	Level Mode Selction
	public void levelselect()
	{
		//	Dragon Score Show
		ShowScoreDragon = true;

		ModeSelection.SetActive(true);
	}



	///	Lock Image Game Object False
	void LockClose()
	{		
		LockImg.SetActive(false);
	}





	// play button
	public void play_button()
	{
		// The loading overlay shows now and hides after 2 seconds, and the dragon score is hidden
		// in between. LoadingOff sets the score visible again.
		Invoke("LoadingOn",0f);
		Invoke("LoadingOff",2f);

		//	Dragon Score Show
		ShowScoreDragon = true;


		menu.SetActive(false);	

		ModeSelection.SetActive(true);


		// The flag is set just before the check, so every press stores 1 under "unity_ads".
		pauseAd = true;

		if (pauseAd) {				
			print ("PlayAddChk");	
			PlayerPrefs.SetInt ("unity_ads", 1);
			pauseAd = false;
		}


		// Every button handler plays the same clip through the AudioSource on this object, so one
		// must be attached.
		GetComponent<AudioSource>().PlayOneShot(audio, 1F);
	}



	// back button
	public void back_button()
	{
		//Jungle Button on layer	
		buttononjungle.SetActive(false);

		//Sea Button on layer
		buttononSea.SetActive(false);

		//City Button On Layer
		ButtonOnCity.SetActive(false);


		//Village Fly Button on layer	
		ButtonOnVillageFly.SetActive(false);

		//Sea Fly Button on layer
		ButtonOnSeaFly.SetActive(false);

		//City Fly Button On Layer
		ButtonOnCittyFly.SetActive(false);





		// All six play buttons are hidden, so an earlier level pick does not leave a play button
		// showing on return.
		menu.SetActive(true);

		ModeSelection.SetActive(false);

		GetComponent<AudioSource>().PlayOneShot(audio, 1F);
	}

	//level jungle
	public void Level_jungle()
	{
		// Each level handler swaps the mode panel for that area's level panel. The menu panel is
		// not touched here.
		ModeSelection.SetActive(false);
		Leveljungle.SetActive(true);
		GetComponent<AudioSource>().PlayOneShot(audio, 1F);
	}

	//level snow land
	public void Level_snow()
	{
		ModeSelection.SetActive(false);
		Levelsnow.SetActive(true);
		GetComponent<AudioSource>().PlayOneShot(audio, 1F);
	}


	//level city land
	public void Level_city()
	{
		ModeSelection.SetActive(false);
		Levelcity.SetActive(true);
		GetComponent<AudioSource>().PlayOneShot(audio, 1F);
	}





	//Levels Story
	public void Level_Jungle_Fly()
	{
		ModeSelection.SetActive(false);
		LevelJungleFly.SetActive(true);
		GetComponent<AudioSource>().PlayOneShot(audio, 1F);
	}

	//level Sea
	public void Level_Sea_Fly()
	{
		ModeSelection.SetActive(false);
		LevelSeaFly.SetActive(true);
		GetComponent<AudioSource>().PlayOneShot(audio, 1F);
	}


	//level City Fly
	public void Level_City_Fly()
	{
		ModeSelection.SetActive(false);
		LevelCityFly.SetActive(true);
		GetComponent<AudioSource>().PlayOneShot(audio, 1F);
	}








	// back mode
	public void back_mode()
	{
		ModeSelection.SetActive(false);
		menu.SetActive(true);
		GetComponent<AudioSource>().PlayOneShot(audio, 1F);
	}

	// back level selction
	public void BackLevelSelection()
	{
		// Only the jungle level panel is closed here, and the flying area panel is reopened.
		Leveljungle.SetActive(false);
		AreaSelectionFlaying.SetActive(true);
	}








	//	Click For Rate Us
	public void rate_us()
	{
		// Opens in the device browser or store app and leaves the game running.
		Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.dragongame");
	}

	//	Face Book Url Open
	public void FaceBook()
	{
		Application.OpenURL("https://m.facebook.com/examplestudio/"); 
	}

	//	Instagram Url
	public void Instagram()
	{
		Application.OpenURL("https://www.instagram.com/examplestudio/"); 
	}

	//	Twiter Url Open
	public void Twiter()
	{
		Application.OpenURL("https://mobile.twitter.com/examplestudio"); 
	}





	//	Click for promotion of your game
	public void pormotion_button()
	{
	}





	// Music on off
	public void Musicon()
	{	
		// Volume 0 mutes the music. The off button is then shown and the on button hidden, so the
		// visible button is the one that undoes the current state.
		music.volume = 0;	
		soundoff.SetActive(true);
		soundon.SetActive(false);		
	}

	public void musicoff()
	{	
		// Volume is restored to 0.5, not full volume.
		music.volume = .50f;	
		soundoff.SetActive(false);
		soundon.SetActive(true);	
	}

	// exit button on
	public void exit_button()
	{
		//	Dragon Score Show
		ShowScoreDragon = true;

		menu.SetActive(false);

		Exit.SetActive(true);

		// As in play_button, this always stores 1 under "unity_ads".
		pauseAd = true;

		if (pauseAd) {				
			PlayerPrefs.SetInt ("unity_ads", 1);
			pauseAd = false;
		}


		GetComponent<AudioSource>().PlayOneShot(audio, 1F);
	}

	// exit no button
	public void No_button_exit()
	{
		menu.SetActive(true);
		Exit.SetActive(false);
		GetComponent<AudioSource>().PlayOneShot(audio, 1F);
	}

	// exit yes button
	public void yes_button_exit()
	{
		// Quit has no effect in the editor.
		Application.Quit();      

		GetComponent<AudioSource>().PlayOneShot(audio, 1F);
	}







	//	Loading Scene Close
	void LoadingOff()
	{
		//	Dragon Score Show
		ShowScoreDragon = true;


		load.SetActive(false);
	}


	//	Loading Scene Run On Time Open
	void LoadingOn()
	{
		//	Dragon Score Hide
		ShowScoreDragon = false;


		load.SetActive(true);
	}



	//	Loading Scene Bool on off
	void loading()
	{
		//	Dragon Score Hide
		ShowScoreDragon = false;


		// Every area and level panel is closed behind the loading panel, so none stays interactive
		// during the 2-second wait before the scene loads.
		load.SetActive(true);

		AreaSelectionFlaying.SetActive(false);

		AreaSelectionLand.SetActive(false);

		Leveljungle.SetActive(false);

		Levelsnow.SetActive(false);

		Levelcity.SetActive(false);

		LevelJungleFly.SetActive(false);

		LevelCityFly.SetActive(false);

		LevelSeaFly.SetActive(false);
	}





	//	OnClickCityLevel1
	public void OnClickCityLevel1()
	{
		// The chosen level is only recorded here and the play button revealed. The scene loads
		// only from the play handler.
		counterSelectionsnow = 1;
		ButtonOnCity.SetActive (true);
	}

	//	OnClickCityLevel2
	public void OnClickCityLevel2()
	{
		counterSelectionsnow = 2;
		ButtonOnCity.SetActive (true);
	}

	//	OnClickCityLevel3
	public void OnClickCityLevel3()
	{
		counterSelectionsnow = 3;
		ButtonOnCity.SetActive (true);
	}

	//	OnClickCityLevel4
	public void OnClickCityLevel4()
	{
		counterSelectionsnow = 4;
		ButtonOnCity.SetActive (true);
	}

	//	OnClickCityLevel5
	public void OnClickCityLevel5()
	{
		counterSelectionsnow = 5;
		ButtonOnCity.SetActive (true);
	}







	//	Level Load Function City LAnd
	private void LevelLoadCity()
	{
		//	Switch this Counter
		switch(counterSelectionsnow)
		{
		case 1:
			// The scene names must match entries in the build settings, or the load fails when it
			// runs.
			SceneManager.LoadSceneAsync("City Level 1");
			break;

		case 2:
			SceneManager.LoadSceneAsync("City Level 2");
			break;

		case 3:
			SceneManager.LoadSceneAsync("City Level 3");
			break;

		case 4:
			SceneManager.LoadSceneAsync("City Level 4");
			break;

		case 5:
			SceneManager.LoadSceneAsync("City Level 5");
			break;
		}
	}







	//	OnLickLevel1WatterMode
	public void OnLickLevel1WatterMode()
	{
		// This only records the choice. The scene loads later through the sea play button.
		counterSelectionstory = 1;
		buttononSea.SetActive (true);
	}

	//	OnLickLevel2WatterMode
	public void OnLickLevel2WatterMode()
	{
		counterSelectionstory = 2;
		buttononSea.SetActive (true);
	}

	//	OnLickLevel3WatterMode
	public void OnLickLevel3WatterMode()
	{
		counterSelectionstory = 3;
		buttononSea.SetActive (true);
	}

	//	OnLickLevel4WatterMode
	public void OnLickLevel4WatterMode()
	{
		counterSelectionstory = 4;
		buttononSea.SetActive (true);
	}

	//	OnLickLevel5WatterMode
	public void OnLickLevel5WatterMode()
	{
		counterSelectionstory = 5;
		buttononSea.SetActive (true);
	}







	//	Level Load Function Sea Land
	private void LoadLevelWatter()
	{
		//	Switch this Counter
		switch(counterSelectionstory)
		{
		case 1:
			// The scene names must be in the build settings.
			SceneManager.LoadSceneAsync("Sea Level 1");
			break;

		case 2:
			SceneManager.LoadSceneAsync("Sea Level 2");
			break;

		case 3:
			SceneManager.LoadSceneAsync("Sea Level 3");
			break;

		case 4:
			SceneManager.LoadSceneAsync("Sea Level 4");
			break;

		case 5:
			SceneManager.LoadSceneAsync("Sea Level 5");
			break;
		}
	}









	//	OnClickLevel1JungleMode
	public void OnClickLevel1JungleMode()
	{
		// This only records the choice. The scene loads later through the jungle play button.
		counterSelection = 1;
		buttononjungle.SetActive (true);
	}

	//	OnClickLevel2JungleMode
	public void OnClickLevel2JungleMode()
	{
		counterSelection = 2;
		buttononjungle.SetActive (true);
	}

	//	OnClickLevel3JungleMode
	public void OnClickLevel3JungleMode()
	{
		counterSelection = 3;
		buttononjungle.SetActive (true);
	}

	//	OnClickLevel4JungleMode
	public void OnClickLevel4JungleMode()
	{
		counterSelection = 4;
		buttononjungle.SetActive (true);
	}

	//	OnClickLevel5JungleMode
	public void OnClickLevel5JungleMode()
	{
		counterSelection = 5;
		buttononjungle.SetActive (true);
	}





	//	Level Load Function Jungle Land
	private void Loadlevel()
	{
		//	Switch this Counter
		switch(counterSelection)
		{
		case 1:
			// Jungle land levels load the scenes named "Village", and these names must be in the
			// build settings.
			SceneManager.LoadSceneAsync("Village Level 1");
			break;

		case 2:
			SceneManager.LoadSceneAsync("Village Level 2");
			break;

		case 3:
			SceneManager.LoadSceneAsync("Village Level 3");
			break;

		case 4:
			SceneManager.LoadSceneAsync("Village Level 4");
			break;

		case 5:
			SceneManager.LoadSceneAsync("Village Level 5");
			break;
		}
	}



















	//	OnClickLevel1VillageFly
	public void OnClickLevel1VillageFly()
	{
		// This only records the choice. The scene loads later through the village fly play button.
		CounterSelectionVillageFly = 1;
		ButtonOnVillageFly.SetActive (true);
	}

	//	OnClickLevel2VillageFly
	public void OnClickLevel2VillageFly()
	{
		CounterSelectionVillageFly = 2;
		ButtonOnVillageFly.SetActive (true);
	}

	//	OnClickLevel3VillageFly
	public void OnClickLevel3VillageFly()
	{
		CounterSelectionVillageFly = 3;
		ButtonOnVillageFly.SetActive (true);
	}

	//	OnClickLevel4VillageFly
	public void OnClickLevel4VillageFly()
	{
		CounterSelectionVillageFly = 4;
		ButtonOnVillageFly.SetActive (true);
	}

	//	OnClickLevel5VillageFly
	public void OnClickLevel5VillageFly()
	{
		CounterSelectionVillageFly = 5;
		ButtonOnVillageFly.SetActive (true);
	}





	//	Level Load Function Village Fly
	private void LoadVillageFly()
	{
		//	Switch this Counter
		switch(CounterSelectionVillageFly)
		{
		case 1:
			// Village fly levels load the scenes named "Story".
			SceneManager.LoadSceneAsync("Story Level 1");
			break;

		case 2:
			SceneManager.LoadSceneAsync("Story Level 2");
			break;

		case 3:
			SceneManager.LoadSceneAsync("Story Level 3");
			break;

		case 4:
			SceneManager.LoadSceneAsync("Story Level 4");
			break;

		case 5:
			SceneManager.LoadSceneAsync("Story Level 5");
			break;
		}
	}



















	//	OnClickLevel1SeaFly
	public void OnClickLevel1SeaFly()
	{
		// This only records the choice. The scene loads later through the sea fly play button.
		CounterSelectionSeaFly = 1;
		ButtonOnSeaFly.SetActive (true);
	}

	//	OnClickLevel2SeaFly
	public void OnClickLevel2SeaFly()
	{
		CounterSelectionSeaFly = 2;
		ButtonOnSeaFly.SetActive (true);
	}

	//	OnClickLevel3SeaFly
	public void OnClickLevel3SeaFly()
	{
		CounterSelectionSeaFly = 3;
		ButtonOnSeaFly.SetActive (true);
	}

	//	OnClickLevel4SeaFly
	public void OnClickLevel4SeaFly()
	{
		CounterSelectionSeaFly = 4;
		ButtonOnSeaFly.SetActive (true);
	}

	//	OnClickLevel5SeaFly
	public void OnClickLevel5SeaFly()
	{
		CounterSelectionSeaFly = 5;
		ButtonOnSeaFly.SetActive (true);
	}





	//	Level Load Function Sea Fly
	private void LoadSeaFly()
	{
		//	Switch this Counter
		switch(CounterSelectionSeaFly)
		{
		case 1:
			SceneManager.LoadSceneAsync("Sea Fly Level 1");
			break;

		case 2:
			SceneManager.LoadSceneAsync("Sea Fly Level 2");
			break;

		case 3:
			SceneManager.LoadSceneAsync("Sea Fly Level 3");
			break;

		case 4:
			SceneManager.LoadSceneAsync("Sea Fly Level 4");
			break;

		case 5:
			SceneManager.LoadSceneAsync("Sea Fly Level 5");
			break;
		}
	}



















	//	OnClickLevel1CityFly
	public void OnClickLevel1CityFly()
	{
		// This only records the choice. The scene loads later through the city fly play button.
		CounterSelectionCittyFly = 1;
		ButtonOnCittyFly.SetActive (true);
	}

	//	OnClickLevel2CityFly
	public void OnClickLevel2CityFly()
	{
		CounterSelectionCittyFly = 2;
		ButtonOnCittyFly.SetActive (true);
	}

	//	OnClickLevel3CityFly
	public void OnClickLevel3CityFly()
	{
		CounterSelectionCittyFly = 3;
		ButtonOnCittyFly.SetActive (true);
	}

	//	OnClickLevel4CityFly
	public void OnClickLevel4CityFly()
	{
		CounterSelectionCittyFly = 4;
		ButtonOnCittyFly.SetActive (true);
	}

	//	OnClickLevel5CityFly
	public void OnClickLevel5CityFly()
	{
		CounterSelectionCittyFly = 5;
		ButtonOnCittyFly.SetActive (true);
	}





	//	Level Load Function City Fly
	private void LoadCityFly()
	{
		//	Switch this Counter
		switch(CounterSelectionCittyFly)
		{
		case 1:
			SceneManager.LoadSceneAsync("City Fly Level 1");
			break;

		case 2:
			SceneManager.LoadSceneAsync("City Fly Level 2");
			break;

		case 3:
			SceneManager.LoadSceneAsync("City Fly Level 3");
			break;

		case 4:
			SceneManager.LoadSceneAsync("City Fly Level 4");
			break;

		case 5:
			SceneManager.LoadSceneAsync("City Fly Level 5");
			break;
		}
	}



















	//JungleLandLevelPlay BUTTON
	public void OnClickLevelPlay()
	{
		// The scene load is scheduled 2 seconds after the loading panel appears. The level counter
		// is read only when the load fires. If no level button was pressed, the counter is still 0
		// and no case matches, so the loading panel stays up and nothing loads.
		Invoke ("Loadlevel", 2f);
		Invoke ("loading", 0f);
	}

	//Sea Land Play BUTTON
	public void OnCLickPlaySea()
	{
		// Same 2-second delay as the jungle play button. A counter of 0 loads nothing.
		Invoke ("LoadLevelWatter", 2f);
		Invoke ("loading", 0f);
	}

	//City Land Play BUTTON
	public void OnLickPlayCitty()
	{
		// Same 2-second delay as the jungle play button. A counter of 0 loads nothing.
		Invoke ("LevelLoadCity", 2f);
		Invoke ("loading", 0f);
	}



	//OnClickPlayVillageFly BUTTON
	public void OnClickPlayVillageFly()
	{
		// Same 2-second delay as the jungle play button. A counter of 0 loads nothing.
		Invoke ("LoadVillageFly", 2f);
		Invoke ("loading", 0f);
	}



	//OnClickPlaySeaFly BUTTON
	public void OnClickPlaySeaFly()
	{
		// Same 2-second delay as the jungle play button. A counter of 0 loads nothing.
		Invoke ("LoadSeaFly", 2f);
		Invoke ("loading", 0f);
	}


	//OnClickPlayCityFly BUTTON
	public void OnClickPlayCityFly()
	{
		// Same 2-second delay as the jungle play button. A counter of 0 loads nothing.
		Invoke ("LoadCityFly", 2f);
		Invoke ("loading", 0f);
	}


}
