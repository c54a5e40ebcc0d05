using UnityEngine;

public class InputControl : MonoBehaviour
{
	// weapon selection presses set by the weapon showroom
	public bool selectWeap3Press;
	public bool selectWeap4Press;
	public bool selectWeap5Press;
	public bool selectWeap6Press;
	public bool selectWeap7Press;
}
