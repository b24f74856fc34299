/*
 * Makes an enemy run from a nearby player toward RunPoint, then play its Attack clip facing the
 * player once it is near that point. Update checks player distance first, so being within
 * attackDist of the player keeps it running even near RunPoint.
 */
using UnityEngine;

public class EnemyRun : MonoBehaviour
{
    public Transform player;
    Transform enemy;
    public Transform RunPoint;
    public AnimationClip RunAnim;
    public AnimationClip Attack;
    public float attackDist = 20f;
    bool RunTowardPoint;


    // Start is called before the first frame update
    void Start()

    {
        RunTowardPoint = false;
        enemy = this.gameObject.transform;
        // Both clips loop so each keeps playing until the other is started.
        GetComponent<Animation>()[RunAnim.name].wrapMode = WrapMode.Loop;
        
        GetComponent<Animation>()[Attack.name].wrapMode = WrapMode.Loop;

        
    }

    // Update is called once per frame
    void Update()
    {

        if (RunTowardPoint)
        {
            // Moves a fixed 0.5 units per frame, so speed depends on frame rate.
            transform.position = Vector3.MoveTowards(transform.position, RunPoint.transform.position, 0.5f);

        }
        
        if (Vector3.Distance(transform.position,player.position)<=attackDist)
        {

            RunTowardPoint = true;            
            enemy.LookAt(RunPoint);
            GetComponent<PatrolBehavior>().enabled = false;
            GetComponent<Animation>().Play(RunAnim.name);
            
            
            
        }
        else if (Vector3.Distance(transform.position, RunPoint.position) < attackDist)
        {
            
            // Direction 1 is the Y axis, standing the capsule upright.
            GetComponent<CapsuleCollider>().direction = 1;
            GetComponent<CapsuleCollider>().center = new Vector3(0, 1, 0.14f);
            RunTowardPoint = false;
            GetComponent<PatrolBehavior>().enabled = false;
            GetComponent<Animation>().Play(Attack.name);
            enemy.LookAt(player);


        }

    }

}
