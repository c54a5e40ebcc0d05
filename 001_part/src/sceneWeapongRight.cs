/*
 * Acts as the right arrow of the gun shop: each click raises the shared sceneGunsController.gunno
 * by one, up to 5. The button keeps lastTex while the fifth gun is selected, ignoring hover.
 */
using UnityEngine;

public class sceneWeapongRight : MonoBehaviour {

	public AudioClip btnClick;

	
	public Texture2D bgnormalTex;
	public Texture2D bghoverTex;
	public Texture2D lastTex;
	
	// Use this for initialization
	bool onetime=true;
	void Awake () {
		
		onetime=true;
		if (sceneGunsController.gunno==5) {
			
			GetComponent<GUITexture> ().texture = lastTex;
		} else {
			GetComponent<GUITexture> ().texture = bgnormalTex;
		}
	}
	
	void OnMouseEnter()
	{
		
		
		
		if (sceneGunsController.gunno == 5) {
			
			GetComponent<GUITexture> ().texture = lastTex;
		} else {
			GetComponent<GUITexture> ().texture = bghoverTex;
		}
		
		
	}
	void OnMouseExit()
	{
		
		
		if (sceneGunsController.gunno == 5) {
			
			GetComponent<GUITexture> ().texture = lastTex;
		} else {
			GetComponent<GUITexture> ().texture = bgnormalTex;
		}
	}
	
	// Update is called once per frame
	void Update () {
		
		
		if (sceneGunsController.gunno == 5) {
			GetComponent<GUITexture> ().texture = lastTex;
			onetime = true;
		} else {
			
			// onetime restores the normal texture once after leaving gun 5, so later frames do not
			// overwrite hover changes.
			if (onetime) {
				GetComponent<GUITexture> ().texture = bgnormalTex;
				onetime = false;
			}
			
		}

		
	}

	
	
	
	
	void OnMouseDown()
	{


		if (PlayerPrefs.GetInt ("sound") == 1) {
						GetComponent<AudioSource> ().PlayOneShot (btnClick, 0.3F);
				}




		// Allowing 4 here lets the count reach 5 and no further. At 5 a click only plays the
		// sound.
		if(sceneGunsController.gunno<=4)
		{
			sceneGunsController.gunno++;
		}

	}
}
