// A plain stand-in for Google Analytics' Unity plugin: nothing is sent, but each hit that would be
// sent is kept, for a host or a test to read, and logged.
using System.Collections.Generic;
using UnityEngine;

public class GoogleAnalyticsV3 : MonoBehaviour {

	public List<string> hits = new List<string>();

	public void LogScreen(string title){
		Hit("screen " + title);
	}

	public void LogEvent(string eventCategory, string eventAction, string eventLabel, long value){
		Hit("event " + eventCategory + " / " + eventAction + " / " + eventLabel + " / " + value);
	}

	void Hit(string hit){
		hits.Add(hit);
		Debug.Log("analytics: " + hit);
	}
}
