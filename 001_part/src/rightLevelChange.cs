/*
 * Acts as a right-arrow button that steps the shared static CurrentLevel.levelcount up to 3. Each
 * frame it shows only the campaign level group that matches the count. At count 3 the button keeps
 * lastTex whatever the hover state; at other counts it switches between the hover and normal
 * textures.
 */
using UnityEngine;

public class rightLevelChange : MonoBehaviour {

	public GameObject compaign1Levels;
	public GameObject compaign2Levels;
	public GameObject compaign3Levels;
	public GameObject compaign4Levels;

	public AudioClip btnClick;

	public Texture2D bgnormalTex;
	public Texture2D bghoverTex;
	public Texture2D lastTex;

	// Use this for initialization
	bool onetime=true;
	void Awake () {

		onetime=true;
		if (CurrentLevel.levelcount==3) {

			GetComponent<GUITexture> ().texture = lastTex;
		} else {
			GetComponent<GUITexture> ().texture = bgnormalTex;
		}
	}

	void OnMouseEnter()
	{



		if (CurrentLevel.levelcount == 3) {
			
			GetComponent<GUITexture> ().texture = lastTex;
		} else {
			GetComponent<GUITexture> ().texture = bghoverTex;
		}


	}
	void OnMouseExit()
	{


		if (CurrentLevel.levelcount == 3) {
			
			GetComponent<GUITexture> ().texture = lastTex;
		} else {
			GetComponent<GUITexture> ().texture = bgnormalTex;
		}
	}

	// Update is called once per frame
	void Update () {


		if (CurrentLevel.levelcount == 3) {
			GetComponent<GUITexture> ().texture = lastTex;
			onetime = true;
		} else {

			// onetime lets the normal texture be restored once after leaving count 3, so later
			// frames do not overwrite the hover texture.
			if (onetime) {
				GetComponent<GUITexture> ().texture = bgnormalTex;
				onetime = false;
			}

		}

		if (CurrentLevel.levelcount == 1) {
			compaign1Levels.SetActive (true);
			compaign2Levels.SetActive (false);
			compaign3Levels.SetActive (false);
			compaign4Levels.SetActive (false);
		} else if (CurrentLevel.levelcount == 2) {
			compaign1Levels.SetActive (false);
			compaign2Levels.SetActive (true);
			compaign3Levels.SetActive (false);
			compaign4Levels.SetActive (false);
		} else if (CurrentLevel.levelcount == 3) {
			compaign1Levels.SetActive (false);
			compaign2Levels.SetActive (false);
			compaign3Levels.SetActive (true);
			compaign4Levels.SetActive (false);
		} else {
			compaign1Levels.SetActive (false);
			compaign2Levels.SetActive (false);
			compaign3Levels.SetActive (false);
			compaign4Levels.SetActive (true);
		}

		Debug.Log ("Map :"+CurrentLevel.levelcount);

	}
	void OnMouseDown()
	{
		if (PlayerPrefs.GetInt ("sound") == 1) {
			GetComponent<AudioSource>().PlayOneShot(btnClick, 0.3F);
		}
		// Caps the count at 3. A click at 3 only plays the click sound, and only when the "sound"
		// key is 1.
		if (CurrentLevel.levelcount <= 2) {
			CurrentLevel.levelcount++;
		}
	}

}
