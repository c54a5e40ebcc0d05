/*
 * Menu-scene script that removes the fadein object, if one is assigned, on start and quits the
 * application while Escape is held.
 */
using UnityEngine;
using System.Security.Cryptography;
using UnityEngine.Advertisements;

public class MenuController : MonoBehaviour
{

    public GameObject fadein;
    void Start()
    {
        
        if (fadein != null)
        {
            Destroy (fadein);
        }

    }

	// Update is called once per frame
	void Update()
    {
        if (Input.GetKey(KeyCode.Escape))
            Application.Quit();

    }

}
