    /*
     * A GUITexture menu button with a rollover image. Mouse enter and exit swap between the two
     * textures, and OnMouseUp acts on buttonName: "play" loads select_scene, while "moregames" and
     * "gift" each open a web page. Update repeats the rollover feedback for touches, but a touch
     * release here only swaps the texture back and performs no button action. On Android, Update
     * also quits the application while Escape is held.
     */
    using UnityEngine;
  [System.Serializable]
 public class mainmenu_btns : MonoBehaviour 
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

        //####################################################################################
        public  void OnMouseEnter() {this.gui_texture.texture=this.rollOverTexture;}
       
        //####################################################################################
        //####################################################################################
        public  void OnMouseExit() {this.gui_texture.texture=this.normalTexture;}
        
        //####################################################################################
        //####################################################################################
         public   void OnMouseUp()
        {
                // Each name check is independent, so a buttonName that matches none of them does
                // nothing on release.
                if(buttonName == "play")
			Application.LoadLevel("select_scene");
                if(buttonName == "moregames")//more games btn
			Application.OpenURL("https://play.google.com/store/search?q=solnerel&c=apps");
		if(buttonName == "gift")//more games btn
			Application.OpenURL("http://ad.leadboltads.net/show_app_wall?section_id=YOUR_GIFT_SECTION_ID");
                              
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
				
				// A Began over the button shows the rollover. An Ended or Moved over the button
				// shows the normal texture. A finger that lands on the button and slides off stays
				// on the rollover texture, because Moved is handled only while over the button.
				if(touch.phase == TouchPhase.Began)
				{
					if(this.gui_texture.HitTest(touch.position))
                                        {
                                                this.gui_texture.texture=this.rollOverTexture;
                                        }
                                }
				else if(touch.phase == TouchPhase.Ended)
				{
					if(this.gui_texture.HitTest(touch.position))
                                        {
                                                this.gui_texture.texture=this.normalTexture;
                                        }
                                }
				else if(touch.phase == TouchPhase.Moved)
				{
					if(this.gui_texture.HitTest(touch.position))this.gui_texture.texture=this.normalTexture;
				}
			}
		}
                
        
		
		// GetKey is true on every frame the key is held, so the application quits on the first
		// frame of the press. Every instance of this component runs the check.
		if(Application.platform == RuntimePlatform.Android)
		{
			
			if (Input.GetKey (KeyCode.Escape))
                               Application.Quit();
			
		}
        
		
	
        }
        //####################################################################################
        //####################################################################################
}
