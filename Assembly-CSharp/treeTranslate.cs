/*
 * Moves with the shared scroll velocity each frame and is destroyed when no camera renders it.
 */
using UnityEngine;
public class treeTranslate : MonoBehaviour {

	Transform thisTransform;
	void Start () {
		thisTransform= transform;
	}
	
	void OnBecameInvisible()
	{
		Destroy(gameObject);
	}
	void Update ()
	{
		thisTransform.Translate(staticSpeed.scrollingSpeed * Time.deltaTime) ;

	}
}
