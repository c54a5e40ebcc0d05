    /*
     * Receives Unity's collision callbacks, but its handler does nothing with them.
     */
    using UnityEngine;
  [System.Serializable]
public class onTriggerEnter_stone : MonoBehaviour 
{
        
        public   void OnCollisionEnter(Collision col) 
        {
                
               
        }
}
