/*
 * Draws an info screen with Unity's immediate-mode GUI. It shows a full-width header and footer, a
 * title, a green panel of store-link icon buttons chosen by JSelectMenu.IosOrAndroid, a credits
 * box and a back button that reloads scene 0. All layout is computed on each OnGUI call as
 * fractions of Screen.width and Screen.height, and the skin is switched by screen width between
 * groups of controls. OnGUI also advances a horizontal drift value fed from
 * JSelectCountry.GuiHowFastMoveLR and a countdown that Start seeds.
 */
using UnityEngine; 

public class JSelectInfoBack : MonoBehaviour 
{
	public Texture MenuTexture;
    public Texture MenuTexturePrint;
    public Texture MenuTextureDown;
    public Texture ButtonBackTexture;
    
    public GUISkin GuiSkinMparaRun;
    public GUISkin GuiSkinLabel;
    
    public GUISkin GuiSkin1;
    public GUISkin GuiSkin2;
    public GUISkin GuiSkin3;
    public GUISkin GuiSkin4;
    
        
    public GUISkin GuiSkin1Diafano;
    public GUISkin GuiSkin2Diafano;
    public GUISkin GuiSkin3Diafano;
    public GUISkin GuiSkin4Diafano;
    
    public Texture icon1;
    public Texture icon2;
    public Texture icon3;
    public Font myFont1;
    public Font myFontNormal;
    
    public float GuiMoveLR;
    public float GuiMoveLRmioneteSiga;
    public float apomakrinonte;
    
	public void OnGUI ()     
	{
        GUI.skin = GuiSkinLabel;
                        
        // Rect(0, 0, full width, 10% of height) is a header strip; the next label is a footer band
        // at 7/8 of the height, one eighth tall, sitting under the back button.
        GUI.Label(new Rect(Screen.width * 1 * 0, Screen.height * 0.10f * 0, Screen.width * 1, Screen.height * 0.100f), string.Empty);
        GUI.Label(new Rect(Screen.width * 1 * 0, Screen.height * 0.125f * 7, Screen.width * 1, Screen.height * 0.125f), string.Empty);
        
        // Skin follows screen width: below 500 pixels GuiSkin1, below 1200 GuiSkin2, otherwise
        // GuiSkin3, so a 1024-wide screen uses GuiSkin2. The same three-way pick recurs before the
        // credits box.
        if(Screen.width < 500){GUI.skin = GuiSkin1;}else if(Screen.width < 1200){GUI.skin = GuiSkin2;}else{GUI.skin = GuiSkin3;}
        GUI.Label(new Rect(Screen.width * 0.1f * 0,   Screen.height * 0.1f * 0, Screen.width * 0.1f, Screen.height * 0.1f), "Info");
        GUI.skin = GuiSkinMparaRun;
        
        // The green tint applies only to the backdrop panel spanning the full width from 10% to
        // 50% of the height; resetting to white keeps it off every later control.
        GUI.backgroundColor = Color.green;
        GUI.Label(new Rect(Screen.width * 0.1f * 0,   Screen.height * 0.1f * 1, Screen.width * 0.1f * 10, Screen.height * 0.1f * 4), string.Empty);
        GUI.backgroundColor = Color.white;
        
        // A nonzero JSelectCountry.GuiHowFastMoveLR is copied in; otherwise the stored speed is
        // divided by 1.1 on each call, so 10 becomes about 9.09 and then 8.26, easing toward zero.
        // OnGUI runs for several GUI events per frame, so this decay happens per event rather than
        // per frame.
        if(JSelectCountry.GuiHowFastMoveLR != 0){GuiMoveLRmioneteSiga = JSelectCountry.GuiHowFastMoveLR;}else if(GuiMoveLRmioneteSiga   <= 0){GuiMoveLRmioneteSiga /= 1.1f;}else if(GuiMoveLRmioneteSiga    >= 0){GuiMoveLRmioneteSiga /= 1.1f;}
        // The speed moves GuiMoveLR right until it reaches Screen.width - 200 and left until it
        // reaches -50. At or past a limit the step is skipped, so it can pass a limit by at most
        // one step.
        if(GuiMoveLRmioneteSiga > 0){if(GuiMoveLR >= Screen.width - 200){}else{GuiMoveLR += GuiMoveLRmioneteSiga;}}
        if(GuiMoveLRmioneteSiga < 0){if(GuiMoveLR <= -50){}else{GuiMoveLR += GuiMoveLRmioneteSiga;}}
        
        
        // The see-through skin variants are used for the icon buttons drawn over the green panel.
        if(Screen.width < 500){GUI.skin = GuiSkin1Diafano;}else if(Screen.width < 1200){GUI.skin = GuiSkin2Diafano;}else{GUI.skin = GuiSkin3Diafano;}
        
        
        // Value 1 shows three icon buttons and value 2 shows two. Each button is 20% of the width
        // by 30% of the height, placed side by side from the left edge at 10% of the height, and
        // opens a store page when clicked.
        if(JSelectMenu.IosOrAndroid == 1)
        {
            // Start sets this to 14; it falls by 2.8 per second of Time.deltaTime while above 8
            // and stops once it is at or below 8.
            if(apomakrinonte > 8){apomakrinonte -= Time.deltaTime * 2.8f;}
            if(GUI.Button(new Rect(Screen.width * 0.1f * 0,   Screen.height * 0.1f * 1, Screen.width * 0.1f * 2, Screen.height * 0.1f * 3), icon1)){Application.OpenURL("http://store.example/ios/4x4-imania");}
            if(GUI.Button(new Rect(Screen.width * 0.1f * 2,   Screen.height * 0.1f * 1, Screen.width * 0.1f * 2, Screen.height * 0.1f * 3), icon2)){Application.OpenURL("https://store.example/ios/offroad-monster-truck-lite");}
            if(GUI.Button(new Rect(Screen.width * 0.1f * 4,   Screen.height * 0.1f * 1, Screen.width * 0.1f * 2, Screen.height * 0.1f * 3), icon3)){Application.OpenURL("https://store.example/ios/offroad-monster-2-lite");}
        }
        if(JSelectMenu.IosOrAndroid == 2)
        {
            if(apomakrinonte > 8){apomakrinonte -= Time.deltaTime * 2.8f;}
            if(GUI.Button(new Rect(Screen.width * 0.1f * 0,   Screen.height * 0.1f * 1, Screen.width * 0.1f * 2, Screen.height * 0.1f * 3), icon2)) {Application.OpenURL("https://store.example/android/admob-unity");}
            if(GUI.Button(new Rect(Screen.width * 0.1f * 2,   Screen.height * 0.1f * 1, Screen.width * 0.1f * 2, Screen.height * 0.1f * 3), icon3)) {Application.OpenURL("https://store.example/android/offroad-monster-2-lite");}
        }
        
        
        
        
        

        if(Screen.width < 500){GUI.skin = GuiSkin1;}else if(Screen.width < 1200){GUI.skin = GuiSkin2;}else{GUI.skin = GuiSkin3;}
     
        // Yellow text for the credits box, which covers the full width from half the height down
        // to 7/8; it is reset to white afterwards.
        GUI.contentColor = Color.yellow;
        GUI.Box     (new Rect(Screen.width * 0.2f * 0,      Screen.height * 0.125f * 4,           Screen.width * 1,          Screen.height * 0.125f * 3),     "\n Credits :" +
                                                                                                                     "\nDeveloper & Script : Alex Morgan " +
                                                                                                                     "\n3D Graphics      : Alex Morgan " +
                                                                                                                     "\nSound              : Alex Morgan"  );
        GUI.contentColor = Color.white;
        
        // The back button fills the left fifth of the footer band. Sound starts at pitch 1 before
        // scene 0 is loaded.
        if(GUI.Button(new Rect(Screen.width * 0.2f * 0,   Screen.height * 0.125f * 7, Screen.width * 0.2f, Screen.height * 0.125f), ButtonBackTexture))
		{
            audio.Play();
			audio.pitch = 1;
			Application.LoadLevel(0);        
		}
    }  //GUI ENd 
          
	public void Start () 
	{
		// Seed the countdown that OnGUI decrements, and silence the attached AudioSource until the
		// back button plays it.
		apomakrinonte = 14;
        audio.Stop();
	}
	
    public void Update(){}  //END Update
    
} //END Class
