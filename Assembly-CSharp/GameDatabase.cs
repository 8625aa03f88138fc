using UnityEngine;

public class GameDatabase : MonoBehaviour {

	public GameData[] gameData;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}

[System.Serializable]
public class GameData{
	public Sprite icon;
	public string title;
	public string packageName;
	public string url;
	/// <summary>
	/// Entries with enable false get no row in the list.
	/// </summary>
	public bool enable;
}
