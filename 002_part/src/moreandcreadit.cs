    /*
     * A GUITexture button that opens the credits ("credit") or a web page ("more"). With a mouse,
     * enter shows the rollover, beeps and logs the saved "sound" key, exit restores the normal
     * texture, and OnMouseUp performs the action. With touch, Update does the same work: Began
     * over the button shows the rollover and beeps, Ended over it restores the texture and
     * performs the action, and Moved over it restores the texture. Start copies the "sound" key
     * into a static flag.
     */
    using UnityEngine;
  [System.Serializable]
public class moreandcreadit : MonoBehaviour 
   {
        public   string buttonName;
        
        
        public   Texture2D normalTexture;
        public   Texture2D rollOverTexture;
        
        public   GUITexture gui_texture;
        
        public   AudioClip ButtonSound;

	[System.NonSerialized]
        public   static bool is_sound_on=true;

        [System.NonSerialized]
        public   static bool is_music_on=true;
	
	//......................................
	//......................................
	
	public GameObject gameobject_mainmenu;
	
	//........
	     [System.NonSerialized]
	        public   static float waittimer= 0f;
	
	
		
	
        public  void OnMouseEnter() 
        {
                this.gui_texture.texture=this.rollOverTexture;
                // The hover beep is skipped during a touch, so touch screens get their beep only
                // from the Began branch in Update.
                if(PlayerPrefs.GetInt("sound")==1 && Input.touchCount == 0)
                        this.GetComponent<AudioSource>().PlayOneShot(this.ButtonSound);
                // This logs the stored sound value on every hover.
                Debug.Log("PlayerPrefs.GetInt(sound)=  "+PlayerPrefs.GetInt("sound"));
        }
       
        //####################################################################################
        //####################################################################################
        public  void OnMouseExit() {this.gui_texture.texture=this.normalTexture;}
        
        
        //####################################################################################
        //####################################################################################
	 public   void OnMouseUp()
        {
                
                // a touch opens in Update; its simulated mouse-up must not open again
                if(Input.touchCount > 0) return;
		
                // The "credit" button sends credit_menu_call to the object named "credits", which
                // shows the scrolling credits.
                if(buttonName == "credit")
			GameObject.Find("credits").gameObject.SendMessage("credit_menu_call");
                
                
                if(buttonName == "more")
			Application.OpenURL("https://play.google.com/store/apps/developer?id=SolmeVan");
		
		
        }
	 //####################################################################################
        //####################################################################################
         public   void Start()
        {
		 // A missing key reads as 0, so unless something else has saved "sound" first, the flag
		 // starts out false.
		 if(PlayerPrefs.GetInt("sound")==0)
                        moreandcreadit.is_sound_on=false;
                else
                        moreandcreadit.is_sound_on=true;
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
				
				// The rollover and beep happen on the same frame the touch begins, and only when
				// it begins over the button.
				if(touch.phase == TouchPhase.Began)
				{
					if(this.gui_texture.HitTest(touch.position))
					{
						this.gui_texture.texture=this.rollOverTexture;
						if(PlayerPrefs.GetInt("sound")==1)
                        		this.GetComponent<AudioSource>().PlayOneShot(this.ButtonSound);
					}
					
				}
				else if(touch.phase == TouchPhase.Ended)
				{
					// The action runs only when the touch lifts over the button, and the texture
					// is reset first.
					if(this.gui_texture.HitTest(touch.position))
					{
						this.gui_texture.texture=this.normalTexture; 
						if(buttonName == "credit")
			GameObject.Find("credits").gameObject.SendMessage("credit_menu_call");
                if(buttonName == "more")
			Application.OpenURL("https://play.google.com/store/apps/developer?id=SolmeVan");
					}
				}
				else if(touch.phase == TouchPhase.Moved)
				{
					// Sliding over the button drops the rollover, so a drag shows the normal
					// texture even before release.
					if(this.gui_texture.HitTest(touch.position))this.gui_texture.texture=this.normalTexture; 
				}
			}
		}
		
		
           
        
		
	
        }
        //####################################################################################
        //####################################################################################
}
