    /*
     * Holds the ball game's shared state in static fields, so every script reads the same values
     * and they last across scene loads; scoreMultiples starts at 1.
     */
    using UnityEngine;
  [System.Serializable]
public class Shooter : MonoBehaviour 
{
        [System.NonSerialized]
        public   static int total_throw_ball;
        [System.NonSerialized]
        public   static bool is_demand_for_set_position_of_ball;
        [System.NonSerialized]
        public   static float waittimer;
        [System.NonSerialized]
        public   static int scoreMultiples=1;
        [System.NonSerialized]
        public   static int levelNo;
        [System.NonSerialized]
        public   static bool is_show_window_nextsceneopen;
}
