using UnityEngine;
using System.Collections;

public class TPSA_AI_ZombieBehaviour : MonoBehaviour
{
	public bool IsDead; 
	
	public enum Status
	{
		Idle,
		Following
	}
	public Status status;
	
	// amount of damege the zombie deals
	public float Damage = 20.0f;
	// zombie life to show the health bar on screen
	public float Life = 60;
	// zombie speed
	public float RunSpeed = 3.5f;
	// MOVEMENT
	public float WalkSpeed = 1;
	public AudioSource Mounth;
	// TARGET
	public Transform AttackTarget;
	// ATTACK
	public float AttackDistance = 3;
	public float GravityForce = 70;
	
	public float CurrentSpeed;
	
	public bool SawOrHeardTarget;
	
	public Collider[] Colliders;
	
	public float idleTimeAfterAttack = 10;
	private float idleAfterAttackTimeCounter;
	
	// weights percent used by the IK
	[System.NonSerialized]
	public float lookWeight;
	
	[System.NonSerialized]
	// place where the AI is looking at
	public Transform targetInSight;
	// script that makes the zombie look to the player
	[System.NonSerialized]
	public HeadLookController HeadLook;
	// this bool is activated by the attack anim to prevent hitting the player a lot of times
	[HideInInspector]
	public bool hitPlayer;
	
	// AUDIO
	public AudioClip HitAudio;
	public AudioClip DieAudio;
	public AudioClip AttackAudio;
	public AudioClip ScreamAudio;
	public AudioClip[] IdleAudio;
	private bool checkScream;
	private bool screamed;
	
	// bool to know id the zombie is attacking
	private bool isAttacking;
	// pop up to show the life bar 
	private bool isWounded;
	// bool to control idle sounds since they happen only for a while in its own animation
	private bool wasWounded;
	private int howManyDamages;
	
	// hashes of the animations to control the IK script
	private static int AttackHashTag = Animator.StringToHash("Attack");
	private static int ScreamHashTag = Animator.StringToHash("Scream");
	private static int HitHashTag = Animator.StringToHash("Hit");
	private static int DieHashTag = Animator.StringToHash("Die");
	private static int WoundedHash = Animator.StringToHash("Wounded");
	
	// sight variables
	private TPSA_AI_Eyes Eyes;
	// hear variables
	private TPSA_AI_Ears Ears;
	
	// to control animations like attack, scream, be attacked, idle, etc...
	private bool activateScreamAndFollow;
	
	// check the target position
	private bool goFindPlayer;
	// avoids noise shorting if the zombie is following it
	private float idleAudioTime;
		
	// animation controllers
	private Vector3 targetPosition;
	// the path the zombie will take to find the player
	private NavMeshAgent agent; 
	// controle's the animation flow
	private Animator animator;
    // Use this for initialization
	
	
	
    void Start () 
	{
		// sight
		Eyes = GetComponentInChildren<TPSA_AI_Eyes>();
		// hearing
		Ears = GetComponentInChildren<TPSA_AI_Ears>();
		// sound of attack
		Mounth = GetComponentInChildren<AudioSource>();
		// position he needs to go
		targetPosition = transform.position;
		// path to go
		agent = GetComponent<NavMeshAgent>();
		// agent settings
		agent.updateRotation = true;
		// The agent plans the path and steers rotation, but it never moves the transform itself,
		// so its desiredVelocity is only read as a speed.
		agent.updatePosition = false;
		// animations controller
		animator = GetComponent<Animator>();
		// again for the IK script
		HeadLook = gameObject.GetComponent<HeadLookController>();
	}
	
	// Update is called once per frame
	void Update () 
	{
		// if the zombie is alive he does all of the actions
		if( Life > 0)
		{	
			SetupAgentLocomotion();
			StatusUpdate();
		
			// Animator states must carry the tags "Attack", "Scream", "Hit", "Die" and "Wounded"
			// for these hash comparisons to match.
			if( currentStateInfoTag(0) == 
				AttackHashTag)
			{
				// Attack() only deals damage once the attack clip is past its first 1%
				// (normalizedTime 0 is the start, 1 the end of one loop).
				if (currentAnimationTime(0) > 0.01f)
				{
					isAttacking = true;
				} 
				else 
				{
					isAttacking = false;
				}
				// The bool is still set on the first frame in the state and is cleared below, so
				// the sound plays once per attack.
				if( (AttackAudio != null) 
					&& animator.GetBool("Attack"))
				{
					Mounth.PlayOneShot(AttackAudio, 1f);
				}
				animator.SetBool("Attack", false);
			}
			else
			{
				// Leaving the attack state clears hitPlayer so the next attack can land again.
				hitPlayer = false;
				isAttacking = false;
			}
			
			if( currentStateInfoTag(0) == 
				ScreamHashTag)
			{
				if( (ScreamAudio != null) 
					&& animator.GetBool("Scream"))
				{
					Mounth.PlayOneShot(ScreamAudio, 1f);
				}
				animator.SetBool("Scream", false);
				// Once a scream has played, the random scream below no longer fires.
				screamed = true;
				activateScreamAndFollow = false;
			}
			
			// Hit reactions run on animator layer 2, so they can overlap the layer 0 states.
			if( currentStateInfoTag(2) == 
				HitHashTag)
			{
				if( (HitAudio != null) 
					&& animator.GetBool("GetHit"))
				{
					// checkScream is set only while GetHit is still true, so each hit gets one
					// scream roll.
					checkScream = true;
					Mounth.PlayOneShot(HitAudio, 1f);
				}
				animator.SetBool("GetHit", false);
				// if he just got hit he will follow the player
				if( activateScreamAndFollow)
				{
					checkScream = false;
					animator.SetBool("Scream", true);
					SawOrHeardTarget = true;
					status = Status.Following;
					goFindPlayer = true;
				}
			}
			
			if( (isWounded) 
				&& (currentStateInfoTag(0) == 
				WoundedHash))
			{
				// While isWounded stays true, ReceiveDamage ignores every hit until the
				// "Recovered" bool is set.
				if( animator.GetBool("Wounded"))
				{
					animator.SetBool("Wounded", false);
				}
				if( animator.GetBool("Recovered"))
				{
					isWounded = false;
				}
			}
			
			// this avoids the screams to happen a lot of times
			if( (!screamed) 
				&& (checkScream))
			{
				// The int overload excludes the max, giving 0..8; three of the nine values scream,
				// a 1 in 3 chance.
				int random = Random.Range(0, 9);
				if( (random == 0) 
					|| (random == 4) 
					|| (random == 8))
				{
					animator.SetBool("Scream", true);
				}
				checkScream =false;
			}
		} 
		// die and kill all the other bools from the animator
		else
		{
			// Clearing every trigger bool keeps the death state from being left for another
			// animation.
			if ( animator.GetBool("Block")) 
			{
				animator.SetBool("Block", false);
			}
			if ( animator.GetBool("Wounded")) 
			{
				animator.SetBool("Wounded", false);
			}
			if( animator.GetBool("GetHit"))
			{
				animator.SetBool("GetHit", false);
			}
			if ( animator.GetBool("Scream")) 
			{
				animator.SetBool("Scream", false);
			}
			if ( animator.GetBool("Attack")) 
			{
				animator.SetBool("Attack", false);
			}
			
            Eyes.Active = false;
			Ears.Active = false;
			
			if( currentStateInfoTag(0) == 
				DieHashTag)
			{
				// Clearing Die once the state is entered stops it from restarting the death
				// animation.
				if ( animator.GetBool("Die")) 
				{
					animator.SetBool("Die", false);
				}
			}
		}
    }
	
	// called at a fixed rate, good for physics calculation
	void FixedUpdate()
	{
		// idle time after attack
		if ( idleAfterAttackTimeCounter > 0.0f)
		{
     		idleAfterAttackTimeCounter -= Time.fixedDeltaTime;
		}

		ApplyGravity(); // don't allow pass through the walls and get stock
	}
	
	// update point of path navigation agent
	void SetupAgentLocomotion()
	{
		if( AgentDone())
		{
			CurrentSpeed = 0;			
			// With a damp time of 1.1 s, Speed eases to zero instead of snapping, so locomotion
			// blends out.
			animator.SetFloat("Speed", 
								CurrentSpeed, 
								1.1f, 
								Time.deltaTime);
		}
		else
		{
			CurrentSpeed = agent.desiredVelocity.magnitude;
		}
	}
	
	int currentStateInfoTag(int layer)
	{
		return animator.GetCurrentAnimatorStateInfo(layer).tagHash;
	}
	
	// control of the time of the current animation, in general
	float currentAnimationTime(int layer)
	{
		return animator.GetCurrentAnimatorStateInfo(layer).normalizedTime;
	}
	
	// the path has ended
	bool AgentDone()
	{
		// pathPending is true while the path is still being computed, which must not count as
		// arrival.
		return !agent.pathPending && AgentStopping();
	}
	
	// everything is right 
	bool AgentStopping()
	{
		return true;
	}
	
	void StatusUpdate()
	{
		// attack when the target is within reach and the idle time after the last attack has run out
		if( (AttackTarget != null)
			&& (Vector3.Distance(transform.position, AttackTarget.position) <= AttackDistance)
			&& (idleAfterAttackTimeCounter <= 0.0f))
		{
			animator.SetBool("Attack", true);
			idleAfterAttackTimeCounter = idleTimeAfterAttack;
		}
	}
	
	// agent speed
	void SpeedDown()
	{
		// At 60 fps this moves about 0.8% of the remaining speed per frame, approaching zero
		// without reaching it.
		CurrentSpeed = Mathf.Lerp(CurrentSpeed, 0, Time.deltaTime*0.5f);
	}
	
	// check if player is in front of the AI's eyes
	bool TargetIsInSight(int hitsInPerson)
	{	
		// this makes the zombie looks to the player while he is not hitted 
		// if he is already following, there is no reason to look
		if (goFindPlayer)
		{
			return true;
		}
	
		if( (hitsInPerson > 0) 
			|| (Ears.HearSteps))
		{
			// Sight wins over hearing when both report the target; targetInSight must be assigned
			// whenever hits are counted.
			if( hitsInPerson > 0)
			{
				targetPosition = targetInSight.position;
			} 
			else if(Ears.HearSteps)
			{
				targetPosition = Ears.SoundSourcePosition;
			}
			goFindPlayer = true;
			
			return true;
		}
		
		// here he is done following the player because he got away
		if(status == Status.Following)
		{
			SawOrHeardTarget = false;
		}
		return false;
	}
	
	// zombie action to go to the player
	void MoveToTarget()
	{
		if(AttackTarget != null)
		{
    		// A null target leaves the previous destination in place.
    		agent.SetDestination(AttackTarget.position);
		}
	}
	
	// physics forces to do not be pushed around and cross walls
	void ApplyGravity()
	{
		if(IsDead)
		{
			return;
		}
		if ( CurrentSpeed > 0)
		{
			Vector3 verticalVelocity = new Vector3( 0.0f, -1.0f, 0.0f);
       	}
	}
	
	void RotateTowards()
	{
		
	}

	// attack the enemy
	public void Attack( GameObject pl)
	{
		if( !isAttacking || hitPlayer)
		{
			return;
		}
		TPSA_PlayerController playerController = pl.GetComponent<TPSA_PlayerController>();
		if( playerController != null)
		{
			TPSA_Damage damage = new TPSA_Damage();
			// An empty hit carries no point or normal, and Power 0 adds no push.
			damage.hit = new RaycastHit();
			damage.collider = pl.GetComponent<Collider>();
			damage.Damage = Damage;
			damage.Power = 0f;
			// DontRequireReceiver avoids an error when no ReceiveDamage handler exists on the
			// player or its parents.
			playerController.SendMessageUpwards("ReceiveDamage", 
                                      	damage, 
                                      	SendMessageOptions.DontRequireReceiver);
			hitPlayer = true;
		}
		playerController = null;
	}
	
	public void ProtectHead()
	{
		
	}
	
	public void ReceiveDamage( TPSA_Damage dmg)
	{
		if(IsDead || isWounded)
		{
			return;
		}
		
		if( Life > 0)
		{
			Debug.Log ("Goli Lag Gye");
			Life -= dmg.Damage;
			animator.SetBool("GetHit", true);
			if (Life <= 0)
			{
				Die();
			}
		}
	}
	
	IEnumerator WaitRecoverTime()
	{
		yield return new WaitForSeconds(15f);
	}
	
	IEnumerator WaitProjectHead()
	{
		yield return new WaitForSeconds(10f);
	}
	
	public void Die()
	{
		if(!IsDead)
		{
			IsDead = true;
			animator.SetBool("Die", true);
			GUI_Controller.KilledAnimals++;
			GameController.waveIndexCounter++;
		}
	}
}
