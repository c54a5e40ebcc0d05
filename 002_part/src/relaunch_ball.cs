/*
 * On hitting a ground-tagged object with under five throws counted, clears Shooter's reposition
 * flag and timer, then swaps the ball texture.
 */
using UnityEngine;

[System.Serializable]
public class relaunch_ball : MonoBehaviour
{
    public Texture2D ballTexture;
    public Texture2D ballFinalTexture;
    public Renderer BallRenderer;

    public virtual void OnCollisionEnter(Collision col)
    {
	    if (Shooter.total_throw_ball < 5 && col.gameObject.tag == "ground")
	    {
	    	Shooter.is_demand_for_set_position_of_ball = false;
	    	Shooter.waittimer = 0;

			// Counts 0 to 3 get the normal texture; count 4 gets the final one.
			if (Shooter.total_throw_ball < 4)
				BallRenderer.material.mainTexture = ballTexture;
			else
				BallRenderer.material.mainTexture = ballFinalTexture;	    	
	    }
    }
}
