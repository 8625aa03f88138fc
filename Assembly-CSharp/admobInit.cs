using UnityEngine;

public class admobInit : MonoBehaviour {

	// Use this for initialization
	void Start () {
		// Loads ads at scene start so an interstitial is ready when stopGame asks for one.
		AdManager.Instance.LoadAds();
	}
	
	// Update is called once per frame
	void Update () {
	}
}
