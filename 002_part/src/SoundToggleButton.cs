    /*
     * Keeps a sound on/off flag, a GUITexture icon and the saved "sound" key (1 on, 0 off) in step
     * with each other. Start writes the default value 1 on first install and then loads the saved
     * value into the static flag. Update repaints the icon every frame and toggles on touch
     * release, while OnMouseUp toggles on mouse click. The "sound" key written here is the same
     * one every button script in this program reads before playing its beep, so this toggle
     * silences all of them.
     */
    using UnityEngine;
  [System.Serializable]
public class SoundToggleButton : MonoBehaviour 
   {
        public   string buttonName;
        
        public   Texture2D SoundOn;
        public   Texture2D SoundOff;
        
        public   GUITexture gui_texture;
        
        public   AudioClip beep;

        /// <summary>
        /// Because this is static, all instances share one value across scenes. Start reloads it
        /// from the saved key.
        /// </summary>
        [System.NonSerialized]
        public   static bool is_sound_on=true;
	
	//........
	
	     [System.NonSerialized]
	        public   static float waittimer= 0f;
	
	
		
		
        
       
        //####################################################################################
        //####################################################################################
        public  void OnMouseEnter() 
        {
                // The beep is checked against the saved key before any toggle, so hovering while
                // sound is off stays silent.
                if(PlayerPrefs.GetInt("sound")==1 && Input.touchCount == 0)
                        this.GetComponent<AudioSource>().PlayOneShot(this.beep);
        }
       
        //####################################################################################
        //####################################################################################
        public  void OnMouseExit()
        {
        }
        //####################################################################################
        //####################################################################################
	 public   void OnMouseUp()
        {
                // a touch toggles in Update; its simulated mouse-up must not toggle back
                if(Input.touchCount > 0) return;
                // Flipping off saves 0, so the next beep check anywhere fails. Flipping on saves
                // 1, and beeps play again from the next press.
                if(SoundToggleButton.is_sound_on==true)
		{
			SoundToggleButton.is_sound_on=false;
			this.gui_texture.texture=this.SoundOff;
                        PlayerPrefs.SetInt("sound",0);
		}
		else
		{
			SoundToggleButton.is_sound_on=true;
			this.gui_texture.texture=this.SoundOn;
                        PlayerPrefs.SetInt("sound",1);
		}
                                
                // The buttonName actions run after the toggle, and each check is independent.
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
                //          (sound)                  |                      |               |
                //                                |
                //                                |
                //          0 -> false            1 --> true
		if(PlayerPrefs.GetInt("is_first_time_game_install_sound")==0)
                            {
                                // A missing marker reads as 0, so the first launch saves sound as
                                // on and sets the marker. Later launches keep whatever value was
                                // saved.
                                PlayerPrefs.SetInt("sound",1);
                                PlayerPrefs.SetInt("is_first_time_game_install_sound",1);
                            }
		
                                // Only a stored 0 means off. Any other value turns the flag on.
                                if(PlayerPrefs.GetInt("sound")==0)
                                {
                                        SoundToggleButton.is_sound_on=false;
                                        this.gui_texture.texture=this.SoundOff;
                                }
                                else
                                {
                                        SoundToggleButton.is_sound_on=true;
                                        this.gui_texture.texture=this.SoundOn;
                                }
        }
	 
	 
        //####################################################################################
        //####################################################################################
         public   void Update()
        {
		// Repainting every frame keeps this icon in step with the shared flag, whichever path
		// changed it.
		if(SoundToggleButton.is_sound_on==true)
                                        this.gui_texture.texture=this.SoundOn;
                                else
                                        this.gui_texture.texture=this.SoundOff;
		 if(Input.touchCount > 0)
		{
			// In the Began branch, the beep reads the saved key while the toggle has not yet
			// happened. A tap that turns sound on is therefore silent, and a tap that turns it off
			// still beeps.
			for (int i = 0, endi = Input.touches.Length; i < endi; i++) 
			{
				var touch = Input.touches[i];
				
				if(touch.phase == TouchPhase.Began)
				{
					if(this.gui_texture.HitTest(touch.position))
						if(PlayerPrefs.GetInt("sound")==1)
                        		this.GetComponent<AudioSource>().PlayOneShot(this.beep);
						
				}
				else if(touch.phase == TouchPhase.Ended)
				{
					// The toggle fires only when a touch ends over the button.
					if(this.gui_texture.HitTest(touch.position))
					{
						if(SoundToggleButton.is_sound_on==true)
						{
							SoundToggleButton.is_sound_on=false;
							this.gui_texture.texture=this.SoundOff;
							PlayerPrefs.SetInt("sound",0);
						}
						else
						{
							SoundToggleButton.is_sound_on=true;
							this.gui_texture.texture=this.SoundOn;
							PlayerPrefs.SetInt("sound",1);
						}
                                		
						 
					}
				}
			}
		}
		
	
        }
        //####################################################################################
        //####################################################################################
}
