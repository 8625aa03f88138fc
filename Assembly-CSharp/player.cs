/*
 * Drives a player that jumps between two walls. Each frame, Update picks a texture from a shared
 * frame counter and handles death, power mode and jump input. OnTriggerEnter reacts to shields and
 * enemies, passing kills to createEffectBasedOnEnemyName, which starts power mode on a second
 * consecutive kill of one kind. Setting the static health to 0 stops scoring and scroll speed-up
 * elsewhere. shieldPosition.transisitionState is written here to size the shield.
 */
using UnityEngine;
public class player : MonoBehaviour {
	
	public bool isLeft = true;
	public float entranceSpeed=0.1f;
	public float animSpeed;
	Transform thisTransform;
	
	float inverse = -1f;


	public  Texture[] runTextures;
	public Texture[] jumpTextures;
	public Texture[] fallTextures;
	public Texture[] powerAnimationTextures1;
	public Texture[] powerAnimationTextures2;
	public Texture[] powerAnimationTextures3;
	
	Material playerMaterial;
	
	Animation myAnimation, playerAnimations;
	/// <summary>
	/// Shared with scoreDisplayer, backGroundTranslate and staticSpeed: 1 while alive, 0 after a
	/// fatal hit. Being static, it outlives the scene, hence the reset in Start.
	/// </summary>
	public static int health = 1;
	public GameObject playAgainMenu;
	int  waktumain;
	// AUDIO
	public AudioSource jumpAudio, runAudio, deathAudio,slashAudio,sqKillAudio,beeKillAudio,powerAudio,shieldAudio;
	
	/// <summary>
	/// Float frame index shared by every texture set; each set read through it needs at least
	/// runTextures.Length entries.
	/// </summary>
	float runAnimationTextureCount=0;
	public float runAnimationTextureSpeed;
	Vector3 target;
	public Transform shieldTransform;

	public bool dieOnce = false;

	

	void Start ()  {
		// timeScale persists across scene loads, and power mode sets it to 2, so each new run
		// starts from 1.
		Time.timeScale = 1;
		playerAnimations = animation;
		health = 1;
		
		playerMaterial= renderer.material;
		myAnimation = gameObject.animation;
		myAnimation["leftToRightJump"].speed = animSpeed ;
		myAnimation["rightToLeftJump"].speed = animSpeed ;
		myAnimation["powerAnimation1"].speed = .1f ;
		myAnimation["powerAnimation2"].speed = .1f ;
		myAnimation["powerAnimation3"].speed = .1f ;
		thisTransform = transform;
	}
	
	bool isShield = false;
	public Renderer shiledRender;
	
	float powerScaleTime;
	
	void Update () 
	{
		runAnimationTextureCount += runAnimationTextureSpeed * Time.deltaTime;
		// With 4 run textures, the counter wraps to 0 once it passes 3. In between, RoundToInt
		// picks the frame, so 2.6 shows frame 3.
		if(runAnimationTextureCount >  runTextures.Length-1)
			runAnimationTextureCount = 0;
	
		// DETECT DEAD  		// DETECT DEAD  		// DETECT DEAD  		// DETECT DEAD  
		if(health <=0)
		{
			// Dead: shows fall frames and plays the die animation for the player's side once. It
			// returns before power mode and input are handled.
			playerMaterial.mainTexture = fallTextures[Mathf.RoundToInt(runAnimationTextureCount)];
			myAnimation["leftToDie"].speed = .8f;
			myAnimation["rightToDie"].speed = .8f;
			if(!dieOnce)
			{
				if(thisTransform.position.x < 0)
				{
					myAnimation.Play("leftToDie");
				}else{
					myAnimation.Play("rightToDie");
				}
				dieOnce = true;
			}
			return;
		}		
		// DETECT DEAD END		// DETECT DEAD END		// DETECT DEAD END		// DETECT DEAD END
		
		if(powerCount==2)
		{
			powerAudio.volume = 1;
			// Every 2 seconds of level time the x scale swaps sign, flipping the sprite at the
			// larger power size.
			if(Time.timeSinceLevelLoad- powerScaleTime > 2)
			{
				thisTransform.localScale = new Vector3(11f*inverse, -12f, 0.3f);
				inverse *= -1;
				powerScaleTime = Time.timeSinceLevelLoad;
	
			}
			
			if(isBird)
			{
				playerMaterial.mainTexture = powerAnimationTextures1[Mathf.RoundToInt(runAnimationTextureCount)];
			}else if(isSquirrel)
			{
				playerMaterial.mainTexture = powerAnimationTextures2[Mathf.RoundToInt(runAnimationTextureCount)];
			}else if(isShuriken)
			{
				playerMaterial.mainTexture = powerAnimationTextures3[Mathf.RoundToInt(runAnimationTextureCount)];
			}
			
			// The power animation has ended: restore normal time, set the right-wall scale and
			// isLeft, return the shield to normal size and clear the power kind.
			if(!playerAnimations.isPlaying)
			{
				Time.timeScale = 1;
				powerCount = 0;
				
				thisTransform.localScale = new Vector3(-6f, -5.81f, 0.3f);
				isLeft = false;
				if(isShield)
				{
					shieldPosition.transisitionState = 1;
				}
				isBird = false;
				isSquirrel = false;
				isShuriken = false;
			}
			runAudio.Stop();
		}else
		{
			// x squared under 90 means |x| below about 9.49, between the walls. x 5 gives 25 and
			// shows jump frames; x 10 gives 100 and shows run frames.
			if(Mathf.Pow(thisTransform.position.x,2) < 90)
			{
				if(!runAudio.isPlaying)
				{
					runAudio.Play();
				}
				playerMaterial.mainTexture = jumpTextures[Mathf.RoundToInt(runAnimationTextureCount)];
				powerAudio.volume = 0;
			}else
			{
				if(!runAudio.isPlaying)
				{
					runAudio.Play();
				}
				playerMaterial.mainTexture = runTextures[Mathf.RoundToInt(runAnimationTextureCount)];
				powerAudio.volume = 0;
			}
		}
		
		if( Input.GetKeyDown(KeyCode.Space) || Input.GetKeyDown(KeyCode.Mouse0))
		{
			if(health!=0)
			{
			
					// A jump or power animation still playing blocks input, so a jump cannot start
					// mid-air.
					if(myAnimation.isPlaying)
						return;
					
					jumpAudio.Play();		
					if(isLeft)
					{	
				
						thisTransform.localScale = new Vector3(-6f, -5.81f, 0.3f);
						playerAnimations.Play("leftToRightJump");
						isLeft = false;
					}
					else
					{
						playerAnimations.Play("rightToLeftJump");
						thisTransform.localScale= new Vector3(6f, -5.81f, 0.3f);
						isLeft = true;
					}
			}
	}
}
	
		//FOR POWER UP
		public Texture bird, shuriken, squirrel;
		public Material  powerMat ;
		public Renderer[] powerRenderers;
		bool isBird, isShuriken, isSquirrel;
		public int powerCount = 0;
		public Material powerUIbackGroundMaterial;
		public Color[] powerColor;
		//For efect
		public GameObject[] particleEfects;
		float lastCollidedTime;
		Vector3 beforePowerPosition;
		
		bool isDied = false;
		void OnTriggerEnter(Collider c)
		{
			string triggerName = c.gameObject.name;
			
			string tagName = c.gameObject.tag;

			if(triggerName.Contains("shield"))
			{
				Destroy(c.gameObject);
				isShield = true;
				shiledRender.enabled = true;
				shieldPosition.transisitionState = 1;
				shieldAudio.Play();
			}else if(tagName.Contains("enemy"))
			{
				Destroy(c.gameObject);
				// The effect call runs first and may set powerCount to 2, so the kill that starts
				// power mode already skips the damage check.
				createEffectBasedOnEnemyName(triggerName, c.transform.position);
				//return if is already have powerUp
				if(powerCount>=2)
					return;
				
				
				//pass if Ansel still playing animation ;
				if(!myAnimation.isPlaying 
					|| triggerName.Contains("Climbing")
					|| triggerName.Contains("kacang")
					|| triggerName.Contains("Enemy")
					|| triggerName.Contains("Shooter")
					)
				{
					
					// Damage applies only on a wall or when the name contains Climbing, kacang,
					// Enemy or Shooter; other enemies hit mid-jump just die. A shield absorbs one
					// hit.
					if(isShield)
					{
						shiledRender.enabled=false;
						isShield = false;
						shieldPosition.transisitionState = 0;
					}else
					{
						// Fatal hit: health 0 halts scoring and the scroll reverses upward. The
						// play-again menu shows after 1 second and the player hides after 3.
						health = 0;
						deadRigidBody();
						staticSpeed.scrollingSpeed = new Vector3(0, 20, 0);
						Invoke("stopGame", 1);
						Invoke("stopGameHide", 3);
						powerCount = 0;
						shieldPosition.transisitionState = 0;
						runAudio.Stop();
						deathAudio.Play();
					}
				}
			}
			
			Debug.Log("triggered with "+ triggerName);
		}
		
		void createEffectBasedOnEnemyName(string objName, Vector3 effectPosition)
		{
			GameObject particle;
			if(objName.Contains("tree"))
			{
				particle = Instantiate(particleEfects[0] ,effectPosition,Quaternion.identity) as GameObject;
				Destroy(particle, 1);
			}else if(objName.Contains("bee"))
			{
				slashAudio.Play();
				beeKillAudio.Play();
				// Power builds by repetition: a kill of the same kind as the last sets powerCount
				// to 2, while any other kind sets it to 0 and becomes the new kind. Bee then bee
				// starts power; bee, Peluru, bee does not. squaril, Karung, curut and layangan
				// count as one kind.
				if(powerCount!=2)
				{
					if(isBird)
					{
						powerCount = 2;
					}else
					{
						powerCount = 0;
					}
					isShuriken = false;
					isSquirrel = false;
					isBird = true;
				}
				particle = Instantiate(particleEfects[1] ,effectPosition,Quaternion.identity) as GameObject;
				Destroy(particle, 1);
			}else if(objName.Contains("squaril") || objName.Contains("Karung") || objName.Contains("curut") || objName.Contains("layangan"))
			{
				slashAudio.Play();
				sqKillAudio.Play();
				if(powerCount!=2)
				{
					if(isSquirrel)
					{
						powerCount = 2;
					}else
					{
						powerCount = 0;
					}
					isShuriken = false;
					isSquirrel = true;
					isBird = false;
				}
				particle = Instantiate(particleEfects[1] ,effectPosition,Quaternion.identity) as GameObject;
				Destroy(particle, 1);
			}else if(objName.Contains("Peluru"))
			{
				slashAudio.Play();
				if(powerCount!=2)
				{
					if(isShuriken)
					{
						powerCount = 2;
					}else
					{
						powerCount = 0;
					}
					isSquirrel = false;
					isShuriken = true;
					isBird = false;
				}
				particle = Instantiate(particleEfects[2],transform.position,Quaternion.identity) as GameObject;
				Destroy(particle, 1);
			}
			//detect if powerup retruns 2
			if(powerCount >=2)
			{
				// Power mode plays the animation for the current kind and runs the game at double
				// speed until Update sees the animation end. It also enlarges the shield.
				if(isBird)
				{
					playerAnimations.Play("powerAnimation1");
				}
				if(isSquirrel)
				{
					playerAnimations.Play("powerAnimation2");
				}
				if(isShuriken)
				{
					playerAnimations.Play("powerAnimation3");
				}
				Time.timeScale = 2;
				if(!isLeft)
				{
					beforePowerPosition = new Vector3(-11f, 12f, -5f);
				}else
				{
					beforePowerPosition = new Vector3(11f, 12f, -5f);
				}
				if(isShield)
				{
					shieldPosition.transisitionState=2;
				}
			}
		
		}
		
		//--------------------------------------------------------------------------------------------------
		void stopGame()
		{
			
			health = 0;
			// isDied limits this to one run per player. The counter under waktu main shows an
			// interstitial when divisible by 3: stored 0 shows one and saves 1, 1 and 2 show none,
			// and 3 shows one.
			if(!isDied)
			{
				waktumain = PlayerPrefs.GetInt ("waktu main", 0);
				playAgainMenu.SetActive(true);

				//If the total played games mod 3 is 0, we show the ads
				if(waktumain % 3 == 0)
				{
					Debug.Log("muncullaaaaaaahhh!!!");
					AdManager.Instance.ShowInterstitial();
				}
				waktumain ++;
				PlayerPrefs.SetInt ("waktu main", waktumain);
			}
			isDied = true;
		}
	
		void stopGameHide()
		{
			// Ends the reversed scroll started on death and hides the player.
			staticSpeed.scrollingSpeed = new Vector3(0, 0, 0);
			renderer.enabled = false;
		}
	
	
	//--------------------------------------------------------------------------------------------------
	void deadRigidBody()
	{
		rigidbody.constraints = RigidbodyConstraints.None;
		// Frees the body and knocks it away from its wall: right of x 9 it goes left, otherwise
		// right. The upward push is 50, 60 or 70, from the integer Random.Range(5, 8). The force
		// is scaled by deltaTime, so at 60 fps x is about 30.
		if(transform.position.x > 9)
		{
			rigidbody.AddForce(new Vector3(-1800, Random.Range(5, 8)*10	,0) * Time.deltaTime, ForceMode.Impulse);
		}else{
			rigidbody.AddForce(new Vector3(1800, Random.Range(5, 8)*10	,0) * Time.deltaTime, ForceMode.Impulse);
		}
	

	}
}
