using UnityEngine;

public class ScreenLogger : MonoBehaviour {

	public GoogleAnalyticsV3 googleAnalytic;
	public string screenName = "hello";
	/// <summary>
	/// Logs screenName once when the scene starts. googleAnalytic must be assigned in the
	/// inspector.
	/// </summary>
	void Start () {
				googleAnalytic.LogScreen (screenName);
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
