using UnityEngine;

public class TPSA_PickObject : MonoBehaviour
{
	public TPSA_Object.Type Type; //Object type
	public TPSA_PickPosition.Position PickPosition; //If it's weapon, this parameter specify where to pick
	public TPSA_BulletType.Type BulletType; //If it's weapon, this parameter specify the bullet type to pickup (and it's amount will added to a thing called 'Quantity')
	public Texture Texture; //Icon for user interface
	public string Name = string.Empty; //Name to show user interface
	public string Description = string.Empty; //Description to show user interface
	public int Quantity = 1; //Amount for pick or store.
	public int Id; //ID for programming only
	public bool ShowPickupMessage;
	
	private TPSA_PlayerController tpc;
	
	// Use this for initialization
	void Start()
	{
		Debug.Log("jordan");
	}
	
	// Update is called once per frame
	void Update()
	{
	
	}
	
	//When item is on distance for pickup, player script is notified
	void OnTriggerStay(Collider colider)
	{
		// Stay runs every physics step, so the flag is restored even after another item's exit
		// cleared it.
		tpc = colider.GetComponent<TPSA_PlayerController>();
		if (tpc != null)
		{
			tpc.CanPickup = true;
			tpc.SetPickObject(this);
		}
	}
	
	//When item is not on distance for pickup, player script is notified
	void OnTriggerExit(Collider colider)
	{
		tpc = colider.GetComponent<TPSA_PlayerController>();
		if (tpc != null)
		{
			// The player's pick object is cleared whichever item it currently refers to.
			tpc.CanPickup = false;
			tpc.SetPickObject(null);
		}
	}
}
