/*
 * Equips the gun selected in sceneGunsController. It stores the gun's number under "Gun", which
 * the controller compares to show the equipped state. It then sets the player's backup weapon and
 * raises one of the InputControl weapon-select flags.
 */
using UnityEngine;

public class sceneEquipButton : MonoBehaviour {
	
	public InputControl InputComponent;
	public AudioClip btnClick;
	
	public Texture2D normalTex;
	public Texture2D hoverTex;

	public PlayerWeapons PW;
	// Use this for initialization
	void Start () {
		
	}
	
	void OnMouseEnter()
	{
		GetComponent<GUITexture>().texture = hoverTex;
	}
	void OnMouseExit()
	{
		GetComponent<GUITexture>().texture = normalTex;
	}
	
	
	
	void OnMouseDown()
	{



		if (PlayerPrefs.GetInt ("sound") == 1) {
			GetComponent<AudioSource>().PlayOneShot(btnClick, 0.3F);
		}

		// The mapping is: gun 1 to backup 5 and flag 4, gun 2 to 7 and 6, gun 3 to 6 and 5, gun 4
		// to 4 and 3, gun 5 to 8 and 7. Each branch clears the other four flags, so only one flag
		// is set. A gunno outside 1 to 5 changes nothing after the sound.
		if(sceneGunsController.gunno==1)
		{
			PlayerPrefs.SetInt("Gun",1);
			PW.backupWeapon=5;

			InputComponent.selectWeap4Press=true;
			InputComponent.selectWeap6Press=false;
			InputComponent.selectWeap5Press=false;
			InputComponent.selectWeap3Press=false;
			InputComponent.selectWeap7Press=false;
		}
		else if(sceneGunsController.gunno==2)
		{
			PlayerPrefs.SetInt("Gun",2);
			PW.backupWeapon=7;	
			InputComponent.selectWeap4Press=false;
			InputComponent.selectWeap6Press=true;
			InputComponent.selectWeap5Press=false;
			InputComponent.selectWeap3Press=false;
			InputComponent.selectWeap7Press=false;
		}
		else if(sceneGunsController.gunno==3)
		{
			PlayerPrefs.SetInt("Gun",3);
			PW.backupWeapon=6;	
			InputComponent.selectWeap4Press=false;
			InputComponent.selectWeap6Press=false;
			InputComponent.selectWeap5Press=true;
			InputComponent.selectWeap3Press=false;
			InputComponent.selectWeap7Press=false;
		}
		else if(sceneGunsController.gunno==4)
		{
			PlayerPrefs.SetInt("Gun",4);
			PW.backupWeapon=4;	
			InputComponent.selectWeap4Press=false;
			InputComponent.selectWeap6Press=false;
			InputComponent.selectWeap5Press=false;
			InputComponent.selectWeap3Press=true;
			InputComponent.selectWeap7Press=false;
		}
		else if(sceneGunsController.gunno==5)
		{
			PlayerPrefs.SetInt("Gun",5);
			PW.backupWeapon=8;			
			InputComponent.selectWeap4Press=false;
			InputComponent.selectWeap6Press=false;
			InputComponent.selectWeap5Press=false;
			InputComponent.selectWeap3Press=false;
			InputComponent.selectWeap7Press=true;
			
		}
	}
	
}
