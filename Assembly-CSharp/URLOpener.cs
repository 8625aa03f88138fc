/*
 * Handles a click on a game row: launches the game through PackageManager when it is installed,
 * otherwise opens its store URL with campaign tracking appended, logging an analytics event first
 * when enabled.
 */
using UnityEngine;

public class URLOpener : MonoBehaviour {
	
	AdsItemListView item;
	public bool enableAnalytics;
	public GoogleAnalyticsV3 analytics;
	public string GameName = "Some Game";
	// Use this for initialization
	void Awake () {
		item = GetComponent<AdsItemListView>();
		PackageManager pm = PackageManager.Instance;
	}
	
	void Start () {

	}
	
	// Update is called once per frame
	void Update () {
	
	}


	public void OpenUrl (string url) {
		Application.OpenURL(url);
	}

	public void OpenApp(){
		Debug.Log("open app");	
		if(PackageManager.Instance.isAppInstalled(item.gameData.packageName)){
			Debug.Log("app installed");
			if(enableAnalytics){
				analytics.LogEvent("more free games","game open",item.gameData.title,1);
			}
			PackageManager.Instance.launchApp(item.gameData.packageName);

		}else{
			if(enableAnalytics){
				analytics.LogEvent("more free games","store open", item.gameData.title,1);
			}
			Debug.Log("not installed, open url");							 
			// %3D and %26 encode = and &, so the utm pairs form one referrer value; e.g. GameName
			// "Some Game" gives utm_medium=Some-Game.
			string referrerCode = "&referrer=utm_source%3DMoreFreeGames";							 
			string gameNameCode = "%26utm_medium%3D"+GameName.Replace(" ","-");
			string gamePublisher = "%26utm_content%3D"+item.gameData.title.Replace(" ","-")+"-Download";
			string campaignCode = "%26utm_campaign%3DMoreFreeGamesCampaign";							   
			// The referrer part begins with &, so the stored url needs a query string already.
			string url = item.gameData.url+ referrerCode + gameNameCode + gamePublisher + campaignCode;
			OpenUrl(url);
		}
	}

	void OnDestroy(){
		PackageManager.Instance.Dispose();
	}
}
