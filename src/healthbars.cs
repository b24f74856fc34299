/*
 * Works out a bar width from the static Playerhealth.PlayerDie, but only while the static helthoff
 * flag is true. Start sets that flag to false, so OnGUI does nothing until other code sets it back
 * to true.
 */
using UnityEngine;

public class healthbars : MonoBehaviour {
	
	GUISkin guiSkin;
	
	public static bool helthoff=true;
	
	void Start()
	{
		helthoff=false;
		currentHealth=100;
		btnHealthWidth = SW*0.035f;
		btnHealthHeight = SH*0.25f;
		btnHealthX =SH*0.2f;
		btnHealthY = SH*0.3f;
	}
	
	void Update()
	{
		
		
	}
	float btnHealthX ;
	float btnHealthY ;
	float btnHealthWidth ;
	float btnHealthHeight ;
	
	
	
	
	/// <summary>
	/// Field initializers read the screen size when the component is created. Start then builds the
	/// bar sizes from these values.
	/// </summary>
	float SW=Screen.width;
	float SH=Screen.height;

	float newBarWidth;
	float clockBGWidth;
	float currentHealth;
	float clockFGMaxWidth;


	void OnGUI()
	{
		if(helthoff==true){
		GUI.skin = guiSkin;
		// Values outside 0 to 1000 skip all the work. A value of 0 passes this check, but the
		// inner check then leaves newBarWidth unchanged.
		if(Playerhealth.PlayerDie <=1000 && Playerhealth.PlayerDie>=0 )
			{
			clockBGWidth = Screen.width*0.292f/10;
			
			if(Playerhealth.PlayerDie > 0){
				
				// A PlayerDie of exactly 1000 sets currentHealth back to 100, giving 100/100 of the
				// width. Other values scale over 1000, so 500 gives half of btnHealthWidth/1.5.
				if(Playerhealth.PlayerDie == 1000){
					currentHealth = 100;
					newBarWidth = (currentHealth/100)*btnHealthWidth/1.5f;
					clockBGWidth = newBarWidth;
				}else{
					currentHealth = Playerhealth.PlayerDie;
					newBarWidth = (currentHealth/1000)*btnHealthWidth/1.5f;
			}
		
		}
		
		
	}	
		}
	}
	
}
