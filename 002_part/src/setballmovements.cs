/*
 * Slides the object named "new_ball" toward x = 0 by 0.1 units each frame, then stops. A static
 * flag records whether the slide is still running and is shared with other scripts. Start sets it
 * to true again.
 */
using System;
using UnityEngine;

[Serializable]
public class setballmovements : MonoBehaviour
{
	[NonSerialized]
	public static bool is_setposition_of_ball = true;
	public Transform posCam1;
	public Transform posCam2;
	public Transform positionCurrent;
	public GameObject object_position;
	public float speedAdjust;

	public virtual void Start()
	{
		is_setposition_of_ball = true;
	}

	public virtual void moveball()
	{
		if (is_setposition_of_ball)
		{
			// The object is looked up by name on each access. For example, from x = 0.25 the slide
			// stops after three frames at about -0.05.
			float x = GameObject.Find("new_ball").transform.position.x - 0.1f;
			Vector3 vector = GameObject.Find("new_ball").transform.position;
			vector.x = x;
			GameObject.Find("new_ball").transform.position = vector;
			if (!(GameObject.Find("new_ball").transform.position.x > 0f))
			{
				is_setposition_of_ball = false;
			}
		}
	}

	public virtual void Update()
	{
		moveball();
	}

	public virtual void reset_position_of_ball()
	{
		// The ball only snaps back to posCam1 once the slide has finished.
		if (!is_setposition_of_ball)
		{
			GameObject.Find("new_ball").transform.position = posCam1.transform.position;
		}
	}
}
