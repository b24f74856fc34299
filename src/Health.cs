using UnityEngine;

public class Health : MonoBehaviour {
	public DamageManager damageManage;
	public PlayerAttack attack;
	public GameObject ParticleHit;

	// Use this for initialization
	void Start()
	{
		attack = FindObjectOfType<PlayerAttack> ();
		// if we didnt attach a damage manager to the script we make one
		if(damageManage == null){
			damageManage = GetComponent<DamageManager>(); 
		}
	}
	public void DamageCounter(){
		if(ParticleHit)
		{
			Instantiate(ParticleHit, transform.position, Quaternion.identity);
		}
	}
}
