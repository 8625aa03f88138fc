/*
 * Plays the first splash, then after more than 2 seconds moves the second to the origin and plays
 * it. After 2 more seconds it loads LoadedLevel; isDone marks which step comes next.
 */
using UnityEngine;

public class SplashScreen : MonoBehaviour {
	
	public GameObject splashIxdeza, splashNgampus ;
	
	public string LoadedLevel;
	private float tmpTime;
	private float time = 2f;
	private bool isDone = false;
	
	void Start () {
		splashIxdeza.animation.Play("SplashIxdeza");
	}
	
	void Update () {
		if(tmpTime>time)
		{
			if(isDone)
			{
				Application.LoadLevel(LoadedLevel);
	
			}else{
				splashNgampus.transform.position = new Vector3(0,0,0);
				splashNgampus.animation.Play("SplashNgampus");
				tmpTime = 0;
				isDone = true;
			}
		}else{
			tmpTime += Time.deltaTime;
		}
	}
}
