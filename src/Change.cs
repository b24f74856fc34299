/*
 * Cycles one UI button's image through every sprite loaded from the Resources Sprites folder,
 * stepping forward or back with wraparound.
 */
using UnityEngine;
using UnityEngine.UI;

public class Change : MonoBehaviour
{
    public Sprite[] s1;
    public Button b1;
    public Texture[] counting;
    private int count;

    void Start()
    {
        b1 = FindObjectOfType<Button>();
    }
    void Awake()
    {

        s1 = Resources.LoadAll<Sprite>("Sprites");
    }
    public void On_clickButton()
    {
        count++;
        // With 3 sprites, count 2 steps to 3 and wraps to 0.
        if (count == s1.Length)
        {
            count = 0;
        }
        b1.image.sprite = s1[count];


    }
    public void On_clickButton1()
    {
        count--;
        if (count < 0)
        {
            count = s1.Length - 1;
        }
        b1.image.sprite = s1[count];



    }
}
