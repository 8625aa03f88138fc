/*
 * Keeps the shield on target and eases its scale toward (7.1 + sin(count)) times
 * transisitionState. State 0 shrinks it away, 1 pulses it between 6.1 and 8.1, and 2 doubles that.
 * It spins only while its scale exceeds 3, in a direction set by whether the target's x exceeds 5.
 */
using UnityEngine;

public class shieldPosition : MonoBehaviour {

	public Transform target;
		
	Transform thisTransform;
	
	Vector2 velocity;
	
	public float smoothTime = .3f;
	
	public float speed;
	public float count;
	public Vector3 targetPosition;
	public static int transisitionState = 0;
	public float rotateSpeed = -60;

	void Start () 
	{
		thisTransform = transform;
	}
	
	void Update () 
	{
		targetPosition = target.position;
		
		
		if(thisTransform.localScale.x >3)
		{
			if(targetPosition.x >5 )
			{
				thisTransform.Rotate(0, 0, -rotateSpeed);
			}
			else
			{
				thisTransform.Rotate(0, 0, rotateSpeed);
			}
		}
		thisTransform.position = targetPosition;
		
		count += speed*Time.deltaTime;
		
		float a = Mathf.Sin(count);
		Vector3 targetEffectScale = (new Vector3(7.1f, 7.1f, 7.1f) + new Vector3(a, a, a) ) * transisitionState;
		
		thisTransform.localScale = Vector3.MoveTowards(thisTransform.localScale, targetEffectScale, Time.deltaTime * 10);
	}
}
