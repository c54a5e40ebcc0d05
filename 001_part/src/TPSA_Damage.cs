using UnityEngine;

// one hit: where it landed, what it hit, how much life it takes and how hard it pushes
public class TPSA_Damage
{
	public RaycastHit hit;
	public Collider collider;
	public float Damage;
	public float Power;
}
