/*
 * Each frame shows activetexture while TextureController.texturestate is 3, and normaltexture for
 * any other value.
 */
using UnityEngine;

public class weaponActive : MonoBehaviour {

	public Texture2D activetexture;
	public Texture2D normaltexture;
	void Update()
	{
	if(TextureController.texturestate==3)
	{
			GetComponent<GUITexture> ().texture=activetexture;
	}
		else
		{
			GetComponent<GUITexture> ().texture=normaltexture;

		}
	}
	}
