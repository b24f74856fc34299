/*
 * An enemy animal chases, faces and attacks the player through its Rigidbody and a legacy
 * Animation component on model. Each Update first checks whether the playerForDist and
 * animalForDist transforms are within ActivationDistance. If so, it either walks toward player or,
 * within attackDist, stands frozen and calls Attack every frame. Attack drains the static
 * Playerhealth.PlayerDie. While the attack clip plays, it also casts a ray whose hits shrink the
 * life_line bar and can set GameGraphics.level_fail. Out of range, PatrolBehavior is re-enabled.
 * Start must run first because it caches _me and tempspeed and sets the animation wrap modes.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.UI;

public class Animal_attack : MonoBehaviour {

public Image life_line;

public float healthbar;
public AnimationClip deathAnim;
/// <summary>
/// Only RayCast[0] is read, as the origin of the hit ray in Attack.
/// </summary>
public Transform[] RayCast;


	public float attackDist = 20f;

    public float healthreduce;
    public float localSpeed = 5f;
    public Transform player;
    public AnimationClip moveAnim;
    public AnimationClip attackAnim;
    public AnimationClip idleAnim;
    public Transform model;
    private Transform _me;
    public Transform animalForDist;
    public AnimationClip death;
    public Transform playerForDist;
    /// <summary>
    /// Measured between playerForDist and animalForDist, which need not be the same transforms as
    /// player and _me used for attackDist.
    /// </summary>
    public int ActivationDistance = 30;
    /// <summary>
    /// Holds the speed set at Start, so chasing can restore localSpeed after an attack sets it to
    /// 0.
    /// </summary>
    private float tempspeed;
    /// <summary>
    /// These statics are shared by every instance, and each instance's Start resets them.
    /// </summary>
    public static bool isDrawBloodTexture;
    public static bool isEnemyHitDown;
    public static float enemyHealth = 0;
    public GameObject EnemyDestroy;
    [HideInInspector]
    public PatrolBehavior patrolling;

void Start()
{
	
	// ClampForever keeps the death clip on its last frame once it ends.
	model.GetComponent<Animation>()[deathAnim.name].wrapMode = WrapMode.ClampForever;
	
	enemyHealth = 100f;
	isDrawBloodTexture = false;
	tempspeed = localSpeed;
	        if (!_me)
	        {
	            _me = transform;
	        }
	        
	        //we set looping anims to loop
	        //this is mega-important because Animation.Play() functions DON'T set the wrap mode
	        // they use whatever it is currently set to!
	        model.GetComponent<Animation>()[moveAnim.name].wrapMode = WrapMode.Loop;

	        model.GetComponent<Animation>().Stop(attackAnim.name);
	        model.GetComponent<Animation>()[attackAnim.name].wrapMode = WrapMode.Loop;

	        model.GetComponent<Animation>()[idleAnim.name].wrapMode = WrapMode.Once;
}

void Update()
{
	if (Vector3.Distance (playerForDist.position, animalForDist.position) <= ActivationDistance) {
		// Chasing is skipped while the static isEnemyHitDown is true, even when the player is out
		// of attack range.
		if (Vector3.Distance (_me.position, player.position) > attackDist && !isEnemyHitDown) {

			GetComponent<Rigidbody>().useGravity = true;
			model.GetComponent<Animation>().Stop(attackAnim.name);

			localSpeed = tempspeed;

			            //moves enemy
			            GetComponent<Rigidbody>().constraints = RigidbodyConstraints.None;
			            // The lerp fraction is deltaTime * 9, so at 60 fps the body turns about
			            // 15% of the remaining angle each frame. The next line zeroes pitch and
			            // roll so the animal stays upright.
			            _me.rotation = Quaternion.Slerp(_me.rotation, Quaternion.LookRotation(player.position - _me.position), (Time.deltaTime * 9f));
			            _me.eulerAngles = new Vector3(0, _me.eulerAngles.y, 0);
			            // The local forward vector scaled by localSpeed becomes world space.
			            // Multiplied by deltaTime, it gives the step: with speed 5 at 0.02 s, the
			            // step is 0.1 units.
			            Vector3 moveDirec = _me.TransformDirection(0, 0, localSpeed);

			            GetComponent<Rigidbody>().MovePosition(new Vector3(GetComponent<Rigidbody>().position.x, GetComponent<Rigidbody>().position.y, GetComponent<Rigidbody>().position.z) + moveDirec * Time.deltaTime);
			            model.GetComponent<Animation>().Play(moveAnim.name);

		} else if (Vector3.Distance (_me.position, player.position) <= attackDist) {

			// With speed 0, the MovePosition inside Attack adds no step, so the animal only turns
			// to face the player.
			localSpeed = 0f;
			StartCoroutine (AttackAnimation ());
			Attack ();

			GetComponent <PatrolBehavior> ().enabled = false;
			GetComponent<Rigidbody>().constraints = RigidbodyConstraints.FreezeRotation |
			RigidbodyConstraints.FreezePositionZ | RigidbodyConstraints.FreezePositionX | RigidbodyConstraints.FreezePositionY;

		} else {
			model.GetComponent<Animation>() [attackAnim.name].layer = -1;
						localSpeed = tempspeed;
		} 
		} 
	
	


	// The else branch runs after the chase branch in the same frame, so an in-range body always
	// ends the frame with all position and rotation constraints set.
	if (Vector3.Distance (playerForDist.position, animalForDist.position) > ActivationDistance) {
		GetComponent <PatrolBehavior> ().enabled = true;	
		model.GetComponent<Animation>().Stop(attackAnim.name);	
		model.GetComponent<Animation>().Play(moveAnim.name);
		
	} else {
		GetComponent<Rigidbody>().constraints = RigidbodyConstraints.FreezeRotation |
		RigidbodyConstraints.FreezePositionZ | RigidbodyConstraints.FreezePositionX | RigidbodyConstraints.FreezePositionY;
	}

}

        //handles attacking
        void Attack()
        {
          // Runs once per in-range frame, so the drain depends on frame rate: at 60 fps it removes
          // 9 per second.
          Playerhealth.PlayerDie -=0.15f;
            
            _me.rotation = Quaternion.Slerp(_me.rotation, Quaternion.LookRotation(player.position - _me.position), (Time.deltaTime * 9f));
            _me.eulerAngles = new Vector3(0, _me.eulerAngles.y, 0);
            Vector3 moveDirec = _me.TransformDirection(0, 0, localSpeed);
            GetComponent<Rigidbody>().MovePosition(new Vector3(GetComponent<Rigidbody>().position.x, GetComponent<Rigidbody>().position.y, GetComponent<Rigidbody>().position.z) + moveDirec * Time.deltaTime);

            if(model.GetComponent<Animation>().IsPlaying(attackAnim.name))
            {
                // The ray aims from RayCast[0] at the player, and only the first collider hit is
                // tested. Anything in between with another tag blocks the damage.
                Vector3 fwd = player.transform.position - RayCast[0].transform.position;
                RaycastHit hit;
                if (Physics.Raycast(RayCast[0].transform.position, fwd, out hit))
                {
                    Debug.DrawLine(RayCast[0].transform.position, hit.collider.transform.position, Color.red);
                    if (hit.collider.tag == "Player" || hit.collider.tag == "MainCamera"|| hit.collider.tag=="Animal")
                    {
                        print(hit.collider.tag);
                        // The bar loses 0.001 per hit frame, so a full bar of 1.0 falls below
                        // 0.201 after roughly 800 hit frames.
                        life_line.fillAmount = life_line.fillAmount - 0.001F;
						if(life_line.fillAmount<0.201F)
						{
							GameGraphics.level_fail = true;
						}
                        isDrawBloodTexture = true;
                    }
                }
            }
 
        }

        IEnumerator AttackAnimation()
        {
            // Started from Update on every in-range frame. Each run cross-fades to the attack clip
            // and then only waits out its length.
            GetComponent<Animation>().CrossFade(attackAnim.name);
            yield return new WaitForSeconds(GetComponent<Animation>()[attackAnim.name].length);
        }

        void OnGUI()
        {
        }

        /// <summary>
        /// Plays the clip twice: once from a temporary AudioSource object at position with
        /// minDistance 20, and once through this object's own AudioSource at volume scale 2. The
        /// temporary object is destroyed after clip.length seconds.
        /// </summary>
        void PlayAudioClip(AudioClip clip, Vector3 position, float volume)
        {

            var go = new GameObject("One shot audio"); // create the temp object
            go.transform.position = position; // set its position
            var source = go.AddComponent<AudioSource>(); // add an audio source
            source.clip = clip; // define the clip
            source.volume = volume;
            source.minDistance = 20f;
            source.Play(); // start the sound
            GetComponent<AudioSource>().PlayOneShot(clip, 2f);
            Destroy(go, clip.length); // destroy object after clip duration
        }

	/// <summary>
	/// This parameterless overload is separate from Object.Destroy and removes only EnemyDestroy.
	/// </summary>
	void Destroy()
	{
		Destroy (EnemyDestroy);
	}
	}
