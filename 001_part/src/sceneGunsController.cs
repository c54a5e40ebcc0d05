/*
 * Drives the gun shop screen from the static gunno, which the left, right, buy and equip buttons
 * read and change. Every frame it names the selected gun, shows only that gun's model and picks
 * one of three buttons. It shows buy with a price if the gun is not owned, equip if it is owned
 * but is not the stored "Gun", and equipped if it is the stored "Gun". Ownership of guns 2 to 5
 * comes from the flags "Gun2" to "Gun5". The first gun has no flag and counts as always owned.
 */
using UnityEngine;

public class sceneGunsController : MonoBehaviour {



	public GUIText gunname;
	public GUIText gunprice;
	/// <summary>
	/// Static so the arrow, buy and equip buttons share one selection. Valid values are 1 to 5.
	/// </summary>
	public static int gunno=1;

	public GameObject buybutton;
	public GameObject equipbutton;
	public GameObject equipedbutton;

	public GameObject mp5;
	public GameObject m4;
	public GameObject ak47;
	public GameObject shotgun;
	public GameObject sniper;

	public GameObject extrastuff;

	public GameObject playerobj;

	public static bool weaponbox;
	public GameObject weaponcamera;
	// Use this for initialization
	void Start () {

		weaponcamera.SetActive (false);
		extrastuff.SetActive (false);
		playerobj.SetActive (false);


		// Resets the selection to the first gun on every Start, because a static value would
		// otherwise carry over from an earlier use of this scene in the same run.
		gunno=1;


		// An unset key reads 0, so a new save starts with the first gun equipped.
		if(PlayerPrefs.GetInt("Gun")==0)
		{

			PlayerPrefs.SetInt("Gun",1);
		}


		mp5.SetActive( false);
		m4.SetActive( false);
		 ak47.SetActive( false);
		 shotgun.SetActive( false);
		 sniper.SetActive( false);
	}
	
	// Update is called once per frame
	void Update () {

		// Turned off every frame, so switching these on from elsewhere has no lasting effect while
		// this script runs.
		weaponcamera.SetActive (false);
		extrastuff.SetActive (false);

		// A gunno outside 1 to 5 leaves the models, texts and buttons as they were.
		if(gunno==1)
		{
			gunname.text="MP5";
			gunprice.text=string.Empty;

			mp5.SetActive( true);
			m4.SetActive( false);
			ak47.SetActive( false);
			shotgun.SetActive( false);
			sniper.SetActive( false);

			if(PlayerPrefs.GetInt("Gun")!=1)
			{
				buybutton.SetActive( false);
				equipbutton.SetActive( true);
				equipedbutton.SetActive( false);
			}
			else
			{
				buybutton.SetActive( false);
				equipbutton.SetActive( false);
				equipedbutton.SetActive( true);
			}
		}
		else if(gunno==2)
		{
			gunname.text="M4";

			
			mp5.SetActive( false);
			m4.SetActive( true);
			ak47.SetActive( false);
			shotgun.SetActive( false);
			sniper.SetActive( false);
			
			if(PlayerPrefs.GetInt("Gun2")==1)
			{
				gunprice.text=string.Empty;
                  
				if(PlayerPrefs.GetInt("Gun")!=2)
				{
					buybutton.SetActive( false);
					equipbutton.SetActive( true);
					equipedbutton.SetActive( false);
				}
				else
				{
					buybutton.SetActive( false);
					equipbutton.SetActive( false);
					equipedbutton.SetActive( true);
				}
				
			}
			else
			{
				// The prices shown here (3000, 7000, 10000 and 12000) match the amounts
				// sceneBuyButton deducts, so changing one means changing the other.
				gunprice.text="$3000";
				buybutton.SetActive( true);
				equipbutton.SetActive( false);
				equipedbutton.SetActive( false);
				
			}
			
		}
		else if(gunno==3)
		{
			gunname.text="AK47";
			
			
			mp5.SetActive( false);
			m4.SetActive( false);
			ak47.SetActive( true);
			shotgun.SetActive( false);
			sniper.SetActive( false);
			
			if(PlayerPrefs.GetInt("Gun3")==1)
			{
				gunprice.text=string.Empty;
				
				if(PlayerPrefs.GetInt("Gun")!=3)
				{
					buybutton.SetActive( false);
					equipbutton.SetActive( true);
					equipedbutton.SetActive( false);
				}
				else
				{
					buybutton.SetActive( false);
					equipbutton.SetActive( false);
					equipedbutton.SetActive( true);
				}
				
			}
			else
			{
				gunprice.text="$7000";
				buybutton.SetActive( true);
				equipbutton.SetActive( false);
				equipedbutton.SetActive( false);
				
			}
			
		}
		else if(gunno==4)
		{
			gunname.text="ShotGun";
			
			
			mp5.SetActive( false);
			m4.SetActive( false);
			ak47.SetActive( false);
			shotgun.SetActive( true);
			sniper.SetActive( false);
			
			if(PlayerPrefs.GetInt("Gun4")==1)
			{
				gunprice.text=string.Empty;
				
				if(PlayerPrefs.GetInt("Gun")!=4)
				{
					buybutton.SetActive( false);
					equipbutton.SetActive( true);
					equipedbutton.SetActive( false);
				}
				else
				{
					buybutton.SetActive( false);
					equipbutton.SetActive( false);
					equipedbutton.SetActive( true);
				}
				
			}
			else
			{
				gunprice.text="$10000";
				buybutton.SetActive( true);
				equipbutton.SetActive( false);
				equipedbutton.SetActive( false);
				
			}
			
		}
		else if(gunno==5)
		{
			gunname.text="Sniper";
			
			
			mp5.SetActive( false);
			m4.SetActive( false);
			ak47.SetActive( false);
			shotgun.SetActive( false);
			sniper.SetActive( true);
			
			if(PlayerPrefs.GetInt("Gun5")==1)
			{
				gunprice.text=string.Empty;
				
				if(PlayerPrefs.GetInt("Gun")!=5)
				{
					buybutton.SetActive( false);
					equipbutton.SetActive( true);
					equipedbutton.SetActive( false);
				}
				else
				{
					buybutton.SetActive( false);
					equipbutton.SetActive( false);
					equipedbutton.SetActive( true);
				}
				
			}
			else
			{
				gunprice.text="$12000";
				buybutton.SetActive( true);
				equipbutton.SetActive( false);
				equipedbutton.SetActive( false);
				
			}
			
		}

	}  //update
}
