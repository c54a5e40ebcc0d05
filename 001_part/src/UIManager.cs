/*
 * Sends every menu button through one string-keyed dispatcher. The dispatcher swaps which panel is
 * active, records the play mode and chosen level in PlayerPrefs, and loads scenes by name. The
 * menu panel's Animator starts disabled and only the back buttons turn it on again. Level 2 stays
 * locked until "LevelActivate2" reads 1. A button name that matches no branch does nothing.
 */
using UnityEngine;

public class UIManager : MonoBehaviour {

    public GameObject menuPanel;
    public GameObject storendlessPanel;
    public GameObject storePanel;
    public GameObject storyPanel;
    public GameObject soundPanel;
    // Use this for initialization
    void Start()
    {
        menuPanel.GetComponent<Animator>().enabled = false;
    }
	/// <summary>
	/// btnName must match a branch exactly, including case. Most branches hide the panel the button
	/// sits on and show the next one.
	/// </summary>
	public void MYBtn_Menu(string btnName)
    {
        if(btnName=="btn_play")
        {
            Debug.Log("1"+btnName);
            menuPanel.SetActive(false);
            storendlessPanel.SetActive(true);
        }
        else if (btnName=="btn_mstore")
        {
            Debug.Log("2" + btnName);
            menuPanel.SetActive(false);
            storePanel.SetActive(true);
        }
        else if (btnName=="btn_setting")
        {
            Debug.Log("3" + btnName);
            menuPanel.SetActive(false);
            soundPanel.SetActive(true);
        }
        else if (btnName=="btn_story")
        {
            // The stored mode is what the label script shows each frame. btn_endless below stores
            // "endless" and loads the Endless scene straight away.
            PlayerPrefs.SetString("Mode", "story");
            storendlessPanel.SetActive(false);
            storyPanel.SetActive(true);
        }
        else if (btnName == "btn_endless")
        {
            PlayerPrefs.SetString("Mode", "endless");
            Application.LoadLevel("Endless");
        }
        else if(btnName=="btn_back")
        {
            Debug.Log("6" + btnName);
            
            storendlessPanel.SetActive(false);
            menuPanel.SetActive(true);
            menuPanel.GetComponent<Animator>().enabled = true;
        }

        //****************************************************
        else if(btnName=="btn_1")
        {

            PlayerPrefs.SetInt("currentLevel", 1);

            Application.LoadLevel("story");
        }
        else if(btnName=="btn_2")
        {
            // GetInt returns 0 for a key that was never set, so this level stays locked until
            // SenceHandler's trigger writes 1. Pressing it while locked does nothing.
            if (PlayerPrefs.GetInt("LevelActivate2") == 1)
            {
                PlayerPrefs.SetInt("currentLevel", 2);
                Application.LoadLevel("story");
            }
        }
        else if (btnName == "btn_3")
        {
            PlayerPrefs.SetInt("currentLevel", 3);
            Application.LoadLevel("story");
        }
        else if (btnName == "btn_4")
        {
            // Levels 4 to 6 only record currentLevel and load no scene.
            PlayerPrefs.SetInt("currentLevel", 4);
            
        }
        else if (btnName == "btn_5")
        {
            PlayerPrefs.SetInt("currentLevel", 5);
          
        }
        else if (btnName == "btn_6")
        {
            PlayerPrefs.SetInt("currentLevel", 6);
       
        }

        else if(btnName=="btn_backStoryEnd")
        {

            Debug.Log("backStoryEnd" + btnName);
            storyPanel.SetActive(false);
            storendlessPanel.SetActive(true);
            
            // Turns the menu panel's Animator back on even though the menu panel itself stays
            // hidden here.
            menuPanel.GetComponent<Animator>().enabled = true;
        }
        else if (btnName=="btn_storystore")
        {
            Debug.Log("2" + btnName);
            storyPanel.SetActive(false);
            storePanel.SetActive(true);
        }




        //*****************************************
        else if(btnName=="btn_on")
        {
            Debug.Log("8" + btnName);
        }
        else if(btnName=="btn_off")
        {
            Debug.Log("8" + btnName);
        }
        else if(btnName=="btn_sback")
        {
            Debug.Log("8" + btnName);
            soundPanel.SetActive(false);
            menuPanel.SetActive(true);
        }
        //*********************************
        else if( btnName=="btn_storeback")
        {
            Debug.Log("11" + btnName);
            storePanel.SetActive(false);
            menuPanel.SetActive(true);
        }
        else if( btnName=="btn_done")
        {
            Debug.Log("11" + btnName);
            storePanel.SetActive(false);
            storendlessPanel.SetActive(true);
        }
        
    }
    private void Update()
    {
        // Logs the stored mode and level every frame. With nothing stored, these print an empty
        // string and 0.
        print(PlayerPrefs.GetString("Mode"));
        print(PlayerPrefs.GetInt("currentLevel"));
    }
}
