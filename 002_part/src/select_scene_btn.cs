/*
 * Loads the "level1" scene when the GUI texture is clicked or touched, provided the scene index
 * stored in PlayerPrefs does not exceed the unlock value read at start. The chosen index is
 * published through a static field for other scripts.
 */
using System;
using UnityEngine;

[Serializable]
public class select_scene_btn : MonoBehaviour
{
	public GUITexture gui_texture;
	public GUITexture select_scene_gui_texture;
	public AudioClip beep;
	/// <summary>
	/// Re-read from PlayerPrefs on every selection, so changes written by other scripts since Start
	/// are picked up.
	/// </summary>
	private int current_scene_index;
	[NonSerialized]
	public static int selected_scene_index;
	/// <summary>
	/// Read only in Start, so later changes to the stored value are not seen until the object
	/// starts again.
	/// </summary>
	private int unlock_scene;

	public virtual void Start()
	{
		current_scene_index = PlayerPrefs.GetInt("current_scene_index");
		unlock_scene = PlayerPrefs.GetInt("unlock_scene");
	}

	public virtual void OnMouseUp()
	{
		select_scene();
	}

	public virtual void select_scene()
	{
		current_scene_index = PlayerPrefs.GetInt("current_scene_index");
		selected_scene_index = current_scene_index;
		Debug.Log("unlock_scene = " + unlock_scene);
		// For example, a stored index of 2 with unlock_scene 1 loads nothing.
		if (selected_scene_index <= unlock_scene)
		{
			Application.LoadLevel("level1");
		}
	}

	public virtual void Update()
	{
		// A touch that begins and ends over the texture calls select_scene in both phases.
		for (int i = 0; i < Input.touchCount; i++)
		{
			
			if (Input.touches[i].phase == TouchPhase.Began && gui_texture.HitTest(Input.touches[i].position))
			{
				select_scene();
			}
			if (Input.touches[i].phase == TouchPhase.Ended && gui_texture.HitTest(Input.touches[i].position))
			{
				select_scene();
			}
		}

		if (Application.platform == RuntimePlatform.Android)
		{
			if (Input.GetKey(KeyCode.Escape))
			{
				Application.Quit();
			}
		}
	}
}
