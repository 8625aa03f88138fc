/*
 * Caches its transform. Once no camera renders it, it is moved by the shared scroll velocity times
 * speed and destroyed.
 */
using UnityEngine;

public class fallBean : MonoBehaviour {

	Transform thisTransform;
	public float speed = 10;
	void Start () 
	{
		thisTransform = transform;
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	void OnBecameInvisible()
	{
		
		thisTransform.Translate(staticSpeed.scrollingSpeed * Time.deltaTime * speed) ;
		Destroy(gameObject) ;
	}
}
