/*
 * Captures the current screen and hands it to Android's share sheet. takeScreenshot logs an
 * analytics event and starts shareScreenshot, which saves a PNG under persistent storage. It then
 * sends an ACTION_SEND intent carrying that file and shareText followed by url. The Java calls go
 * through Unity's Android bridge, so the share step needs an Android player.
 */
using System;
using UnityEngine;
using System.IO;
using System.Collections;

public class Screenshot : MonoBehaviour {

	private AnalyticManager analytics;

	public string destinationFolder = "ExampleStudio";
	public string shareText = "aku dapet segini! kamu dapet berapa??";
	public string url = "http://examplestudio.example";

	void Awake()
	{
		//analytic
		analytics = GameObject.Find ("AnalyticManager").GetComponent<AnalyticManager>();
	}

	IEnumerator shareScreenshot()
	{
		// ReadPixels must run after rendering finishes, otherwise it may capture an incomplete
		// frame.
		yield return new WaitForEndOfFrame();

		Texture2D screenshotTex = new Texture2D(Screen.width, Screen.height, TextureFormat.RGB24, true);
		screenshotTex.ReadPixels(new Rect(0, 0, Screen.width, Screen.height), 0, 0);
		screenshotTex.Apply();
		
		byte[] dataToSave = screenshotTex.EncodeToPNG();
		// The PNG bytes are already encoded, so the texture is released right away.
		Destroy(screenshotTex);

		// destinationFolder is joined to the timestamp as a file-name prefix, not a subdirectory,
		// so the file lands directly in persistentDataPath.
		string destination = Path.Combine(Application.persistentDataPath, destinationFolder + System.DateTime.Now.ToString("HHmmss-dd-MM-yyyy") + ".png");
		string textShare = shareText + url;

		File.WriteAllBytes(destination, dataToSave);

		AndroidJavaClass intentClass = new AndroidJavaClass("android.content.Intent");
		AndroidJavaObject intentObject = new AndroidJavaObject("android.content.Intent");

		intentObject.Call<AndroidJavaObject>("setAction", intentClass.GetStatic<string>("ACTION_SEND"));
		AndroidJavaClass uriClass = new AndroidJavaClass("android.net.Uri");
		AndroidJavaObject uriObject = uriClass.CallStatic<AndroidJavaObject>("parse", "file://" + destination);
		intentObject.Call<AndroidJavaObject>("putExtra", intentClass.GetStatic<string>("EXTRA_STREAM"), uriObject);
		intentObject.Call<AndroidJavaObject>("putExtra", intentClass.GetStatic<string>("EXTRA_TEXT"), textShare);
		intentObject.Call<AndroidJavaObject>("setType", "image/png");

		AndroidJavaClass unity = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
		AndroidJavaObject currentActivity = unity.GetStatic<AndroidJavaObject>("currentActivity");

		currentActivity.Call("startActivity", intentObject);

		yield return new WaitForSeconds(1f);

		Debug.Log("share complete");
	}

	public void takeScreenshot()
	{
		analytics.LogEvent ("Game Scene", "Take Screenshot", "Screenshot button", 1);
		StartCoroutine(shareScreenshot());
	}

}
