    /*
     * Keeps a music on/off flag, a GUITexture icon and the saved "music" key (1 on, 0 off) in step
     * with each other. Start writes the default value 1 on first install and then loads the saved
     * value into the static flag. From then on, Update repaints the icon from the flag every frame
     * and handles touches, while OnMouseUp handles mouse clicks. Both input paths flip the same
     * flag, icon and key. The beep plays only when the saved "sound" key is 1.
     */
    using UnityEngine;
  [System.Serializable]
public class MusicToggleButton : MonoBehaviour 
   {
        public   string buttonName;
        
        public   Texture2D MusicOn;
        public   Texture2D MusicOff;
        
        public   GUITexture gui_texture;
        
        public   AudioClip beep;

        /// <summary>
        /// Because this is static, every instance of this button reads and flips one shared value,
        /// and the value outlives a scene load. Start overwrites it from the saved key.
        /// </summary>
        [System.NonSerialized]
        public   static bool is_music_on=true;
	
	//........
	
	     [System.NonSerialized]
	        public   static float waittimer= 0f;
	
		
	
        
       
        //####################################################################################
        //####################################################################################
        public  void OnMouseEnter() 
        {
                // The hover beep is skipped while any touch is active, so on touch screens the
                // beep comes only from the Began branch in Update.
                if(PlayerPrefs.GetInt("sound")==1 && Input.touchCount == 0)
                        this.GetComponent<AudioSource>().PlayOneShot(this.beep);
        }
        public  void OnMouseExit()
        {
        }
        //####################################################################################
        //####################################################################################
	 public   void OnMouseUp()
        {
                // a touch toggles in Update; its simulated mouse-up must not toggle back
                if(Input.touchCount > 0) return;
                // A toggle flips the flag, swaps the icon and saves the key. For example, a flag
                // of true becomes false, the icon becomes MusicOff and "music" is saved as 0.
                if(MusicToggleButton.is_music_on==true)
		{
			MusicToggleButton.is_music_on=false;
			this.gui_texture.texture=this.MusicOff;
                        PlayerPrefs.SetInt("music",0);
		}
		else
		{
			MusicToggleButton.is_music_on=true;
			this.gui_texture.texture=this.MusicOn;
                        PlayerPrefs.SetInt("music",1);
		}
                                
                // These checks run after the toggle and are independent of each other. A
                // buttonName that matches neither only toggles.
                if(buttonName == "play")
			Application.LoadLevel("select_scene");
		if(buttonName == "gift")
			Application.OpenURL("http://ad.leadboltads.net/show_app_wall?section_id=YOUR_GIFT_SECTION_ID");
        }
	 //####################################################################################
        //####################################################################################
         public   void Start()
        {
                //                                ___________________________________
                //          (music)                  |                      |               |
                //                                |
                //                                |
                //          0 -> false            1 --> true
		if(PlayerPrefs.GetInt("is_first_time_game_install_music")==0)
                            {
                                // PlayerPrefs.GetInt returns 0 for a key that was never set, so a
                                // zero marker means first run. Music defaults to on, and setting
                                // the marker keeps later launches from resetting the player's
                                // choice.
                                PlayerPrefs.SetInt("music",1);
                                PlayerPrefs.SetInt("is_first_time_game_install_music",1);
                            }
		
                                // Only an exact 0 reads as off. Any other stored value counts as
                                // on.
                                if(PlayerPrefs.GetInt("music")==0)
                                {
                                        MusicToggleButton.is_music_on=false;
                                        this.gui_texture.texture=this.MusicOff;
                                }
                                else
                                {
                                        MusicToggleButton.is_music_on=true;
                                        this.gui_texture.texture=this.MusicOn;
                                }
        }
	 
	 
        //####################################################################################
        //####################################################################################
         public   void Update()
        {
		// Repainting every frame keeps the icon correct even when another instance or OnMouseUp
		// changed the shared flag.
		if(MusicToggleButton.is_music_on==true)
                                        this.gui_texture.texture=this.MusicOn;
                                else
                                        this.gui_texture.texture=this.MusicOff;
		 if(Input.touchCount > 0)
		{
			// Each touch is checked on its own. A Began over the button beeps, and an Ended over
			// the button toggles. So a finger that lands elsewhere and lifts on the button still
			// toggles, while one that lands on it and lifts outside does not.
			for (int i = 0, endi = Input.touches.Length; i < endi; i++) 
			{
				var touch = Input.touches[i];
				
				if(touch.phase == TouchPhase.Began)
				{
					// HitTest compares the touch's screen position with the GUITexture's screen
					// rectangle.
					if(this.gui_texture.HitTest(touch.position))
						if(PlayerPrefs.GetInt("sound")==1)
                        		this.GetComponent<AudioSource>().PlayOneShot(this.beep);
						
				}
				else if(touch.phase == TouchPhase.Ended)
				{
					// The toggle here mirrors OnMouseUp: it flips the flag, swaps the icon and
					// saves "music".
					if(this.gui_texture.HitTest(touch.position))
					{
						if(MusicToggleButton.is_music_on==true)
						{
							MusicToggleButton.is_music_on=false;
							this.gui_texture.texture=this.MusicOff;
							 PlayerPrefs.SetInt("music",0);
						}
						else
						{
							MusicToggleButton.is_music_on=true;
							 this.gui_texture.texture=this.MusicOn;
                        PlayerPrefs.SetInt("music",1);
						}
                                		
						 
					}
				}
			}
		}
		
	
        }
        //####################################################################################
        //####################################################################################
}
