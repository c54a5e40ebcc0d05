using UnityEngine;

public class TPSA_AI_Ears : MonoBehaviour
{
	// the zombie turns its hearing off when it dies
	public bool Active = true;
	// true while the zombie hears the player's steps
	public bool HearSteps;
	// where the heard steps came from
	public Vector3 SoundSourcePosition;
}
