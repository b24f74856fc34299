/*
 * Runs the in-level HUD and the pause, clear and fail screens, moving between them through static
 * flags that other classes also read and write. Start hides the combat controls until startgame
 * shows them. FixedUpdate keeps a count of active "Enemy"-tagged objects, and OnGUI turns a zero
 * count, or PlayerAttack.times, into the clear or fail screen three seconds later. Each screen
 * freezes play with Time.timeScale 0, hides the controls and asks AdsManager for an ad; the
 * buttons bring back the HUD or load another scene.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.Advertisements;
using UnityEngine.UI;
public class GameGraphics : MonoBehaviour
{
	
	/// <summary>
	/// These statics outlive a scene load, so they are reset by hand. Start resets level_fail and
	/// level_clear but not pause.
	/// </summary>
	public static bool level_fail= false;
	public static bool pause;
	public static bool level_clear;

	public GameObject[] sliderLine;
	
	public GameObject startimg;
	public GameObject playerhealthbar;
	
	public GameObject[] AttackButton;

	public Text CoinnFail;
	public Text CoinClear; 
	
	public GameObject TimeImg;
	public GameObject KillImg;
	
	private bool pausead;
	
	
	private int enemycount;
	private GameObject[] enemy;
	
	public RadarSystemss health_control;
	
	public GameObject fail;
	public GameObject clear;
	public GameObject pausescreen;
	public GameObject PauseSacreenButton;
	public GameObject joystick;

	public static bool challengestart;
	
	public int rewardCounter;
	
	float starTimer;

	CharacterSelection locks;
	private bool pauseButton = true;

	private bool ScoreOff;
	private bool ads;
	public static bool NextButtonPress;
	private bool isAddShowing = true;
	public float fadeSpeed = 1.5f;
	private float SW = Screen.width;private float SH = Screen.height;

	void Start()
	{
		AdsManager.Instance.NativeaSmalldestroy ();
		NextButtonPress = false;
		ScoreOff = false;
		for(int i = 0;i < AttackButton.Length; i++)
		{
			AttackButton[i].SetActive(false);
		}

		PauseSacreenButton.SetActive (false);
		sliderLine [0].SetActive (false);
		sliderLine [1].SetActive (false);
		rewardCounter = PlayerPrefs.GetInt ("rewardscore");
		Time.timeScale = 1;
		pauseButton = false;
		level_fail = false;
		level_clear = false;
		startimg.SetActive(true);
		// This enables the RadarSystemss assigned in the inspector; health_control is then
		// replaced by the one on this object.
		health_control.enabled = true;
		joystick.SetActive (false);
		
		health_control = this.gameObject.GetComponent<RadarSystemss>();
		enemy = GameObject.FindGameObjectsWithTag("Enemy");
		
		enemycount = enemy.Length;
		
		
	}
	
	// Update is called once per frame
	void Update()
	{


		// MenuScore is shown with at least two digits: 5 becomes "05", and 123 stays "123".
		CoinnFail.text = PlayerPrefs.GetInt("MenuScore").ToString("00");
		CoinClear.text = PlayerPrefs.GetInt("MenuScore").ToString("00");
		
	}
	
	void FixedUpdate()
	{
		
		// FindGameObjectsWithTag returns only active objects, so enemies that DamageManager has
		// hidden or destroyed drop out of this count.
		enemy = GameObject.FindGameObjectsWithTag("Enemy");
		
		enemycount = enemy.Length;
		
	}
	public void startgame()
	{
		AdsManager.Instance.NativeaSmalldestroy ();

		sliderLine [0].SetActive (true);
		sliderLine [1].SetActive (true);
		PauseSacreenButton.SetActive (true);

		RadarSystemss.radaroff = true;
		joystick.SetActive (true);
		pauseButton = true;
		
		healthbars.helthoff = true;
		DamageManager.alof = true;
		PlayerAttack.allof = true;
		
		startimg.SetActive(false);
		
		PlayerAttack.timeoff = true;
		playerhealthbar.SetActive(true);

		for(int i = 0;i < AttackButton.Length; i++)
		{
			AttackButton[i].SetActive(true);
			// AttackButton[0] is turned off again after the loop's first pass, so in build index 9
			// it stays hidden.
			if(Application.loadedLevel == 9)
			{
				AttackButton[0].SetActive(false);
			}
		}
		
		TimeImg.SetActive(true);
		KillImg.SetActive(true);
		
		pause = false;
		level_fail = false;
		level_clear = false;
		
	}
	
	
	public void Clear()
	{	level_clear = true;
		ScoreOff = true;
	}
	
	public void Fail()
	{
		level_fail = true;
	}


	public void PauseOnSacreen()
	{
		AdsManager.Instance.nativeaddsmall();
		sliderLine [0].SetActive (false);
		sliderLine [1].SetActive (false);
		PauseSacreenButton.SetActive (false);
		pause = true;
		pausead = true;
		PlayerAttack.allof = false;
		PlayerAttack.timeoff = false;
		DamageManager.alof = false;
		playerhealthbar.SetActive(false);

		for(int i = 0;i < AttackButton.Length; i++)
		{
			AttackButton[i].SetActive(false);
			if(Application.loadedLevel == 9)
			{
				AttackButton[0].SetActive(false);
			}
		}

		TimeImg.SetActive(false);
		KillImg.SetActive(false);
	
	}

	public void Resume_button()
	{
		AdsManager.Instance.NativeaSmalldestroy ();
		sliderLine [0].SetActive (true);
		sliderLine [1].SetActive (true);
		PauseSacreenButton.SetActive (false);
		PlayerAttack.timeoff = true;
		Time.timeScale = 1;
		pauseButton = true;
		pause = false;
		// The pause button is shown again after being hidden above, so it ends up active.
		PauseSacreenButton.SetActive (true);
		level_fail = false;
		level_clear = false;
		
		health_control.enabled = true;
		
		pausescreen.SetActive(false);
		
		PlayerAttack.allof = true;
		DamageManager.alof = true;
		
		fail.SetActive(false);
		clear.SetActive(false);
		
		playerhealthbar.SetActive(true);
		for(int i = 0;i < AttackButton.Length; i++)
		{
			AttackButton[i].SetActive(true);
			if(Application.loadedLevel == 9)
			{
				AttackButton[0].SetActive(false);
			}
		}
		
		TimeImg.SetActive(true);
		KillImg.SetActive(true);
		
	}
	
	public void restart_button()
	{
		AdsManager.Instance.NativeaSmalldestroy ();
		sliderLine [0].SetActive (false);
		sliderLine [1].SetActive (false);
		PauseSacreenButton.SetActive (false);
		playerhealthbar.SetActive(true);
		for(int i = 0;i < AttackButton.Length; i++)
		{
			AttackButton[i].SetActive(true);
			if(Application.loadedLevel == 9)
			{
				AttackButton[0].SetActive(false);
			}
		}
		
		TimeImg.SetActive(true);
		KillImg.SetActive(true);
		PlayerAttack.timeoff = true;
		PlayerAttack.allof = true;
		DamageManager.alof = true;
		
		// The lines below still run after this call; they reset static flags the reloaded scene
		// would otherwise inherit.
		Application.LoadLevel(Application.loadedLevel);	
		health_control.enabled = true;
		pauseButton = true;
		pause = false;
		level_fail = false;
		level_clear = false;

		fail.SetActive(false);
		
		
		health_control.enabled = true;
		
		clear.SetActive(false);
		pausescreen.SetActive(false);
		
		
	}
	
	public void Menu_button()
	{
		AdsManager.Instance.NativeaSmalldestroy ();
		pause = false;
		level_fail = false;
		level_clear = false;
		AdsManager.Instance.NativeaSmalldestroy ();
		CharacterSelection.modeselection = false;
		Application.LoadLevel(1);
		
		// Time.timeScale is global, and the clear, fail and pause screens leave it at 0, so it is
		// set back to 1 before play goes on.
		Time.timeScale = 1;
		
	}
	
	public void next_button()
	{
		NextButtonPress = true;
		AdsManager.Instance.NativeaSmalldestroy ();
		Time.timeScale = 1;
		
		pause = false;
		level_fail = false;
		level_clear = false;
		
		clear.SetActive(false);
		
		pausescreen.SetActive(false);
		fail.SetActive(false);	
		sliderLine [0].SetActive (false);
		sliderLine [1].SetActive (false);
		Application.LoadLevel(1);
		
		
	}
	
	void OnGUI()
	{
		// OnGUI can run several times per frame, so while no enemy is left, each call schedules
		// another Clear three seconds ahead. Scenes 6 and 7 never clear this way.
		if((Application.loadedLevel != 6) && (Application.loadedLevel != 7) &&(enemycount == 0))
			Invoke("Clear",3);
		
		if(level_clear)
		{
			AdsManager.Instance.nativeaddsmall(); 
			// Clearing build index n, from 3 to 11, sets the key WildModeLevel(n-1) to 1; clearing
			// scene 3, for example, sets WildModeLevel2.
			if(SceneManager.GetActiveScene().buildIndex == 3)
			{
				PlayerPrefs.SetInt("WildModeLevel2",1);
			}
			if(SceneManager.GetActiveScene().buildIndex == 4)
			{
				PlayerPrefs.SetInt("WildModeLevel3",1);
			}
			if(SceneManager.GetActiveScene().buildIndex == 5)
			{
				PlayerPrefs.SetInt("WildModeLevel4",1);
			}
			if(SceneManager.GetActiveScene().buildIndex == 6)
			{
				PlayerPrefs.SetInt("WildModeLevel5",1);
			}
			if(SceneManager.GetActiveScene().buildIndex == 7)
			{
				PlayerPrefs.SetInt("WildModeLevel6",1);
			}
			if(SceneManager.GetActiveScene().buildIndex == 8)
			{
				PlayerPrefs.SetInt("WildModeLevel7",1);
			}
			if(SceneManager.GetActiveScene().buildIndex == 9)
			{
				PlayerPrefs.SetInt("WildModeLevel8",1);
			}
			if(SceneManager.GetActiveScene().buildIndex == 10)
			{
				PlayerPrefs.SetInt("WildModeLevel9",1);
			}
			if(SceneManager.GetActiveScene().buildIndex == 11)
			{
				PlayerPrefs.SetInt("WildModeLevel10",1);
			}

			// The flag is reset at once so this block runs once for each Clear call that sets it.
			level_clear = false;
			
			PlayerAttack.allof = false;
			PlayerAttack.timeoff = false;
			DamageManager.alof = false;
			DamageManager.scour = true;
			playerhealthbar.SetActive(false);
			for(int i = 0;i < AttackButton.Length; i++)
			{
				AttackButton[i].SetActive(false);
			}

			TimeImg.SetActive(false);
			KillImg.SetActive(false);
			
			pauseButton = false;
			
			health_control.enabled = false;
			
			clear.SetActive(true);
			sliderLine [0].SetActive (false);
			sliderLine [1].SetActive (false);
			
			Time.timeScale = 0;
			pauseButton = false;
			// Because ads is set and tested in a row, one ad is requested each time this block
			// runs.
			ads = true;
			if(ads){
				AdsManager.Instance.ShowUnityAdd();
				ads = false;
			}
			
		}
		if(PlayerAttack.times)
		{
			// As with Clear above, Fail is scheduled again on every OnGUI call while
			// PlayerAttack.times is true.
			Invoke("Fail",3); 
		}
		if(level_fail)
		{
			AdsManager.Instance.nativeaddsmall();
			sliderLine [0].SetActive (false);
			sliderLine [1].SetActive (false);
			playerhealthbar.SetActive(false);
			
			
			for(int i = 0;i < AttackButton.Length; i++)
			{
				AttackButton[i].SetActive(false);
			}
			TimeImg.SetActive(false);
			KillImg.SetActive(false);
			level_fail = false;
			DamageManager.scour = true;
			
			health_control.enabled = false;
			
			Time.timeScale = 0;
			
			PlayerAttack.allof = false;
			PlayerAttack.timeoff = false;
			DamageManager.alof = false;
			
			pauseButton = false;
			
			fail.SetActive(true);
			ads = true;
			if(ads){
				AdsManager.Instance.ShowInterstitial();
				ads = false;
			}
		}
		
		
		
		// The pause flag comes from PauseOnSacreen, which does not stop time itself. Clearing
		// pauseButton here keeps the screen and ad from repeating until Resume_button,
		// restart_button or startgame sets it again.
		if(pauseButton == true && pause == true )
		{

			pausescreen.SetActive(true);
			
			health_control.enabled = false;
			
			pauseButton = false;
			
			Time.timeScale = 0;
			ads = true;
			if(ads){
				AdsManager.Instance.ShowAdmobApplovin();
				ads = false;
			}
		}
	}
	
}
