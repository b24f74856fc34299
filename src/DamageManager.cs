/*
 * Tracks an enemy's hit points and, on the killing hit, swaps the enemy for a posed corpse prefab
 * that is removed after three seconds. Only the ApplyDamage overload with a suffix can trigger
 * death. Dead then counts the kill on the scene's PlayerAttack and either destroys the enemy or,
 * in scene 2, hides it and shows it again ten seconds later. CreateOrUseObj keeps a pool of at
 * most 20 floating damage labels.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Linq;

public class DamageManager : MonoBehaviour
{
	
	public float hp = 1000f;
	private const int MAX_OBJ = 20;
	public GameObject[] deadbody;
	public AudioSource hitsound;
	private List<FloatingDamage> pooler = new List<FloatingDamage>();
	public static bool alof = true;
	public static int deathCounter;
	public static bool scour = true;
	public GameObject ParticleHit;
	private PlayerAttack attack;


	void Start()
	{
		scour = false;
		attack = FindObjectOfType<PlayerAttack> ();
		deathCounter = 0;
		alof = false;
		
	}
	
	void Update()
	{
		
	}
	
	private Vector3 velositydamage;
	public static bool kills;
	void OnGUI()
	{
		if(scour)	
		{

		}
	}

	float distancedamage;
	RaycastHit hit;

	public void ApplyDamage(int damage, Vector3 velosity)
	{
		if (hp <= 0) {
			return;
		}
		hp -= damage;
		velositydamage = velosity;
	}
	
	public void ApplyDamage(int damage, Vector3 velosity, int suffix)
	{
		// Once hp is at or below zero, every later hit returns here, so the death branch runs only
		// once. For example, hp 15 hit for 20 drops to -5 and dies, and the next hit is ignored.
		if (hp <= 0) {
			return;
		}
		hp -= damage;
		velositydamage = velosity;
		if (hp <= 0) {
			deathCounter++;
			Dead (suffix);
		}
	}
	
	public void AfterDead (int suffix)
	{
	}
	public void Dead(int suffix)
	{
		// When suffix is not a valid index into deadbody, only AfterDead runs and the enemy stays
		// active.
		if (deadbody.Length > 0 && suffix >= 0 && suffix < deadbody.Length) {
			Instantiate (ParticleHit, transform.position, transform.rotation);
			GameObject copy = Instantiate (deadbody[suffix], transform.position, transform.rotation);
			hitsound.GetComponent<AudioSource>().Play();
			Handheld.Vibrate ();
			CopyTransformsRecurse(transform, copy);
			Destroy (copy, 3f);
			attack.kills++;
			// Delayed calls still run on an inactive object, so enemyded and RegenEnemy fire after
			// SetActive(false).
			Invoke ("enemyded", 2.5f);
		
			if (Application.loadedLevel != 2)
				Destroy (gameObject, 3f);
			gameObject.SetActive (false); 
			if (Application.loadedLevel == 2) {
				gameObject.SetActive (false); 
				Invoke ("RegenEnemy", 10f);
				GetComponent<floatinghealth> ().Hit (10f);
				GetComponent<floatinghealth> ().healthBar.fillAmount = 1;
		
			}
		}

		AfterDead (suffix);
	}

	void RegenEnemy(){
		gameObject.SetActive (true);
	}
	
	public void CopyTransformsRecurse(Transform src, GameObject dst)
	{
		dst.transform.position = src.position;
		dst.transform.rotation = src.rotation;
		// Only children found in both hierarchies under the same name take the source pose; the
		// rest keep the prefab's pose.
		foreach (Transform child in dst.transform) {
			
			var curSrc = src.Find(child.name);
			
			if (curSrc) {
				CopyTransformsRecurse (curSrc, child.gameObject);
			}
		}
	}
	
	public void CreateOrUseObj()
	{
		string damageDealt = "20+";
		FloatingDamage label;
		// A new label is created on every call until 20 exist. After that an inactive label is
		// reused, or nothing is shown if all 20 are active.
		if (pooler.Count < MAX_OBJ) {
			GameObject labelObject = (GameObject)Instantiate (Resources.Load ("Prefabs/FloatingDamage 1"));
			label = labelObject.GetComponent<FloatingDamage> ();
			pooler.Add (label);
		}
		else {
			if (pooler.Where (f => f.gameObject.activeSelf).Count () == MAX_OBJ) {
				return;
			}
			label = pooler.Where (f => !f.gameObject.activeSelf).First ().GetComponent<FloatingDamage> ();
			label.gameObject.SetActive (true);
		}
		
		label.transform.position = Camera.main.WorldToScreenPoint (transform.position);
		label.TextDamage.text = damageDealt;
		label.ShowMe ();
	}

	public void camswitch(){
	}
	public void enemyded(){

	}

}
