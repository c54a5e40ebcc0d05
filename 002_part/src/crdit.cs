    /*
     * Shows a scrolling credits panel. When credit_menu_call is sent by the menu scripts, it sets
     * the static credits flag, moves the main menu object to (10,10,10) and turns the directional
     * light off. While the flag is set, Update scrolls credit_p upward each frame and wraps it
     * back to the bottom. On Android, pressing Escape undoes all of this and puts the panel, menu
     * and light back at fixed values.
     */
    using UnityEngine;
  [System.Serializable]
     public class crdit : MonoBehaviour 
     
     {
                /// <summary>
                /// This static flag is read by all_buttns_of_mainmenu and throw_stones, which pause
                /// their timers while it is true.
                /// </summary>
                [System.NonSerialized]
                public   static bool is_credit_model_show;
		public GameObject gameobject_mainmenu;
		public GameObject Directional_light;
		//________________________________________
		public GameObject credit_p;
     
     
        /// <summary>
        /// Start clears the flag, so each scene load begins with the credits hidden.
        /// </summary>
        public  void Start() {is_credit_model_show=false;}
        public  void Update()
        {
                if(is_credit_model_show==true)
                {
                       this.set_position_of_credit_model();
                       
                       if(Application.platform == RuntimePlatform.Android)
                       {
                               if ( Input.GetKey(KeyCode.Escape) )
                               {
                                       // Zeroing throw_stones.timer makes its Escape-release exit
                                       // wait until the timer reaches 0.3 again. Releasing this
                                       // same Escape press too soon therefore does not also exit.
                                       throw_stones.timer = 0;
                                       is_credit_model_show=false;
                                       credit_p.transform.position = new Vector3(-0.229269f ,-38.64478f,-16.00513f);
                                       Directional_light.GetComponent<Light>().intensity = 0.5f;
                                       gameobject_mainmenu.transform.position= new Vector3(5.985736f,24.55884f,19.1217f);
                                       
                               }
                       }
                }               
        }
        
        
        //################################################
        
        public  void credit_menu_call()
        {
                is_credit_model_show=true;
		gameobject_mainmenu.transform.position= new Vector3(10,10,10);
		Directional_light.GetComponent<Light>().intensity = 0;
        }
	
	
    public  void set_position_of_credit_model()
    {
    if(credit_p.transform.position.y < 77.66246f)
    {
            // The panel rises 20 units per scaled second until y reaches 77.66246, then jumps to
            // -39. With deltaTime about 0.0033, that is about 0.067 units per frame.
            var p_y = credit_p.transform.position.y +20*Time.deltaTime;//speed is 20 here
            var t_y = credit_p.transform.position;
            t_y.y=p_y;
            credit_p.transform.position=t_y;
    }
    else
    {
            var p_y = -39;
            var t_y = credit_p.transform.position;
            t_y.y=p_y;
            credit_p.transform.position=t_y;

    }

    }
	
     }
