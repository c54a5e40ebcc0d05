    /*
     * Drives a 3D main menu. Each frame it casts a ray from the pointer and acts on the tag of the
     * collider it hits: "play", "more", "credit", "music", "sound" or "gift". A press swaps
     * textures and beeps, and a release performs the action. Start resets the play button's depth
     * and loads the "music" and "sound" keys into static flags. Update then slows time, moves the
     * buttons, bobs the play button while crdit's flag is false, handles the pointer, and finally
     * repaints the music and sound icons from the flags. In each texture array, index 0 is on or
     * normal and index 1 is off or pressed.
     */
    using UnityEngine;
  [System.Serializable]
 public class all_buttns_of_mainmenu : MonoBehaviour
{
   
    //####################################################################################
    public   Texture2D[] play_texture;//true then on false then off
    
   
    public   Renderer play_renderer;
 
    /// <summary>
    /// This is the phase of the play-button bob, counted in scaled seconds from 0 up to just past
    /// 0.1 and then reset.
    /// </summary>
    [System.NonSerialized]
        public   static float waittimer= 0f;
	
        
        //####################################################################################
        public   Texture2D[] more_texture;//true then on false then off
        
       
        public   Renderer more_renderer;
     
        private    bool is_go_back=true;
	
        
        //####################################################################################
        public   Texture2D[] credit_texture;//true then on false then off
        
       
        public   Renderer credit_renderer;
       
        
       

 /// <summary>
 /// This flag is separate from MusicToggleButton's flag, but both are loaded from and saved to the
 /// same "music" key.
 /// </summary>
 [System.NonSerialized]
        public   static bool is_music_on=true;
        

        //####################################################################################
        public   Texture2D[] music_texture;//true then on false then off
        
       
        public   Renderer music_renderer;
        
        
       /// <summary>
       /// While this is true, automove_btns slides buttons in 0.1-unit steps toward fixed
       /// positions. When false, it snaps them there at once.
       /// </summary>
       [System.NonSerialized]
        public   static bool is_first_time_move_btns=true;
        
        //####################################################################################
        [System.NonSerialized]
        public   static bool is_sound_on=true;
      
       
    //__________________________________________________________________
        public   Texture2D[] sound_texture;//true then on false then off
        
       
        public   Renderer sound_renderer;
        
         

        //####################################################################################
        public   Texture2D[] gift_texture;
       
        public   Renderer gift_renderer;
     

        //####################################################################################
        public   AudioClip beep;
	
		
	//####################################################################################
		
		
        public  void Start() 
        {
		
		// This writes 0 to the "first_time_activity_start" key each time this menu starts.
		PlayerPrefs.SetInt("first_time_activity_start",0);
		
            // Resetting the bob phase makes each menu start begin with the downward half.
            this.is_go_back=true;
            all_buttns_of_mainmenu.waittimer=0;
		// Vector3 is a struct, so the position is copied, changed and then assigned back.
		// Assigning t.z alone would not move the object.
		var t = GameObject.Find("play").transform.position;
		t.z=-54.251698f;
		GameObject.Find("play").transform.position=t;
		
                                 //__________________________________________________
                                //                                ___________________________________
                                //          (music)                  |                      |               |
                                //                                |
                                //                                |
                                //          0 -> false            1 --> true
		if(PlayerPrefs.GetInt("is_first_time_game_install_music")==0)
                            {
                                // A missing marker reads as 0, so only the first run saves music
                                // as on.
                                PlayerPrefs.SetInt("music",1);
                                PlayerPrefs.SetInt("is_first_time_game_install_music",1);
                            }
		
                                // A stored 0 selects the off texture at index 1. Anything else
                                // selects index 0.
                                if(PlayerPrefs.GetInt("music")==0)
                                {
                                        all_buttns_of_mainmenu.is_music_on=false;
                                        this.music_renderer.material.mainTexture = this.music_texture[1];
                                }
                                else
                                {
                                        all_buttns_of_mainmenu.is_music_on=true;
                                        this.music_renderer.material.mainTexture = this.music_texture[0];
                                }
               //__________________________________________________
                                //                                ___________________________________
                                //          (sound)                  |                      |               |
                                //                                |
                                //                                |
                                //          0 -> false            1 --> true
       
		if(PlayerPrefs.GetInt("is_first_time_game_install_sound")==0)
                            {
                                // The same first-run default applies to the "sound" key.
                                PlayerPrefs.SetInt("sound",1);
                                PlayerPrefs.SetInt("is_first_time_game_install_sound",1);
                            }
		
                                // A stored 0 means off, texture index 1.
                                if(PlayerPrefs.GetInt("sound")==0)
                                {
                                        all_buttns_of_mainmenu.is_sound_on=false;
                                        this.sound_renderer.material.mainTexture = this.sound_texture[1];
                                }
                                else
                                {
                                        all_buttns_of_mainmenu.is_sound_on=true;
                                        this.sound_renderer.material.mainTexture = this.sound_texture[0];
                                }

        }
        
        
        //####################################################################################
        
        
        
        public  void Update()
        {
		// Setting timeScale to 0.2 makes Time.deltaTime one fifth of the real frame time. The 0.1
		// bob cycle below therefore takes about 0.5 real seconds.
		Time.timeScale=0.2f;
		// The buttons move before input is read, so the ray sees this frame's positions.
		this.automove_btns();
		
		 //__________________________________________________
                  if(crdit.is_credit_model_show==false)
                  {
                       // The bob pauses while the credits are showing, and resumes from the same
                       // phase afterwards.
                       all_buttns_of_mainmenu.waittimer+=Time.deltaTime;
                                // __________________________________________________
                                //below up down the button play

                                if(all_buttns_of_mainmenu.waittimer<=0.0505f)
                                {
                                        if(!(GameObject.Find("play").transform.position.z<=-54.70173f))
                                        {
                                                var _z1=GameObject.Find("play").transform.position.z-0.01f;
                                                var t = GameObject.Find("play").transform.position;
                                                t.z=  _z1;
                                                GameObject.Find("play").transform.position=t;
                                        }
                                }
                                 // In the second half the play button climbs 0.01 units per frame,
                                 // stopping at -54.00168.
                                 if((all_buttns_of_mainmenu.waittimer>0.0505f) && (all_buttns_of_mainmenu.waittimer<=0.1f))
                                {
                                        if(!(GameObject.Find("play").transform.position.z>=-54.00168f))
                                        {
                                                var _z1=GameObject.Find("play").transform.position.z+0.01f;
                                                var t = GameObject.Find("play").transform.position;
                                                t.z=  _z1;
                                            GameObject.Find("play").transform.position=t;
                                        }
                                }
                                 // Past 0.1 the phase resets to 0, so the bob repeats with no end.
                                 if(all_buttns_of_mainmenu.waittimer>0.1f)
                                     all_buttns_of_mainmenu.waittimer=0;
                   }
                
	

                // The ray starts at the main camera and passes through the mouse position. It must
                // exist every frame, because the press and release checks below both depend on it.
                Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
		RaycastHit hit = new RaycastHit();
		
		// When the ray hits nothing, clicks are ignored entirely. That includes the texture reset
		// at the end of the release branch.
		if (Physics.Raycast(ray.origin, ray.direction, out hit))
		{
			// GetButtonDown is true only on the frame of the press. That frame beeps if the saved
			// sound key is 1 and shows the pressed textures for more, credit and music.
			if(Input.GetButtonDown("Fire1"))
			{
				if(hit.collider.tag=="play")
					if(PlayerPrefs.GetInt("sound")==1)
                        		this.GetComponent<AudioSource>().PlayOneShot(this.beep);
				if(hit.collider.tag=="more")
				{
					this.more_renderer.material.mainTexture= this.more_texture[1];
					if(PlayerPrefs.GetInt("sound")==1)
                        			this.GetComponent<AudioSource>().PlayOneShot(this.beep);
                             	}
				if(hit.collider.tag=="credit")
				{
					if(PlayerPrefs.GetInt("sound")==1)
                        			this.GetComponent<AudioSource>().PlayOneShot(this.beep);
					this.credit_renderer.material.mainTexture= this.credit_texture[1];
				}
				if(hit.collider.tag=="music")
				{
					if(PlayerPrefs.GetInt("sound")==1)
                        			this.GetComponent<AudioSource>().PlayOneShot(this.beep);
					// The repaint at the end of Update sets the music texture again from the flag
					// in this same frame.
					this.music_renderer.material.mainTexture= this.music_texture[1];
				}
				if(hit.collider.tag=="sound")
					if(PlayerPrefs.GetInt("sound")==1)
                        		this.GetComponent<AudioSource>().PlayOneShot(this.beep);
				if(hit.collider.tag=="gift")
					if(PlayerPrefs.GetInt("sound")==1)
                        		this.GetComponent<AudioSource>().PlayOneShot(this.beep);
			}
			// A release acts on whatever collider is under the pointer at release time. So a press
			// on one button and a release on another triggers the second.
			if(Input.GetButtonUp("Fire1"))
			{
				if(hit.collider.tag=="play")
					Application.LoadLevel("select scene");
				if(hit.collider.tag=="more")
					Application.OpenURL("https://play.google.com/store/apps/developer?id=SolmeVan");
				// This is received by crdit.credit_menu_call, which sets the credits flag, moves
				// the menu away and turns the light off.
				if(hit.collider.tag=="credit")
					GameObject.Find("credits").gameObject.SendMessage("credit_menu_call");
				
                               if(hit.collider.tag=="music")
                               {	
                                  // Flipping music saves the new state to "music", using the same
                                  // scheme Start reads back.
                                  if(all_buttns_of_mainmenu.is_music_on==true)
                                  {
                                          all_buttns_of_mainmenu.is_music_on=false;
                                          this.music_renderer.material.mainTexture = this.music_texture[1];
                                          PlayerPrefs.SetInt("music",0);

                                  }
                                  else
                                  {
                                          all_buttns_of_mainmenu.is_music_on=true;
                                          this.music_renderer.material.mainTexture = this.music_texture[0];
                                          PlayerPrefs.SetInt("music",1);
                                  }
                               }


                               if(hit.collider.tag=="sound")
                               {	
                                  // This flips sound, saving 0 or 1 to "sound". That key is
                                  // checked before every beep.
                                  if(all_buttns_of_mainmenu.is_sound_on==true)
                                  {
                                          all_buttns_of_mainmenu.is_sound_on=false;
                                          this.sound_renderer.material.mainTexture = this.sound_texture[1];
                                          PlayerPrefs.SetInt("sound",0);
                                  }
                                  else
                                  {
                                          all_buttns_of_mainmenu.is_sound_on=true;
                                          this.sound_renderer.material.mainTexture = this.sound_texture[0];
                                          PlayerPrefs.SetInt("sound",1);
                                  }
                               }

				if(hit.collider.tag=="gift")//more games btn
					Application.OpenURL("https://play.google.com/store/apps/developer?id=SolmeVan");
				
				// Any release over a collider restores the normal more and credit textures. A
				// release over empty space leaves them pressed.
				this.more_renderer.material.mainTexture = this.more_texture[0];
				this.credit_renderer.material.mainTexture = this.credit_texture[0];
			}

		}
		
		
		// This repaint runs every frame, so the music and sound icons always follow the flags,
		// whichever branch ran above.
		if(all_buttns_of_mainmenu.is_music_on==true)
                        this.music_renderer.material.mainTexture = this.music_texture[0];
                else
                        this.music_renderer.material.mainTexture = this.music_texture[1];
	
		if(all_buttns_of_mainmenu.is_sound_on==true)
                        this.sound_renderer.material.mainTexture = this.sound_texture[0];
                else
                        this.sound_renderer.material.mainTexture = this.sound_texture[1];
        
	
        }
        
        
       //####################################################################################
       public  void automove_btns()
       {
               // Each frame the "more" button gains 0.1 on x until x reaches -1.018728, and
               // "music" and "sound" gain 0.1 on y until y reaches 23.19319. Because the step is
               // 0.1, a button can stop up to 0.1 past its target. For example, a y of 23.15
               // becomes 23.25 and then stops.
               if(all_buttns_of_mainmenu.is_first_time_move_btns==true)
               {
                       if(GameObject.Find("more").transform.position.x < -1.018728f)
                       {
                               var p_x = GameObject.Find("more").transform.position.x+0.1f;
                               var t_x = GameObject.Find("more").transform.position;
                               t_x.x=p_x;
                               GameObject.Find("more").transform.position=t_x;
                       }
                       
                       if(GameObject.Find("music").transform.position.y < 23.19319f)
                       {
                               var p_y = GameObject.Find("music").transform.position.y+0.1f;
                               var t_y = GameObject.Find("music").transform.position;
                               t_y.y=p_y;
                               GameObject.Find("music").transform.position=t_y;
                       }
                       //___________________________________________________
                       if(GameObject.Find("sound").transform.position.y < 23.19319f)
                       {
                               var p_y = GameObject.Find("sound").transform.position.y+0.1f;
                               var t_y = GameObject.Find("sound").transform.position;
                               t_y.y=p_y;
                               GameObject.Find("sound").transform.position=t_y;
                       }
               }
               else
               {
                       // When the flag is false, the "more", "credit", "music" and "sound" buttons
                       // are snapped to fixed coordinates. The last assignment uses p_y to set the
                       // z of "gift".
                       var p_x = -1.0187281f;
                       var t_x = GameObject.Find("more").transform.position;
                       t_x.x=p_x;
                       GameObject.Find("more").transform.position=t_x;
                       
                       p_x = 0.9393215f;
                       t_x = GameObject.Find("credit").transform.position;
                       t_x.x=p_x;
                       GameObject.Find("credit").transform.position=t_x;
                       //___________________________________________________
                       var p_y = 23.19319f;
                       var t_y = GameObject.Find("music").transform.position;
                       t_y.y=p_y;
                       GameObject.Find("music").transform.position=t_y;
                       //___________________________________________________
                       p_y = 23.19319f;
                       t_y = GameObject.Find("sound").transform.position;
                       t_y.y=p_y;
                       GameObject.Find("sound").transform.position=t_y;
                       //___________________________________________________
                       //__________________-_-_-_-
                       p_y = -54.47606f;
                       t_y = GameObject.Find("gift").transform.position;
                       t_y.z=p_y;
                       GameObject.Find("gift").transform.position=t_y;
               }
            
       }
       
        
}
