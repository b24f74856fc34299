/*
 * Draws a health bar from the hp of a DamageManager on the same object. A background texture sits
 * at a fixed spot, and the foreground's width scales with hp. Start finds that component and sizes
 * the bar from the screen size captured when the component was created. OnGUI recomputes the width
 * on every GUI pass and draws only while the static showoff flag is true.
 */
using UnityEngine;

public class healthbars1 : MonoBehaviour {
	
	GUISkin guiSkin;
	public Texture clockBG;
	public Texture clockFG;
	
	
	public static bool showoff=true;
	
	void Start()
	{
		
		Damage=this.gameObject.GetComponent<DamageManager>();
		Debug.Log(currentHealth);
		currentHealth=100;
		

		clockFGMaxWidth =clockFG.width;
	
		btnHealthWidth = SW*0.885f;
		btnHealthHeight = SH*0.1f;
		btnHealthX =SH*0.595f;
		btnHealthY = SH*0.095f;
		showoff=true;
	}
	
	void Update()
	{
		
		
	}
	float btnHealthX ;
	float btnHealthY ;
	float btnHealthWidth ;
	float btnHealthHeight ;
	
	
	public DamageManager Damage;
	
	float SW=Screen.width;
	float SH=Screen.height;

	float newBarWidth;
	float clockBGWidth;
	float currentHealth;
	float clockFGMaxWidth;


	void OnGUI()
	{
		
		GUI.skin = guiSkin;
		// When hp is outside 0 to 1000, nothing is drawn. When hp is 0, the bar is drawn with the
		// width left over from the last positive hp.
		if(Damage.hp <=1000 && Damage.hp>=0 )
		{
			clockBGWidth = Screen.width*0.292f/10;
			
			if(Damage.hp > 0){
				
				// An hp of 1000 sets currentHealth back to 100, so the width is btnHealthWidth/1.5.
				// An hp of 250 gives 0.25 of that.
				if(Damage.hp == 1000){
					currentHealth = 100;
					newBarWidth = (currentHealth/100)*btnHealthWidth/1.5f;
					clockBGWidth = newBarWidth;
				}else{
					currentHealth = Damage.hp;
					newBarWidth = (currentHealth/1000)*btnHealthWidth/1.5f;
				}
		
			}
		
			if(showoff==true){
				GUI.DrawTexture(new Rect( btnHealthX, btnHealthY, Screen.width*0.05f, btnHealthHeight ),clockBG);
				GUI.DrawTexture(new Rect( SW * 0.403f,SH*0.011f+SH*0.11f*1.05f , newBarWidth, btnHealthHeight-btnHealthHeight*1.31f  ), clockFG);
		}
		
	}	
	}
	
}
