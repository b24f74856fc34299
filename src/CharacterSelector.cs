/*
 * Shows one character at a time from the prefabs in the Resources folder "Prefab" and lets the
 * player step through them. Start copies each prefab under the "CharacterList" object into
 * characterList. OnGUI's arrow buttons swap which copy is active and named in the "CharName" text,
 * Update spins that copy, and the bottom buttons load scene 1.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class CharacterSelector : MonoBehaviour
{

    public List<GameObject> characterList;

    public GUISkin guiSkin;
    public Texture[] counting;
    public Texture[] lockchar;
    public Texture bg;
    public bool levelslectbol;
    public bool anyslect;
    public bool lvlslctedbol;
    public static bool modeselection;
    public int index;
    public static bool unlock = true;
    int lvlno = 1;
    void Start()
    {
        levelslectbol = true;
		lvlno = 1;
		GameObject[] characers = Resources.LoadAll<GameObject>("Prefab");

		foreach(GameObject charac in characers) {
			GameObject obj = Instantiate(charac);
			obj.name = charac.name;

			obj.transform.SetParent(GameObject.Find("CharacterList").transform);


			characterList.Add(obj);



			obj.SetActive(false);



			// This runs inside the loop, so after each new copy is added and hidden, the selected
			// one is shown again; once the loop ends only characterList[index] is active.
			GameObject.Find ("CharName").GetComponent<TextMesh> ().text = characterList [index].name;
			characterList [index].SetActive (true);
		}
    }
    void Update()
    {
		// The character turns 0.6 degrees about y per frame, not scaled by Time.deltaTime, so the
		// spin speed follows the frame rate.
		characterList[index].transform.Rotate(0, 0.6f, 0);
    }
    void OnGUI()
    {
        GUI.DrawTexture(new Rect(Screen.width * 0.001f, Screen.height * 0.875f, Screen.width * 0.999f, Screen.height * 0.125f), bg);
        GUI.skin = guiSkin;
        // These sizes scale with screen width: at 1920 pixels the font is 64, the fixed width
        // about 1067 and the fixed height 640.
        guiSkin.customStyles[30].fontSize = Screen.width / 30;
        guiSkin.customStyles[30].fixedWidth = Screen.width / 1.8f;
        guiSkin.customStyles[30].fixedHeight = Screen.width / 3f;
        if (levelslectbol)
        {
            // lvlno runs from 1 to the number of characters: the right arrow is drawn above 1, the
            // left one below the last.
            if (lvlno > 1)
            {
                if (GUI.Button(new Rect(Screen.width * 0.81f, Screen.height * 0.55f, Screen.width * 0.15f, Screen.height * 0.23f), string.Empty, guiSkin.customStyles[40]))
                {
                    characterList[index].SetActive(false);
                    // Index wraps from the last entry back to 0 while lvlno counts down, so the
                    // two move in opposite directions.
                    if (index == characterList.Count - 1)
                        index = 0;
                    else
                        index++;
					GameObject.Find ("CharName").GetComponent<TextMesh> ().text = characterList [index].name;
                    characterList[index].SetActive(true);
                    
			
						lvlslctedbol = false;
                        lvlno--;
                   
                }
            }
            if (lvlno < characterList.Count)
            {
                if (GUI.Button(new Rect(Screen.width * 0.03f, Screen.height * 0.55f, Screen.width * 0.15f, Screen.height * 0.23f), string.Empty, guiSkin.customStyles[41]))
                {
                    characterList[index].SetActive(false);
                    // With three characters, index 0 and lvlno 1 become index 2 and lvlno 2 after
                    // one press, then index 1 and lvlno 3, where this button is no longer drawn.
                    if (index == 0)
                        index = characterList.Count - 1;
                    else
                        index--;
					GameObject.Find ("CharName").GetComponent<TextMesh> ().text = characterList [index].name;
                    characterList[index].SetActive(true);
						lvlslctedbol = false;
                        lvlno++;
                   
                }
            }
            // counting needs one texture for each character.
            GUI.DrawTexture(new Rect(Screen.width * 0.7f, Screen.height * 0.1f, Screen.width * 0.2f, Screen.height * 0.28f), counting[lvlno - 1]);
        }
        if (unlock)
        {
            // Both buttons load build index 1; only the right one also sets the static
            // modeselection flag on CharacterSelection, not this class's own field of that name.
            if (GUI.Button(new Rect(Screen.width * 0.001f, Screen.height * 0.87f, Screen.width * 0.225f, Screen.height * 0.13f), string.Empty, guiSkin.customStyles[38]))
            {
                Application.LoadLevel(1);
            }
            if (GUI.Button(new Rect(Screen.width * 0.78f, Screen.height * 0.87f, Screen.width * 0.225f, Screen.height * 0.13f), string.Empty, guiSkin.customStyles[39]))
            {
                Application.LoadLevel(1);
                CharacterSelection.modeselection = true;
            }
        }
    }
}
