/*
 * Buys the gun selected in sceneGunsController by taking its price from the "Earnings" key and
 * setting that gun's owned flag, "Gun2" to "Gun5", to 1. The controller reads that flag on the
 * next frame and swaps the buy button for the equip button. Gun 1 costs nothing, and clicking buy
 * on it only plays the sound.
 */
using UnityEngine;

public class sceneBuyButton : MonoBehaviour {
	public AudioClip btnClick;

	public Texture2D normalTex;
	public Texture2D hoverTex;
	public GameObject insufficientbox;
	// Use this for initialization
	void Start () {
		insufficientbox.SetActive (false);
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

		if(sceneGunsController.gunno==1)
		{
		}
		else if(sceneGunsController.gunno==2)
		{
			
			// With too few earnings the insufficient box appears and nothing else changes. With
			// exactly 3000 the purchase succeeds and leaves 0; for example, 5000 becomes 2000.
			if(PlayerPrefs.GetInt("Earnings")>=3000)
			{
				int tempE=PlayerPrefs.GetInt("Earnings");
				tempE=tempE-3000;
				PlayerPrefs.SetInt("Earnings",tempE);
				PlayerPrefs.SetInt("Gun2",1);
			}
			else
			{
				insufficientbox.SetActive(true);
			}
			
			
			
			
		}
		else if(sceneGunsController.gunno==3)
		{
			if(PlayerPrefs.GetInt("Earnings")>=7000)
			{
				int tempE=PlayerPrefs.GetInt("Earnings");
				tempE=tempE-7000;
				PlayerPrefs.SetInt("Earnings",tempE);
				PlayerPrefs.SetInt("Gun3",1);
			}
			else
			{
				insufficientbox.SetActive(true);
			}
			
		}
		else if(sceneGunsController.gunno==4)
		{
			if(PlayerPrefs.GetInt("Earnings")>=10000)
			{
				int tempE=PlayerPrefs.GetInt("Earnings");
				tempE=tempE-10000;
				PlayerPrefs.SetInt("Earnings",tempE);
				PlayerPrefs.SetInt("Gun4",1);
			}
			else
			{
				insufficientbox.SetActive(true);
			}
			
		}
		else if(sceneGunsController.gunno==5)
		{
			if(PlayerPrefs.GetInt("Earnings")>=12000)
			{
				int tempE=PlayerPrefs.GetInt("Earnings");
				tempE=tempE-12000;
				PlayerPrefs.SetInt("Earnings",tempE);
				PlayerPrefs.SetInt("Gun5",1);
			}
			else
			{
				insufficientbox.SetActive(true);
			}
			
		}
		
		
		
		
	}
}
