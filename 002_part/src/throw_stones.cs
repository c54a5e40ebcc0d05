    /*
     * Throws one projectile as a background effect and reloads the scene "mainmenu 1" after a
     * delay, pausing both while the credits are showing. On the first frame with the credits
     * hidden, it spawns the projectile at a random start point, pushes it toward that point's
     * matching end point, and sets an upward speed and texture from a second random index. Because
     * is_shoot_ball is reset only in Start, one ball is thrown per scene load. On Android,
     * releasing Escape once the static timer has reached 0.3 opens a web page and quits.
     */
    using UnityEngine;
  [System.Serializable]
public class throw_stones : MonoBehaviour 
   {
       
        /// <summary>
        /// StartingPosition and EndingPosition are paired by index. Each needs at least 6 entries,
        /// because Random.Range(0,6) returns 0 to 5.
        /// </summary>
        public   Transform[] StartingPosition;
        public   Transform[] EndingPosition;
        
        /// <summary>
        /// Power, speed and simple_ball_texture share a second random index, so each also needs at
        /// least 6 entries.
        /// </summary>
        public   int[] Power;
        public   int[] speed;
        
        private  float waittimer= 0f;
        public   Rigidbody projectile;
      
        private  int random;
        private  int random_powerandspeed;
        
        public   Texture2D[] simple_ball_texture;
        
        public   GameObject _light;

	[System.NonSerialized]
	 public   static float timer= 0f;
	
	 private  bool is_shoot_ball = false;

        
        public  void Start() { waittimer=0;timer=0; is_shoot_ball  = false;}
	
	
        //####################################################################################
	
        public  void Update()
        {
            if(crdit.is_credit_model_show==false)
            {
            this.waittimer+=Time.deltaTime;
            // After 6 scaled seconds the scene reloads. The new scene's Start then resets the
            // timers and allows a fresh throw.
            if(this.waittimer>6)
                       {
                               this.waittimer=0;
                       Application.LoadLevel("mainmenu 1");
                       
                        Debug.Log("random ="+random);
                       }
            
            if(is_shoot_ball == false)
            {
              
                
                // With integer arguments Random.Range excludes the upper bound, so the index is 0
                // to 5.
                this.random=Random.Range(0,6);
                this.is_shoot_ball = true;
                 var ball = (Rigidbody)Instantiate(projectile,StartingPosition[random].position, Quaternion.identity);
                    this.random_powerandspeed = Random.Range(0,6);
                 	// The force is the vector from start to end scaled by Power. For example, a
                 	// start of (0,0,0), an end of (2,0,0) and a Power of 50 give (100,0,0).
                 	ball.AddForce((EndingPosition[random].position - StartingPosition[random].position) * Power[random_powerandspeed]);
                 
                   // Assigning the velocity directly replaces the body's current velocity with a
                   // purely upward one. The force added above still acts on the body.
                   ball.velocity = speed[random_powerandspeed]*new Vector3(0,1,0);

                    // The texture uses the same index as the power and speed, so each power and
                    // speed pair has its own look.
                    ball.GetComponent<Renderer>().material.mainTexture = simple_ball_texture[random_powerandspeed];
                }
            }
            
            
            // The timer stops just past 1 and resets only in Start or from crdit's Escape handler.
            if(timer<1)
            {
                timer+=Time.deltaTime;
            }
		if(Application.platform == RuntimePlatform.Android)
		{
			if(timer>= 0.3f)
			{
			// GetKeyUp fires once, on the frame Escape is released. That release opens the page
			// and then calls Quit.
			if (Input.GetKeyUp(KeyCode.Escape))
			{
				Application.OpenURL("http://ad.leadboltads.net/show_app_wall?section_id=YOUR_EXIT_SECTION_ID");
				Application.Quit();
			}
		}
		}
	
        }
        
        //####################################################################################
}
