/*
 * Draws an earlier layout of the info screen with Unity's immediate-mode GUI, sizing controls by
 * dividing Screen.width and Screen.height. It shows header and footer textures, a title and a
 * fixed label, three labelled store buttons with icons when JSelectMenu.IosOrAndroid is 1, a
 * credits box, and a back button that reloads scene 0. When
 * JSelectMenu.AllLevelUnLockAndMoneyButton is 1, it adds two buttons that call ResetFile on FILES
 * or on FILES_DATA and then reload scene 0.
 */
using UnityEngine; 

public class JSelectInfoBackOld : MonoBehaviour 
{
	public Texture MenuTexture;
	public Texture MenuTexturePrint;
    public Texture MenuTextureDown;
    
    public GUISkin GuiSkin1;
    public GUISkin GuiSkin2;
    
    public Texture icon1;
    public Texture icon2;
    public Texture icon3;
    public Font myFont1;
    public Font myFontNormal;
    
	public void OnGUI ()     
	{
        // Only two skins here: GuiSkin1 below 500 pixels of width, GuiSkin2 otherwise.
        if( Screen.width < 500){GUI.skin = GuiSkin1;}else{GUI.skin = GuiSkin2;}
        // The header texture starts 4 pixels above the top edge and is one eighth of the height
        // tall.
        GUI.Label(new Rect(0,-4,Screen.width,Screen.height / 8),MenuTexture);
    
        GUI.Label(new Rect(5,   1,   Screen.width / 5, Screen.height / 12), "Info");
        GUI.Label(new Rect(Screen.width / 1.55f,           1, Screen.width / 1.4f,   Screen.height / 12), "DRAROVO GAMES");
        // The footer texture starts one 9.7th of the height above the bottom and is drawn 1.25
        // times the screen width wide, so it runs past the right edge.
        GUI.Label(new Rect(0,  Screen.height - Screen.height/9.7f,   Screen.width + Screen.width / 4,  Screen.height),MenuTextureDown);

        
        
        // Each row pairs an icon label at the left edge with a button to its right. Button rows
        // start at 1/8, 1/3.5 and 1/2.2 of the height, which on a 600-high screen is 75, about 171
        // and about 273 pixels.
        if(JSelectMenu.IosOrAndroid == 1)
        {
            GUI.Label(new Rect(Screen.width / 95,  Screen.height / 11,   Screen.width / 4.5f,  Screen.height / 6),icon1);
            if(GUI.Button(new Rect(Screen.width / 7.5f, Screen.height/8, Screen.width/3, Screen.height/12.5f),          "4x4 iMania"   )){Application.OpenURL("http://store.example/ios/4x4-imania");}
            GUI.Label(new Rect(Screen.width / 95,  Screen.height / 4,   Screen.width / 4.5f,  Screen.height / 6),icon2);
            if( GUI.Button(new Rect(Screen.width / 7.5f, Screen.height/3.5f, Screen.width/3, Screen.height/12.5f),     "Metal Detector"   )){Application.OpenURL("http://store.example/ios/metal-detector");}
            GUI.Label(new Rect(Screen.width / 95,  Screen.height / 2.4f,   Screen.width / 4.5f, Screen.height / 6),icon3);
            if( GUI.Button(new Rect(Screen.width / 7.5f, Screen.height/2.2f, Screen.width/3, Screen.height/12.5f),     "TopFighter"   )){Application.OpenURL("http://store.example/ios/top-fighter");}
        }

        
        GUI.Box     (new Rect(Screen.width / 10, Screen.height / 1.6f, Screen.width / 1.25f,  Screen.height / 3.8f),     "Credits :" +
                                                                                                                     "\nDeveloper & Script : Alex Morgan " +
                                                                                                                     "\n3D Graphics      : Alex Morgan " +
                                                                                                                     "\nSound              : Alex Morgan"  );
        
        // Both reset buttons load scene 0 right after their ResetFile call, so the menu reloads
        // once the reset has run.
        if(JSelectMenu.AllLevelUnLockAndMoneyButton == 1)
        {
            if(GUI.Button(new Rect(Screen.width / 1.3f,   Screen.height / 1.06f, Screen.width / 5, Screen.height / 20), "Reset RECOR"))
            {
                FILES.ResetFile();
                Application.LoadLevel(0);
            }
            if(GUI.Button(new Rect(Screen.width / 2,   Screen.height / 1.06f, Screen.width / 5, Screen.height / 20), "Reset BUY"))
            {
                FILES_DATA.ResetFile();
                Application.LoadLevel(0);
            }
        }                
        
        // Back plays the attached AudioSource at pitch 1 and loads scene 0.
        if(GUI.Button(new Rect(5,   Screen.height / 1.06f, Screen.width / 10, Screen.height / 20), "Back"))
		{
            audio.Play();
			audio.pitch = 1;
			Application.LoadLevel(0);        
		}
        
    }  //GUI ENd 
          
	public void Start () 
	{
        // Keeps the AudioSource silent until Back is pressed.
        audio.Stop();
	}
	
    public void Update(){}  //END Update
} //END Class
