/*
 * Lets the player eat a nearby model: a button appears within range, clicking starts an attack and
 * drains the eat bar, and a delayed Eating call hides the model and may refill life.
 */
using UnityEngine;
using UnityEngine.UI;

public class EatEnemy : MonoBehaviour
{
    public Image Life_bar;
    public GameObject EatButton;
    public GameObject EatImg;
    public Transform Player;
    public Image Eatbar;
    bool Eat;
    float counter;
    public GameObject model;
    float range = 20f;
    // Start is called before the first frame update
    void Start()
    {
        counter = 0.2f;
        Eat = false;
        EatImg.SetActive(false);
        EatButton.SetActive(false);
    }

    // Update is called once per frame
    void Update()
    {
        GetComponent<Animation>().wrapMode = WrapMode.Once;

        // Distance is measured from model to Player against range.
        if (Vector3.Distance(model.transform.position,Player.transform.position)<= range)
        {
            print("Chk Fishfffffffffffffffffffffffffffffffffffffff");
            EatButton.SetActive(true);
        }
        else
        {
            EatButton.SetActive(false);
        }

        if (   Eat.Equals(true)   )
        {
            print("Condition tru");
            
            
            
                // This runs every frame while eating, so ten frames at 0.1 take the bar from 1
                // down to its clamped minimum of 0.
                Eatbar.fillAmount -= 0.1f;
            
            

            Invoke("Eating", 1f);
        }
    }


    
    public void EatOnClick()
    {
        counter += 0.0001f;
        GetComponent<Animation>().Play("AttackOnWhale");
        Eat = true;
        EatImg.SetActive(true);
       
        GetComponent<PatrolBehavior>().enabled = false;

    }

    void Eating()
    {
        // Life only grows when the drain has finished and life is not exactly full; counter starts
        // at 0.2.
        if (Eatbar.fillAmount == 0 && Life_bar.fillAmount != 1)
        {
           
            Life_bar.fillAmount += counter ;
        }
        
        model.SetActive(false);
        EatButton.SetActive(false);
        EatImg.SetActive(false);
        Eatbar.fillAmount =1;
        Eat = false;

    }
}
