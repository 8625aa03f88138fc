using UnityEngine;

/// <summary>
/// Found by name as "AnalyticManager"; passes the game's screens and events on to Google
/// Analytics.
/// </summary>
public class AnalyticManager : MonoBehaviour {

	public GoogleAnalyticsV3 googleAnalytic;

	public void LogScreen(string screenName){
		googleAnalytic.LogScreen(screenName);
	}

	public void LogEvent(string category, string action, string label, int value){
		googleAnalytic.LogEvent(category, action, label, value);
	}
}
