/*
 * Scrolls at the shared staticSpeed velocity and is destroyed off camera. When spawned above score
 * 1000, it drops one Shuriken 1.2 seconds later.
 */
using UnityEngine;
public class climbingEnemy : MonoBehaviour {
	Transform thisTransform;
	public GameObject Shuriken;
	
	void Start () 
	{
		thisTransform = transform;
	
		if (scoreDisplayer.score > 1000)
			Invoke("trowShuriken",1.2f);
	}
	
	void OnBecameInvisible()
	{
		Destroy(gameObject);
	}
	
	void trowShuriken()
	{
		Instantiate(Shuriken,thisTransform.position , Quaternion.identity);
	}
	
	void Update () 
	{
		thisTransform.Translate(staticSpeed.scrollingSpeed * Time.deltaTime) ;
	}
}
