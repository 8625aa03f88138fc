/*
 * On spawn, aims at the lower corner opposite its starting side and destroys itself after 4
 * seconds. It spins each frame and speeds up with score: 30 by default, 40 above 1000, 50 above
 * 2000.
 */
using UnityEngine;

public class shurikenEnemy : MonoBehaviour {
	public Vector3 target ;
	public Transform myTransform;
	int speed = 30;
	int inverse =1;
	
	void Start () 
	{
		myTransform = transform;
		
		attackPlayer();
		
		if(scoreDisplayer.score >2000)
		{
			speed = 50;
		}
		else if(scoreDisplayer.score > 1000)
		{
			speed = 40;
		}
	}
	
		
	
	void OnBecameInvisible()
	{
		Destroy(gameObject);
	}
	
	void Update () 
	{
		myTransform.position = Vector3.MoveTowards( myTransform.position, target , speed* Time.deltaTime  ); 
		myTransform.Rotate(0,0,10*inverse);
	}
	
	
	void attackPlayer()
	{
		if(transform.position.x > 9)
		{
			inverse = 1;
			target = new Vector3(-16, -16, -5);
		}else{
			inverse = -1;
			target = new Vector3(16, -16, -5);
		}
		Destroy(gameObject, 4);
		
	}
}
