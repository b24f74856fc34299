/*
 * Spins a coin and, when the object named "Killer_whale" enters its trigger, adds one to each of
 * seven counters saved in PlayerPrefs and keeps the saved best in step with the coin total. The
 * static counters are shared by every coin, and PlayerPrefs carries the totals across scenes and
 * sessions. The coin object is then hidden and comes back after 20 seconds.
 */
using UnityEngine;

public class Coins : MonoBehaviour {
	public  GameObject AddCoin;
	public static int AddCoinCounter;
	public static int HighScore;
	public static int MenuScore;
	public static int FootBallCount;
	public static int CrocodileCount;
	public static int TigerCount;
	public static int ChiritamasCount;
	public static int MetalCount;
	public AudioSource source;

	public float Speed = 40f;

	void Start()
	{
		Speed = 40f;
	}
	void Update()
	{
		transform.Rotate(0, Speed*Time.deltaTime, 0);
		// HighScore is reloaded from the saved coin total whenever the shared counter runs ahead
		// of it.
		if(AddCoinCounter>HighScore)
		{
			HighScore = PlayerPrefs.GetInt ("PlusCoin");
		}
	}

	public void OnTriggerEnter(Collider coll)
	{
		if(coll.gameObject.name=="Killer_whale")
		{
			print ("Coin");
			source.GetComponent<AudioSource>().Play();
			// Each counter is read back before one is added, so a missing key starts from 0. For
			// example, a saved PlusCoin of 9 and BestScore of 7 give AddCoinCounter 10 and a new
			// best of 10.
			AddCoinCounter = 1 + PlayerPrefs.GetInt ("PlusCoin");
			MenuScore = 1 + PlayerPrefs.GetInt ("MenuScore");
			FootBallCount = 1 + PlayerPrefs.GetInt ("FootBall");
			CrocodileCount = 1 + PlayerPrefs.GetInt ("Crocodile");
			TigerCount = 1 + PlayerPrefs.GetInt ("Tiger");
			ChiritamasCount = 1 + PlayerPrefs.GetInt ("Chiritamas");
			MetalCount = 1 + PlayerPrefs.GetInt ("Metal");
			HighScore = PlayerPrefs.GetInt ("BestScore");
			// If the new total beats the saved best, it becomes the best.
			if(AddCoinCounter>HighScore)
			{
				HighScore = AddCoinCounter;
				
			}
			PlayerPrefs.SetInt ("PlusCoin", AddCoinCounter);
			PlayerPrefs.Save ();
			PlayerPrefs.SetInt ("BestScore", HighScore);
			PlayerPrefs.Save ();
			PlayerPrefs.SetInt ("MenuScore", MenuScore);
			PlayerPrefs.Save ();
			PlayerPrefs.SetInt ("FootBall", FootBallCount);
			PlayerPrefs.Save ();
			PlayerPrefs.SetInt ("Crocodile", CrocodileCount);
			PlayerPrefs.Save ();
			PlayerPrefs.SetInt ("Tiger", TigerCount);
			PlayerPrefs.Save ();
			PlayerPrefs.SetInt ("Chiritamas", ChiritamasCount);
			PlayerPrefs.Save ();
			PlayerPrefs.SetInt ("Metal", MetalCount);
			PlayerPrefs.Save ();
			// Hides the coin for 20 seconds; regen shows it again.
			AddCoin.SetActive (false);
			Invoke ("regen",20);

		}
	
	}

	public void OnTriggerExit(Collider coll)
	{
		
	}

	void regen(){
		AddCoin.SetActive (true);
	}
}
