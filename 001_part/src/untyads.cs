using UnityEngine;
using UnityEngine.Advertisements;
public class untyads : MonoBehaviour {

	// Use this for initialization
	void Start () {
		
	}

}
