/*
 * A selection screen pairs a two-whale carousel with five skins bought with a coin count kept in
 * the PlayerPrefs key "FootBall". Every frame, Update reads the per-skin unlock keys to hide their
 * lock and buy UI and shows the coin count. It also sets the arrows, lock and select button from
 * WhaleCounter. Each skin has three button handlers. The plain one commits the skin by setting the
 * static fishcolorcounter and material. The Lock one previews the skin and shows only its buy
 * button. The Unlock one spends coins and stores the flag, or shows RewardDialog for 3.5 s.
 */
using UnityEngine;
using UnityEngine.UI;
public class BlueWhaleSelection : MonoBehaviour {

	public GameObject[] BlueWhales;
	public GameObject[] BuyButtons;
	public GameObject[] LockTexture;
	public GameObject RewardDialog;
	public GameObject NotShowRewardDialog;
	public GameObject FishMesh;
	public Material[] fishColors;
	/// <summary>
	/// 0 after Start, when neither whale is toggled and the back arrow is hidden. The arrows then
	/// cycle it between 1 and 2.
	/// </summary>
	public static int WhaleCounter;
	public GameObject WhaleSelectionNext;
	public GameObject WhaleSelectionBack;
	public GameObject LockWhale;
	public GameObject fishTexture;
	public GameObject SelectButton;
	/// <summary>
	/// 0 means no skin has been committed since Start. The values 1 to 5 match fishColors[0] to
	/// fishColors[4] and BuyButtons[0] to BuyButtons[4].
	/// </summary>
	public static int fishcolorcounter;
	/// <summary>
	/// When true at an Update, NotShowRewardDialog is shown for 2 s and the flag is cleared, so it
	/// fires once per setting.
	/// </summary>
	public static bool adnotFoot;
	public static bool adnotCrocodile;
	public static bool adnotTiger;
	public static bool adnotChiris;
	public static bool adnotMetal;
	public Text CoinsAdd;
	static bool FootBallBool;
	public static int Counter;

	void Start () 
	{
		FootBallBool = true;
		WhaleCounter = 0;
		adnotFoot = false;
		fishcolorcounter = 0;

		// No buy button shows until a Lock preview turns one on.
		for(int i = 0; i<BuyButtons.Length; i++)
		{
			BuyButtons [i].SetActive (false);
		}
	}
	void Update () {

		// A key that was never set reads as 0, so every skin starts locked. The Unlock methods
		// write 1 and save it.
		if(PlayerPrefs.GetInt("footballopan") == 1)
		{
			LockTexture [0].SetActive (false);
			BuyButtons [0].SetActive (false);
		}
		if(PlayerPrefs.GetInt("Crocodileopan") == 1)
		{
			LockTexture [1].SetActive (false);
			BuyButtons [1].SetActive (false);
		}
		if(PlayerPrefs.GetInt("Tigeropan") == 1)
		{
			LockTexture [2].SetActive (false);
			BuyButtons [2].SetActive (false);
		}
		if(PlayerPrefs.GetInt("chirit") == 1)
		{
			LockTexture [3].SetActive (false);
			BuyButtons [3].SetActive (false);
		}
		if(PlayerPrefs.GetInt("metal")==1)
		{
			LockTexture [4].SetActive (false);
			BuyButtons [4].SetActive (false);
		}
		// The "000" format pads to three digits: 7 shows as "007", while 1234 stays "1234".
		CoinsAdd.text = PlayerPrefs.GetInt ("FootBall").ToString ("000");

		// Repeats ChangeBlueWhale every frame. When WhaleCounter is 0, neither whale is touched.
		switch (WhaleCounter)
		{
		case 1:
			BlueWhales [0].SetActive (true);
			BlueWhales [1].SetActive (false);
			break;
		
		case 2:
			BlueWhales [1].SetActive (true);
			BlueWhales [0].SetActive (false);
			break;
		}
		if(WhaleCounter == 0)
		{
			WhaleSelectionBack.SetActive (false);
		}else{
			WhaleSelectionBack.SetActive (true);
		}
		// Whale 2 shows the lock and hides the skin panel and select button.
		if(WhaleCounter == 2)
		{
			WhaleSelectionNext.SetActive (true);
			LockWhale.SetActive (true);
			fishTexture.SetActive (false);
			SelectButton.SetActive (false);

		}else
		{
			WhaleSelectionNext.SetActive (false);
			LockWhale.SetActive (false);
			fishTexture.SetActive (true);
			SelectButton.SetActive (true);
		}
		if(adnotFoot==true)
		{
			NotShowRewardDialog.SetActive (true);
			// Invoke finds the method by its name string, so renaming NotShowOnClickRewardDialog
			// needs this string changed too.
			Invoke ("NotShowOnClickRewardDialog",2f);
			adnotFoot = false;
		}
	}
	public void OnClickNext()
	{
		// Forward wraps: 0 goes to 1, 1 goes to 2, and 2 goes back to 1.
		if(WhaleCounter == 2)
		{
			WhaleCounter = 1;
		}else
		{
			WhaleCounter += 1;
		}
		ChangeBlueWhale ();
	}
	public void OnClickBack()
	{
		// Back wraps 1 to 2 and 2 to 1. Update hides the back arrow at 0.
		if (WhaleCounter == 1) 
		{
			WhaleCounter = 2;
		}else
		{
			WhaleCounter -= 1;
		}
		ChangeBlueWhale ();

	}
	void ChangeBlueWhale()
	{
		switch (WhaleCounter) 
		{
		case 1:
			BlueWhales [0].SetActive (true);
			BlueWhales [1].SetActive (false);
			break;

		case 2:
			BlueWhales [1].SetActive (true);
			BlueWhales [0].SetActive (false);
			break;
		}
	}
	public void FootBall()
	{
		// This is the committed choice. The four handlers below follow the same pattern for skins
		// 2 to 5, and each hides every buy button.
		fishcolorcounter = 1;
		FishMesh.GetComponent<Renderer> ().material = fishColors [0];
		for (int i = 0; i < BuyButtons.Length; i++) 
		{
			BuyButtons [i].SetActive (false);
		}
	}
	public void Crocodile()
	{ 
		fishcolorcounter = 2;
		FishMesh.GetComponent<Renderer>().material = fishColors[1];
		for(int i = 0; i<BuyButtons.Length; i++)
		{
			BuyButtons [i].SetActive (false);
		}
	}
	public void Tiger()
	{
		fishcolorcounter = 3;
		FishMesh.GetComponent<Renderer>().material = fishColors[2];
		for(int i = 0; i<BuyButtons.Length; i++)
		{
			BuyButtons [i].SetActive (false);
		}
	}
	public void Chiritamas()
	{
		fishcolorcounter = 4;
		FishMesh.GetComponent<Renderer>().material = fishColors[3];
		for(int i = 0; i<BuyButtons.Length; i++)
		{
			BuyButtons [i].SetActive (false);
		}
	}
	public void Metal()
	{
		fishcolorcounter = 5;
		FishMesh.GetComponent<Renderer>().material = fishColors[4];
		for(int i = 0; i<BuyButtons.Length; i++)
		{
			BuyButtons [i].SetActive (false);
		}
	}
	public void FootBallLock()
	{
		// Preview only: fishcolorcounter is not changed, so the committed skin stays as it was.
		// Only BuyButtons[0] is shown. The next four methods do the same for their own index.
		FishMesh.GetComponent<Renderer> ().material = fishColors [0];
		for (int i = 0; i < BuyButtons.Length; i++) 
		{
			if(i.Equals(0))
			{
				BuyButtons [i].SetActive (true);
			}else
			{
				BuyButtons [i].SetActive (false);
			}
		}
	}
	public void CrocodileLock()
	{
		FishMesh.GetComponent<Renderer>().material = fishColors[1];
		for(int i = 0; i<BuyButtons.Length; i++)
		{
			if(i.Equals(1))
			{
				BuyButtons [i].SetActive (true);
			}else
			{
				BuyButtons [i].SetActive (false);
			}
		}
	}
	public void TigerLock()
	{
		FishMesh.GetComponent<Renderer>().material = fishColors[2];
		for(int i = 0; i<BuyButtons.Length; i++)
		{
			if(i.Equals(2))
			{
				BuyButtons [i].SetActive (true);
			}else
			{
				BuyButtons [i].SetActive (false);
			}
		}
	}
	public void ChiritamasLock()
	{
		FishMesh.GetComponent<Renderer>().material = fishColors[3];
		for(int i = 0; i<BuyButtons.Length; i++)
		{
			if(i.Equals(3))
			{
				BuyButtons [i].SetActive (true);
			}else
			{
				BuyButtons [i].SetActive (false);
			}
		}
	}
	public void MetalLock()
	{
		FishMesh.GetComponent<Renderer>().material = fishColors[4];
		for(int i = 0; i<BuyButtons.Length; i++)
		{
			if(i.Equals(4))
			{
				BuyButtons [i].SetActive (true);
			}else
			{
				BuyButtons [i].SetActive (false);
			}
		}
	}
	public void FootBallUnlock()
	{
		// The price is 10 coins, rising by 10 per skin up to 50. For example, 25 coins buys this
		// skin and leaves 15. The lock and buy button hide at once rather than waiting for the
		// next Update.
		if (PlayerPrefs.GetInt ("FootBall") >= 10) 
		{
			LockTexture [0].SetActive (false);
			BuyButtons [0].SetActive (false);
			PlayerPrefs.SetInt ("footballopan", 1);
			PlayerPrefs.SetInt ("FootBall", PlayerPrefs.GetInt ("FootBall") - 10);
			// Save writes the flag and balance out now instead of waiting for the application to
			// quit.
			PlayerPrefs.Save ();
		} else 
		{
			RewardDialog.SetActive (true);
			// Hides RewardDialog after 3.5 s. Each Unlock method names its own RewardOff method,
			// and all five of them do the same thing.
			Invoke ("RewardOffFootBall", 3.5f);
		}
	}
	public void CrocodileUnlock()
	{
		if (PlayerPrefs.GetInt ("FootBall") >= 20) 
		{
			LockTexture [1].SetActive (false);
			BuyButtons [1].SetActive (false);
			PlayerPrefs.SetInt ("Crocodileopan", 1);
			PlayerPrefs.SetInt ("FootBall", PlayerPrefs.GetInt ("FootBall") - 20);
			PlayerPrefs.Save ();
		} else 
		{
			RewardDialog.SetActive (true);
			Invoke ("RewardOffCrocodile", 3.5f);
		}
	}
	public void TigerUnlock()
	{
		if (PlayerPrefs.GetInt ("FootBall") >= 30) 
		{
			LockTexture [2].SetActive (false);
			BuyButtons [2].SetActive (false);
			PlayerPrefs.SetInt ("Tigeropan", 1);
			PlayerPrefs.SetInt ("FootBall", PlayerPrefs.GetInt ("FootBall") - 30);
			PlayerPrefs.Save ();
		} else 
		{
			RewardDialog.SetActive (true);
			Invoke ("RewardOffTiger", 3.5f);
		}
	}
	public void ChiritamasUnlock()
	{
		if (PlayerPrefs.GetInt ("FootBall") >= 40) 
		{
			LockTexture [3].SetActive (false);
			BuyButtons [3].SetActive (false);
			PlayerPrefs.SetInt ("chirit", 1);
			PlayerPrefs.SetInt ("FootBall", PlayerPrefs.GetInt ("FootBall") - 40);
			PlayerPrefs.Save ();
		} else 
		{
			RewardDialog.SetActive (true);
			Invoke ("RewardOffChiris", 3.5f);
		}
	}
	public void MetalUnlock()
	{
		if (PlayerPrefs.GetInt ("FootBall") >= 50) 
		{
			LockTexture [4].SetActive (false);
			BuyButtons [4].SetActive (false);
			PlayerPrefs.SetInt ("metal", 1);
			PlayerPrefs.SetInt ("FootBall", PlayerPrefs.GetInt ("FootBall") - 50);
			PlayerPrefs.Save ();
		} else 
		{
			RewardDialog.SetActive (true);
			Invoke ("RewardOffMetal", 3.5f);
		}
	}
	public void RewardVideoFootBall()
	{
		// Below 1000 in "FootBallReward", this asks the AdsManager singleton for a rewarded video.
		// Otherwise it shows NotShowRewardDialog in either branch.
		if(PlayerPrefs.GetInt("FootBallReward") < 1000)
		{
			print (PlayerPrefs.GetInt("FootBall"));
			AdsManager.Instance.RewardedvideoChar ();
		}else if(adnotFoot)
		{
			NotShowRewardDialog.SetActive (true);
			Invoke ("RewardOffFootBall",2f);
		}else
		{
			NotShowRewardDialog.SetActive (true);
			Invoke ("RewardOffFootBall",2f);
		}
	}
	void RewardOffFootBall()
	{
		RewardDialog.SetActive (false);
	}
	void RewardOffCrocodile()
	{
		RewardDialog.SetActive (false);
	}
	void RewardOffTiger()
	{
		RewardDialog.SetActive (false);
	}
	void RewardOffChiris()
	{
		RewardDialog.SetActive (false);
	}
	void RewardOffMetal()
	{
		RewardDialog.SetActive (false);
	}
	void NotShowOnClickRewardDialog()
	{
		NotShowRewardDialog.SetActive (false);
	}
}
