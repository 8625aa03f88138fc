/*
 * Holds the shared scroll velocity. While the player is alive it speeds up by 0.05 per second,
 * capping near -60.
 */
using UnityEngine;
public class staticSpeed : MonoBehaviour {
	public static Vector3 scrollingSpeed = new Vector3(0f, -30, 0) ;
	
	void Start () {}
	
	void Update ()
	{
		if(scrollingSpeed.y > -60 && player.health > 0)
		{
			
			scrollingSpeed-= new Vector3(0, Time.deltaTime * .05f ,0);
		}
	}
}
