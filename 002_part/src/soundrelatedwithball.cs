/*
 * Plays a sound effect when this object's collider hits something, choosing the clip from the
 * other object's tag. Tags frontwall, table, Explosion_can, extra, grill and window each map to
 * one clip. The sound setting is read from PlayerPrefs once in Start, so changes made during play
 * are not seen.
 */
using System;
using UnityEngine;

[Serializable]
public class soundrelatedwithball : MonoBehaviour
{
	public AudioClip SoundTable;
	public AudioClip SoundWall;
	public AudioClip SoundMirror;
	private bool is_sound_on;
	public AudioClip Sound_Explosion;
	public AudioClip Sound_bonus;
	public AudioClip Sound_grill;
	public AudioClip Sound_window;

	public virtual void Start()
	{
		if (PlayerPrefs.GetInt("sound") == 0)
		{
			is_sound_on = false;
		}
		else
		{
			is_sound_on = true;
		}
	}

	public virtual void Update()
	{
	}

	/// <summary>
	/// Each tag is checked independently, but a tag can match only one branch, so each collision
	/// plays at most one clip. Unlisted tags play nothing.
	/// </summary>
	public virtual void OnCollisionEnter(Collision col)
	{
		if (col.transform.tag == "frontwall" && is_sound_on)
		{
			GetComponent<AudioSource>().PlayOneShot(SoundWall);
		}
		if (col.transform.tag == "table" && is_sound_on)
		{
			GetComponent<AudioSource>().PlayOneShot(SoundTable);
		}
		if (col.transform.tag == "Explosion_can" && is_sound_on)
		{
			GetComponent<AudioSource>().PlayOneShot(Sound_Explosion);
		}
		if (col.transform.tag == "extra" && is_sound_on)
		{
			GetComponent<AudioSource>().PlayOneShot(Sound_bonus);
		}
		if (col.transform.tag == "grill" && is_sound_on)
		{
			GetComponent<AudioSource>().PlayOneShot(Sound_grill);
		}
		if (col.transform.tag == "window" && is_sound_on)
		{
			GetComponent<AudioSource>().PlayOneShot(Sound_window);
		}
	}
}
