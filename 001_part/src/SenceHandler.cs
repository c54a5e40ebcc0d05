/*
 * Unlocks level 2 by setting the PlayerPrefs key "LevelActivate2" to 1 and switches from the first
 * scene object to the second when an object named exactly "Player" enters this trigger.
 */
using UnityEngine;

public class SenceHandler : MonoBehaviour
{

    public GameObject secne1;
    public GameObject secne2;


    public GameObject enime1;
    public GameObject enime2;
    public GameObject enime3;

    // Use this for initialization
    void Start ()
    {

	}
	
	// Update is called once per frame
	void Update ()
    {
	

	}

    void OnTriggerEnter(Collider hit)
    {

        if (hit.gameObject.name == "Player")
        {

            PlayerPrefs.SetInt("LevelActivate2", 1);
            Debug.Log("next Level");
            secne1.SetActive(false);
            secne2.SetActive(true);
        }
    }
}
