/*
 * Draws an information screen each frame with Unity's immediate-mode GUI. It shows a header
 * texture, a box of thank-you text, a footer texture and a back button. The back button plays this
 * object's audio source and loads scene index 0. Every rectangle is a fraction of the screen size,
 * so the layout scales with resolution, and the skin is chosen by screen width.
 */
using System;
using UnityEngine;

[Serializable]
public class JSelectComingSoon : MonoBehaviour
{
   public Texture ButtonBackTexture;

   public Texture MenuTexture;

   public Texture MenuTexturePrint;

   public Texture MenuTextureDown;

   public GUISkin GuiSkin1;

   public GUISkin GuiSkin2;

   public Font myFont1;

   public Font myFontNormal;

   virtual public void OnGUI()
    {
        // Screens narrower than 500 pixels get the first skin; 500 and wider get the second.
        if(Screen.width < 500)
        GUI.skin = GuiSkin1;
        else
        GUI.skin = GuiSkin2;

        GUI.Label(new Rect(0,-4 ,Screen.width, Screen.height / 8), MenuTexture);




        GUI.Label(new Rect(Screen.width / 1.55f, 0 + 1 , Screen.width / 1.4f, Screen.height / 12), "SAMPLE STUDIO");

        GUI.color = Color.white;
        GUI.Box(new Rect(Screen.width / 10 , Screen.height / 4.5f, Screen.width / 1.228f, Screen.height / 2.6f), string.Empty);

        // Each black line sits slightly lower than its yellow copy drawn next (for example
        // height/2.97 against height/2.99). The yellow text lands on top with a thin black shadow,
        // and the green line below works the same way.
        GUI.color = Color.black;
            GUI.Label(new Rect(Screen.width / 4.5f, Screen.height / 3.48f, Screen.width/1.5f, Screen.height/1.2f), "Thank you for your support ! ! !");
            GUI.Label(new Rect(Screen.width / 5.5f, Screen.height / 2.97f, Screen.width/1.5f, Screen.height/1.2f), "Fully Developed by Jane Doe");
            GUI.Label(new Rect(Screen.width / 3.9f, Screen.height / 2.59f, Screen.width/1.5f, Screen.height/1.2f), "If you like this Game please");

        GUI.color = Color.yellow;
            GUI.Label(new Rect(Screen.width / 4.5f, Screen.height / 3.5f, Screen.width/1.5f, Screen.height/1.2f), "Thank you for your support ! ! !");
            GUI.Label(new Rect(Screen.width / 5.5f, Screen.height / 2.99f, Screen.width/1.5f, Screen.height/1.2f), "Fully Developed by Jane Doe");
            GUI.Label(new Rect(Screen.width / 3.9f, Screen.height / 2.61f, Screen.width/1.5f, Screen.height/1.2f), "If you like this Game please ");

        GUI.color = Color.black;
            GUI.Label(new Rect(Screen.width / 3.5f, Screen.height / 2.28f, Screen.width/1.5f, Screen.height/1.2f), "Rate it for more updates !");

        GUI.color = Color.green;
            GUI.Label(new Rect(Screen.width / 3.5f, Screen.height / 2.30f, Screen.width/1.5f, Screen.height/1.2f), "Rate it for more updates !");






        // Colour goes back to white so the footer texture and back button are not tinted.
        GUI.color = Color.white;
           

        GUI.Label(new Rect(0, Screen.height / 1.09f , Screen.width / 1, Screen.height), MenuTextureDown);

        
        if (GUI.Button(new Rect(5,Screen.height / 1.15f , Screen.width / 5 , Screen.height / 5), ButtonBackTexture))
        {
            audio.Play();

            Application.LoadLevel(0);
        }
       

    }

	virtual public void Update() {}
	virtual public void Main() {}
}
