/*
 * Spawns one projectile on start and launches it along world +Z.
 */
using System;
using UnityEngine;

[Serializable]
public class stonethrow : MonoBehaviour
{
	public float power;
	public Rigidbody projectile;
	public float projectileSpeed;

	public stonethrow()
	{
		power = 1000;
		projectileSpeed = 20;
	}

	public virtual void Start()
	{
		Rigidbody rigidbody = (Rigidbody)UnityEngine.Object.Instantiate(projectile, transform.position, transform.rotation);
		rigidbody.AddForce(new Vector3(0f, 0f, 1f) * power);
		// Setting velocity replaces the current velocity. The force added above is applied in the
		// next physics step.
		rigidbody.velocity = new Vector3(0f, 0f, 1f) * projectileSpeed;
	}

	public virtual void Update()
	{
	}
}
