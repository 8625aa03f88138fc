using UnityEngine;

/// <summary>
/// Unity runs this component's callbacks in edit mode as well as in play mode.
/// </summary>
[ExecuteInEditMode]
public class AdsAnalytics : MonoBehaviour {

	// Use this for initialization
	void Awake () {
	
	}


	void Start(){
	}
	
	// Update is called once per frame
	void Update () {
	}

	public void SubmitAnalytics(){
	}
}
