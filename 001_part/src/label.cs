using UnityEngine;
using UnityEngine.UI;
public class label : MonoBehaviour {
    public Text mode;

	// Use this for initialization
	void Start () {
        PlayerPrefs.GetString("ModeStory");
	}


	
	// Update is called once per frame
	void Update () {

        mode.text = PlayerPrefs.GetString("Mode").ToString();

	}
}
