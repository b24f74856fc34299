/*
 * Shows TargetLocated only while Player is within 50 units of this object; on level 10, being in
 * range triggers a level clear after two seconds.
 */
using UnityEngine;

public class FindShark : MonoBehaviour {
	public GameObject TargetLocated;
	public Transform Player;

	float range = 50f;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
		if (Vector3.Distance(transform.position,Player.transform.position)<=range)
		{
			TargetLocated.SetActive(true);

			if(Application.loadedLevel == 10)
			{
				Invoke("LevelClear",2f);
			}
		}
		else
		{
			TargetLocated.SetActive(false);
		}

	}
	void LevelClear()
	{
		// Update queues another Invoke every in-range frame, so the first call cancels the pending
		// ones and Clear runs once.
		CancelInvoke("LevelClear");
		FindObjectOfType<GameGraphics>().Clear();
	}
}
