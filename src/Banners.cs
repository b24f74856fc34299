/*
 * Draws a full-width Back button across the middle fifth of the screen on each GUI pass; clicking
 * it or releasing Escape loads scene 0.
 */
using UnityEngine;


public class Banners : MonoBehaviour
{


    void Start()
    {

    }
    void OnGUI()
    {

        int divH = Screen.height / 5;
        Rect buttonRect = new Rect(0, 2 * divH, Screen.width, divH);
        GUIStyle buttonStyle = new GUIStyle(GUI.skin.button);

        // Portrait sizes the font from width, so 1080 wide gives 90.
        if (Screen.orientation == ScreenOrientation.Portrait)
        {
            buttonStyle.fontSize = Screen.width / 12;
        }
        else
        {
            buttonStyle.fontSize = Screen.height / 12;
        }

        if (GUI.Button(buttonRect, "Back", buttonStyle) || Input.GetKeyUp(KeyCode.Escape))
        {
            Application.LoadLevel(0);
        }

    }


}
