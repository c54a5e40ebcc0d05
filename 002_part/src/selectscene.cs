/*
 * Drives the scene-selection screen, with four scenes at indices 0 to 3. A ray from the mouse
 * picks the left arrow, the right arrow or the scene panel. Dragging sideways rotates the object
 * about Y, and releasing over the panel loads the scene. Each arrow press stores the index in
 * PlayerPrefs, reloads that scene's total score, recomputes its lock state through
 * check_lockand_unlock_scene, and sets a flag on Shooter through openScenewindowshow. The lock
 * check sets can_open_scene and open_scene_no, and select_scene reads both before loading a level.
 */
using System;
using UnityEngine;

[Serializable]
public class selectscene : MonoBehaviour
{
	public Texture2D[] yes_texture;
	public Renderer[] yes_renderer;
	public Texture2D[] no_texture;
	public Renderer[] no_renderer;
	public Renderer lock_renderer;
	public Transform lock_gameobject;
	public Renderer left_renderer;
	public Renderer right_renderer;
	public Renderer scene_renderer;
	public Texture2D[] left_arrow_Texture;
	public Texture2D[] right_arrow_Texture;
	public Texture2D[] Scene_normal_Texture;
	public Texture2D[] Scene_rollover_Texture;
	public AudioClip ButtonSound;
	/// <summary>
	/// Set only by check_lockand_unlock_scene, or to true in the constructor and in Start.
	/// </summary>
	private bool can_open_scene;
	private int current_scene_index;
	[NonSerialized]
	public static int selected_scene_index;
	/// <summary>
	/// X of the ray hit when the button was pressed, used to tell a drag from a tap.
	/// </summary>
	private float variable_andle;
	private bool is_touchonscreen;
	private bool can_be_moved;
	public GameObject SceneSelectorObject;
	public GameObject left;
	public GameObject right;
	public GUIText textHints;
	public int[] Score_get_for_next_scene;
	private bool is_sound_on;
	private int unlock_scene;
	/// <summary>
	/// Stays at the last unlocked scene number when a locked scene is shown.
	/// </summary>
	private int open_scene_no;
	private int total_score;
	private int sceneno;
	public int scorrrr;

	public selectscene()
	{
		can_open_scene = true;
		open_scene_no = 1;
	}

	public virtual void Start()
	{
		GameObject.Find("Admob").SendMessage("RequestInterstitial");
		Shooter.levelNo = 1;
		Debug.Log("select Scene");
		total_score = PlayerPrefs.GetInt("Total Score" + 1);
		left_renderer.transform.localPosition = new Vector3(-29.185f, -52.43068f, 50);
		if (PlayerPrefs.GetInt("sound") == 0)
		{
			is_sound_on = false;
		}
		else
		{
			is_sound_on = true;
		}
		can_open_scene = true;
		// Scene 1 is marked unlocked before the check, so the check below always leaves it open.
		// current_scene_index is still 0 here, so the first threshold is used.
		PlayerPrefs.SetInt("unlockscene" + 1, 1);
		check_lockand_unlock_scene(1, total_score);
		textHints.GetComponent<GUIText>().text = "Points: " + total_score + "/" + Score_get_for_next_scene[0];
		lock_renderer.GetComponent<Renderer>().enabled = false;
		Vector3 vector = lock_renderer.transform.localPosition;
		vector.z = 7;
		lock_renderer.transform.localPosition = vector;
		openScenewindowshow(1);
	}

	public virtual void Update()
	{
		Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
		RaycastHit raycastHit;
		raycastHit = default(RaycastHit);
		// Every branch below needs a hit, so presses and releases over empty space are ignored.
		if (Physics.Raycast(ray.origin, ray.direction, out raycastHit))
		{
			if (Input.GetButtonDown("Fire1"))
			{
				can_be_moved = false;
				is_touchonscreen = true;
				variable_andle = raycastHit.point.x;
				Debug.Log("variblie.........." + variable_andle);
				if (raycastHit.collider.tag == "left")
				{
					leftarrow();
				}
				if (raycastHit.collider.tag == "right")
				{
					rightarrow();
				}
				if (raycastHit.collider.tag == "selectscene")
				{
					if (is_sound_on)
					{
						GetComponent<AudioSource>().PlayOneShot(ButtonSound);
					}
					scene_renderer.material.mainTexture = Scene_rollover_Texture[current_scene_index];
				}
			}
			if (Input.GetButtonUp("Fire1"))
			{
				can_be_moved = false;
				// Releasing always snaps the rotation back to zero and ends any drag.
				transform.eulerAngles = new Vector3(0f, 0f, 0f);
				is_touchonscreen = false;
				if (raycastHit.collider.tag == "selectscene")
				{
					select_scene();
				}
				Debug.Log("object..............." + raycastHit.collider.name);
				left_renderer.material.mainTexture = left_arrow_Texture[0];
				right_renderer.material.mainTexture = right_arrow_Texture[0];
				scene_renderer.material.mainTexture = Scene_normal_Texture[current_scene_index];
			}
			if (is_touchonscreen)
			{
				// The drag starts once the pointer moves more than 5 units either way from the
				// press point. For example, pressing at x = 10 and moving to x = 3 gives a
				// difference of 7, so rotation begins.
				if (variable_andle - raycastHit.point.x > 5 || !(variable_andle - raycastHit.point.x >= -5))
				{
					can_be_moved = true;
				}
			}
			if (can_be_moved)
			{
				// Rotation only follows hits with x strictly between -30 and 30. Outside that
				// range the last angle is kept.
				if (!(raycastHit.point.x >= 30))
				{
					if (!(raycastHit.point.x <= -30))
					{
						transform.eulerAngles = new Vector3(0, raycastHit.point.x, 0f);
					}
				}
			}
		}
		if (Application.platform == RuntimePlatform.Android && Input.GetKeyUp(KeyCode.Escape))
		{
			Application.LoadLevel("mainmenu 1");
		}
	}

	public virtual void leftarrow()
	{
		left_renderer.material.mainTexture = left_arrow_Texture[1];
		Debug.Log("left");
		if (is_sound_on)
		{
			GetComponent<AudioSource>().PlayOneShot(ButtonSound);
		}
		// The index is clamped at 0, so pressing left on the first scene keeps it there.
		current_scene_index--;
		if (current_scene_index < 0)
		{
			current_scene_index = 0;
		}
		PlayerPrefs.SetInt("current_scene_index", current_scene_index);
		scene_renderer.material.mainTexture = Scene_normal_Texture[current_scene_index];
		// Scene numbers are 1-based, while the texture and threshold arrays are indexed from 0.
		sceneno = current_scene_index + 1;
		left_renderer.transform.localPosition = new Vector3(-29.185f, -52.43068f, 50);
		// The arrow at the end of the range gets a different z than the one in the middle scenes.
		// Scene 1 moves the left arrow, and scene 4 moves the right arrow.
		if (sceneno == 1)
		{
			left_renderer.transform.localPosition = new Vector3(-29.185f, -52.43068f, 50);
			right_renderer.transform.localPosition = new Vector3(27.7183f, -52.43068f, 0);
		}
		else
		{
			if (sceneno == 2 || sceneno == 3)
			{
				left_renderer.transform.localPosition = new Vector3(-29.185f, -52.43068f, 0);
				right_renderer.transform.localPosition = new Vector3(27.7183f, -52.43068f, 0);
			}
			else
			{
				if (sceneno == 4)
				{
					left_renderer.transform.localPosition = new Vector3(-29.185f, -52.43068f, 0);
					right_renderer.transform.localPosition = new Vector3(27.7183f, -52.43068f, 50);
				}
			}
		}
		// Scores are stored under "Total Score" plus the scene number, for example "Total Score3".
		total_score = PlayerPrefs.GetInt("Total Score" + sceneno);
		Debug.Log("obtotal_score = " + sceneno);
		check_lockand_unlock_scene(sceneno, total_score);
		openScenewindowshow(sceneno);
		textHints.GetComponent<GUIText>().text = "Points:" + total_score + "/" + Score_get_for_next_scene[current_scene_index];
	}

	public virtual void rightarrow()
	{
		if (is_sound_on)
		{
			GetComponent<AudioSource>().PlayOneShot(ButtonSound);
		}
		right_renderer.material.mainTexture = right_arrow_Texture[1];
		Debug.Log("right");
		current_scene_index++;
		// The upper clamp of 3 requires Scene_normal_Texture, Scene_rollover_Texture and
		// Score_get_for_next_scene to have at least four entries.
		if (current_scene_index > 3)
		{
			current_scene_index = 3;
		}
		PlayerPrefs.SetInt("current_scene_index", current_scene_index);
		scene_renderer.material.mainTexture = Scene_normal_Texture[current_scene_index];
		sceneno = current_scene_index + 1;
		if (sceneno == 1)
		{
			left_renderer.transform.localPosition = new Vector3(-29.185f, -52.43068f, 50);
			right_renderer.transform.localPosition = new Vector3(27.7183f, -52.43068f, 0);
		}
		else
		{
			if (sceneno == 2 || sceneno == 3)
			{
				left_renderer.transform.localPosition = new Vector3(-29.185f, -52.43068f, 0);
				right_renderer.transform.localPosition = new Vector3(27.7183f, -52.43068f, 0);
			}
			else
			{
				if (sceneno == 4)
				{
					left_renderer.transform.localPosition = new Vector3(-29.185f, -52.43068f, 0);
					right_renderer.transform.localPosition = new Vector3(27.7183f, -52.43068f, 50);
				}
			}
		}
		total_score = PlayerPrefs.GetInt("Total Score" + sceneno);
		check_lockand_unlock_scene(sceneno, total_score);
		Debug.Log("obtotal_score = " + sceneno);
		openScenewindowshow(sceneno);
		textHints.GetComponent<GUIText>().text = "Points:" + total_score + "/" + Score_get_for_next_scene[current_scene_index];
	}

	public virtual void select_scene()
	{
		// The interstitial is requested whether or not the scene is locked.
		GameObject.Find("Admob").SendMessage("ShowInterstitial");
		if (can_open_scene)
		{
			// For example, open_scene_no 2 loads "s2_level1".
			Application.LoadLevel("s" + open_scene_no + "_level1");
		}
	}

	/// <summary>
	/// Reaching the threshold at current_scene_index unlocks the following scene number in
	/// PlayerPrefs. The scene that was passed in is then opened or locked from its own stored flag.
	/// For example, a score of 120 against a threshold of 100 on scene 2 sets "unlockscene3" to 1.
	/// </summary>
	public virtual void check_lockand_unlock_scene(int objsceneno, int obtotal_score)
	{
		if (obtotal_score >= Score_get_for_next_scene[current_scene_index])
		{
			scorrrr = objsceneno + 1;
			PlayerPrefs.SetInt("unlockscene" + scorrrr, 1);
		}
		Vector3 vector;
		Vector3 vector2;
		if (PlayerPrefs.GetInt("unlockscene" + objsceneno) == 1)
		{
			lock_renderer.GetComponent<Renderer>().enabled = false;
			vector = lock_renderer.transform.localPosition;
			// The lock is hidden and also moved to z 7, and it is brought back to z -7 when
			// locked.
			vector.z = 7;
			lock_renderer.transform.localPosition = vector;
			can_open_scene = true;
			open_scene_no = objsceneno;
		}
		else
		{
			can_open_scene = false;
			lock_renderer.GetComponent<Renderer>().enabled = true;
			vector2 = lock_renderer.transform.localPosition;
			vector2.z = -7;
			lock_renderer.transform.localPosition = vector2;
		}
	}

	public virtual void openScenewindowshow(int objsceneno)
	{
		total_score = PlayerPrefs.GetInt("Total Score" + objsceneno);
		// The flag is set only when the score strictly exceeds the threshold. An equal score
		// leaves it false.
		if (total_score <= Score_get_for_next_scene[objsceneno - 1])
		{
			Shooter.is_show_window_nextsceneopen = false;
		}
		else
		{
			Shooter.is_show_window_nextsceneopen = true;
		}
	}
}
