using UnityEngine;

public class TPSA_AI_Eyes : MonoBehaviour
{
	// the zombie turns its sight off when it dies
	public bool Active = true;
}
