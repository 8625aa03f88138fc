/*
 * Handles the main menu buttons: each handler plays buttonSound through this object's AudioSource,
 * and most also send an analytics event before loading the game scene, opening an external page or
 * toggling a panel. Escape in Update quits at once, without the confirmation panel.
 */
using UnityEngine;

public class MainMenuBtnControl : MonoBehaviour 
{
	public GameObject quitPanel,settingsPanel,creditPanel;
	public AudioClip buttonSound;
	private AnalyticManager analytics;
	bool settingbtnclicked;

	/// <summary>
	/// Needs a scene object named AnalyticManager that carries that component. Without it, Find
	/// returns null and every later log call throws. Running in Awake makes the reference ready
	/// before Start and before any button fires.
	/// </summary>
	void Awake()
	{
		//analytic
		analytics = GameObject.Find ("AnalyticManager").GetComponent<AnalyticManager>();
	}

	void Start()
	{
		//send analytic
		analytics.LogScreen ("Main Menu Scene");
	}
	
	public void PlayBtnClicked()
	{
		analytics.LogEvent ("Main Menu Scene", "play button clicked", "play button", 1);
		audio.PlayOneShot (buttonSound);
		Application.LoadLevel("Game Scene");
	}

	public void FBBtnClicked()
	{
		analytics.LogEvent ("Main Menu Scene", "FB button clicked", "FB button", 1);
		audio.PlayOneShot (buttonSound);
		Application.OpenURL("https://www.facebook.com/examplestudio");
	}

	public void TwitBtnClicked()
	{
		analytics.LogEvent ("Main Menu Scene", "twitter button clicked", "twitter button", 1);
		audio.PlayOneShot (buttonSound);
		Application.OpenURL("https://www.twitter.com/examplestudio");
	}

	public void SettingsBtnClicked()
	{
		// settingbtnclicked mirrors the panel's visibility, so each click flips it: the first
		// click shows the panel and the second hides it. It goes out of step if the panel is shown
		// or hidden elsewhere.
		if(!settingbtnclicked)
		{
			audio.PlayOneShot (buttonSound);
			settingsPanel.SetActive(true);
			settingbtnclicked = true;
		}
		else if(settingbtnclicked)
		{
			audio.PlayOneShot (buttonSound);
			settingsPanel.SetActive(false);
			settingbtnclicked = false;
		}
	}

	public void HighScoreBtnClicked()
	{

	}

	public void VolumeBtnClicked()
	{

	}

	public void CreditsBtnClicked()
	{
		analytics.LogEvent ("Main Menu Scene", "credits button clicked", "credits button", 1);
		audio.PlayOneShot (buttonSound);
		creditPanel.SetActive(true);
	}

	public void CreditExitBtnClicked()
	{
		audio.PlayOneShot (buttonSound);
		creditPanel.SetActive(false);
	}

	public void QuitButtonClicked()
	{
		quitPanel.SetActive(true);
	}

	public void NoButtonQuitClicked()
	{
		quitPanel.SetActive(false);
	}

	public void YesButtonQuitClicked()
	{
		Application.Quit();
	}

	void Update()
	{
		if(Input.GetKeyDown(KeyCode.Escape) )
			{
				Application.Quit();
			}
	}
}
