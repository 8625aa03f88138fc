/*
 * Moves an enemy sideways at a speed scaled by player.health, cycling its material's texture
 * through runTextures each frame. Start places it at a random x; Update reverses it past x = 8 or
 * -8, checking at most every 0.3 seconds.
 */
using UnityEngine;

public class verticalMovementEnemy : MonoBehaviour
{
	
	private Vector3 originalPosition;
	private Transform myTransform;
	public Texture[] runTextures;

	
	public float moveMentSpeed;
	
	private float changedTime;
	
	private float runAnimationTextureCount;
	
	public float runAnimationTextureSpeed;
	
	public Material mat;

	// Use this for initialization
	void Start()
	{
		myTransform = transform;
		originalPosition = myTransform.position;
		
		// Integer Random.Range excludes the max, so x is a whole number from -6 to 5.
		myTransform.position = new Vector3(Random.Range(-6, 6),originalPosition.y,originalPosition.z);
		
		mat = renderer.material;
		
		myTransform.localScale = new Vector3(0.3762754f,0.6f,7.2f);
		
	}
	
	// Update is called once per frame
	void Update()
	{
		
		runAnimationTextureCount += runAnimationTextureSpeed * Time.deltaTime;
		// The index is rounded, so resetting past Length - 1 keeps it in range.
		if (runAnimationTextureCount > runTextures.Length - 1)
		{
			
			runAnimationTextureCount = 0;	
		}
		
		
		mat.mainTexture = runTextures[Mathf.RoundToInt(runAnimationTextureCount)];
		
		myTransform.Translate((moveMentSpeed *  Time.deltaTime)*player.health ,0 , 0);
		
		// The 0.3 s gap gives time to move back inside before another flip.
		if (Time.timeSinceLevelLoad - changedTime > 0.3f)
		{
			
			changedTime = Time.timeSinceLevelLoad;
			
			
			
			//bounce back and forth
			if (myTransform.position.x > 8)
			{
				
				moveMentSpeed = -moveMentSpeed;
				
				myTransform.localScale = new Vector3(0.3762754f,0.6f,7.2f);
				
			}
			else if (myTransform.position.x < -8)
			{
				moveMentSpeed = -moveMentSpeed;
				
				myTransform.localScale = new Vector3(-0.3762754f,0.6f,7.2f);
				
				
			}
			
			
		}
		
		
		
	}
	
	
	
}
