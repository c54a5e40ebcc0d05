using UnityEngine;

public class TPSA_PlayerController : MonoBehaviour
{
	// true while a pick-up object is in reach
	public bool CanPickup;
	// the object in reach, null when none
	public TPSA_PickObject PickObject;

	void Start()
	{
		GUI_Controller.health = 100;
	}

	public void SetPickObject(TPSA_PickObject pickObject)
	{
		PickObject = pickObject;
	}

	// sent upwards by a zombie's attack
	public void ReceiveDamage(TPSA_Damage dmg)
	{
		GUI_Controller gui = FindObjectOfType<GUI_Controller>();
		GUI_Controller.health -= dmg.Damage;
		gui.DamageEffect();
		if (GUI_Controller.health <= 0)
		{
			gui.SendMessage("FakeOver");
		}
	}
}
