/*
 * Swings the object about its local Y axis toward an open or a closed angle; doorstrt flips which
 * angle it chases.
 */
using UnityEngine;

public class doorscript : MonoBehaviour 
{
	
	public bool open;
	public float doorclose;
	public float dooropen=90f;
	public float smoth=2.0f;
	// Use this for initialization
	void Start () 
	{
	
	}
	public void doorstrt()
	{
	
		 open=!open ;
		

	}
	// Update is called once per frame
	void Update () 
	{
		if(open)
		{
			Quaternion openrotation=Quaternion.Euler(0,dooropen,0);
			// Each frame covers smoth times deltaTime of the remaining angle. For example, 2 ×
			// 0.02 s gives 4 percent, so the swing slows as it nears the target.
			transform.localRotation=Quaternion.Slerp(transform.localRotation,openrotation,smoth*Time.deltaTime);

		}
		else
		{
			Quaternion openrotation=Quaternion.Euler(0,doorclose,0);
			transform.localRotation=Quaternion.Slerp(transform.localRotation,openrotation,smoth*Time.deltaTime);

		}
	}
}
