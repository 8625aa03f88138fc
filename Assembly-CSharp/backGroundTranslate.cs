/*
 * Every 0.1 seconds shifts up by speed*player.health/3, so it stops when health is 0. It is
 * destroyed once no camera sees it.
 */
using UnityEngine;

public class backGroundTranslate : MonoBehaviour {
	Transform thisTransform;
	public float speed;
	
	void Start () 
	{
		thisTransform = transform;
		InvokeRepeating("Updates",0f, .1f);
	}
		
	void OnBecameInvisible()
	{
		Destroy(gameObject);
	}
	
	void Updates()
	{
		thisTransform.Translate(0f, speed * player.health/3f, 0f);
	}
}
