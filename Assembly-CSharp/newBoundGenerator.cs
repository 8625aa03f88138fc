/*
 * Scrolls with the shared velocity. Once below y -100, it jumps 150 units up with x and z reset,
 * so -101 becomes 49.
 */
using UnityEngine;

public class newBoundGenerator : MonoBehaviour {
	Transform thisTransform;
	
	
	void Start () 
	{
		thisTransform = transform;
	}
	
	
	void Update () 
	{
		thisTransform.Translate(staticSpeed.scrollingSpeed * Time.deltaTime);
		if(thisTransform.position.y<-100)
			thisTransform.position= new Vector3(0, thisTransform.position.y + 150 ,0);
	}
}
