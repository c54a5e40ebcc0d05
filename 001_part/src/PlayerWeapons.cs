using UnityEngine;

public class PlayerWeapons : MonoBehaviour
{
	// weapon the player switches back to, chosen in the weapon showroom
	public int backupWeapon;
}
