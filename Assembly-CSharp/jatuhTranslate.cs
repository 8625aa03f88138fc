/*
 * Moves each frame by the shared scroll velocity scaled by addVelocity, and is destroyed once no
 * camera renders it.
 */
using UnityEngine;
public class jatuhTranslate : MonoBehaviour {
	Transform thisTransform;
	public float addVelocity;
	
	void Start () 
	{
		thisTransform = transform;
	}
	
	void OnBecameInvisible()
	{
		Destroy(gameObject);
	}
	
	void Update () 
	{
		thisTransform.Translate(staticSpeed.scrollingSpeed * (Time.deltaTime * addVelocity) );
	}
}
