using UnityEngine;

public class GameObjectDisabler : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}

	/// <summary>
	/// Takes the target as a parameter, so one instance can deactivate any object.
	/// </summary>
	public void Disable(GameObject go){
		go.SetActive(false);
	}

}
