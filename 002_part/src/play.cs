    /*
     * A GUITexture button that beeps and then either loads the "select scene" scene ("play") or
     * opens a web page ("gift"). With a mouse, enter shows the rollover, beeps and logs the saved
     * "sound" key, exit restores the normal texture, and OnMouseUp beeps again and acts. With
     * touch, Update beeps when a touch begins over the button and acts when it ends there, with no
     * rollover change.
     */
    using UnityEngine;
  [System.Serializable]
public class play : MonoBehaviour 
   {
        
        public   string buttonName;
        
        
        
        
        public   Texture2D normalTexture;
        public   Texture2D rollOverTexture;
        
        public   GUITexture gui_texture;
        
        public   AudioClip beep;

	[System.NonSerialized]
        public   static bool is_sound_on=true;

        [System.NonSerialized]
        public   static bool is_music_on=true;
	
	//......................................
	//......................................
	
	
	//........
	     [System.NonSerialized]
	        public   static float waittimer= 0f;
	
	
		
	
        public  void OnMouseEnter() 
        {
                this.gui_texture.texture=this.rollOverTexture;
                // The hover beep is skipped during a touch, leaving the touch beep to Update's
                // Began branch.
                if(PlayerPrefs.GetInt("sound")==1 && Input.touchCount == 0)
                        this.GetComponent<AudioSource>().PlayOneShot(this.beep);
                Debug.Log("PlayerPrefs.GetInt(sound)=  "+PlayerPrefs.GetInt("sound"));
        }
       
        //####################################################################################
        //####################################################################################
        public  void OnMouseExit() {this.gui_texture.texture=this.normalTexture;}
        
        
       public   void OnMouseUp()
        {
                
                // a touch beeps and opens in Update; its simulated mouse-up must not do it again
                if(Input.touchCount > 0) return;
		// The release beep depends only on the saved sound key, so a mouse click beeps twice: once
		// on hover and once here.
		if(PlayerPrefs.GetInt("sound")==1)
		this.GetComponent<AudioSource>().PlayOneShot(this.beep);
		
                // The name checks are independent. Any other buttonName only beeps on release.
                if(buttonName == "play")
			Application.LoadLevel("select scene");
		if(buttonName == "gift")
			Application.OpenURL("http://ad.leadboltads.net/show_app_wall?section_id=YOUR_PLAY_GIFT_SECTION_ID");
			
			
        }
	 
        //####################################################################################
        //####################################################################################
         public   void Start()
        {
		
        }
	 
	 
        //####################################################################################
        //####################################################################################
         public   void Update()
        {
		if(Input.touchCount > 0)
		{
			for (int i = 0, endi = Input.touches.Length; i < endi; i++) 
			{
				var touch = Input.touches[i];
				
				// Touches beep only when they begin over the button, and the texture is never
				// changed here.
				if(touch.phase == TouchPhase.Began)
				{
					if(this.gui_texture.HitTest(touch.position))
						if(PlayerPrefs.GetInt("sound")==1)
							this.GetComponent<AudioSource>().PlayOneShot(this.beep);
						
				}
				else if(touch.phase == TouchPhase.Ended)
				{
					// The action fires only when the touch lifts over the button, whether or not
					// it began there.
					if(this.gui_texture.HitTest(touch.position))
					{
                if(buttonName == "play")
			Application.LoadLevel("select scene");
		if(buttonName == "gift")
			Application.OpenURL("http://ad.leadboltads.net/show_app_wall?section_id=YOUR_PLAY_GIFT_SECTION_ID");
						
					}
				}
			}
		}
		
	
        }
        //####################################################################################
        //####################################################################################
}
