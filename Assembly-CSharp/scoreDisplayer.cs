/*
 * Raises the static score on a 0.05 second timer and shows it. The increase is scaled by
 * player.health, so the score freezes on death. After that, each tick saves a beaten or equalled
 * high score, slides this text sideways and fills the result texts. Destroying the object off
 * camera ends the timer.
 */
using UnityEngine;
using UnityEngine.UI;
public class scoreDisplayer : MonoBehaviour {

	int Highscore ;
	public Text myText;
	Text playerScoreText, playerHiScoreText;
	public GameObject playerScoreObject, playerHiScoreObject;
	
	public static float score;
	
	public float incrementSpeed;
	void Awake()
	{
		Highscore = PlayerPrefs.GetInt("HighScore");
	}
	
	void Start()
	{
		Debug.Log(Highscore);
		score = 0f;
		playerScoreText = playerScoreObject.GetComponent<Text>();
		playerHiScoreText = playerHiScoreObject.GetComponent<Text>();
		myText = GetComponent<Text>();	
		InvokeRepeating("Updates",0f, .05f);
	}
	
	void Updates()
	{
			if(player.health<0)
				return ;
					
			// health is 1 while alive, so score grows by incrementSpeed per second: an
			// incrementSpeed of 20 adds 1 per tick.
			score+= incrementSpeed * .05f * player.health ;
			myText.text = "" + Mathf.Round(score );

		if(player.health == 0 )
		{
			Debug.Log("modar");
			Debug.Log(Mathf.FloorToInt(score));
			if(Mathf.FloorToInt(score) >= Highscore)
			{
				Highscore = Mathf.FloorToInt(score);
				Debug.Log("Highscore is: "+Highscore);
				PlayerPrefs.SetInt("HighScore", Highscore);
				Debug.Log("highscore tersimpan");
			}
			transform.Translate(.05f * 40, 0, 0);
			ResultScore();
		}
	}
	
	void ResultScore()
	{
		playerHiScoreText.text = Highscore.ToString() ;
		playerScoreText.text = "" + Mathf.FloorToInt(score) ;
	}
	
	void OnBecameInvisible()
	{
		Destroy(gameObject);
	}
	
	
}
