/*
 * Pushes this object left once it enters any trigger, if tagged Bomb.
 */
using UnityEngine;

public class AddForce : MonoBehaviour
{
    public void OnTriggerEnter()
    {
        if (this.gameObject.tag == "Bomb")
        {
            this.GetComponent<Rigidbody>().AddForce(Vector3.left * 1000);
        }
    }
}
