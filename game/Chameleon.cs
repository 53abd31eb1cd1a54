using System;
using UnityEngine;
using UnityScript.Lang;

using Boo.Lang.Runtime;
[Serializable]
[RequireComponent(typeof(CharacterController))]
[RequireComponent(typeof(CharacterControl))]
public partial class Chameleon : MonoBehaviour
{
	public CharacterControl mChar;
	
	private Transform transform_0;
	private GameGui gameGui_0;
	public AudioClip footStep_left;
	
	public AudioClip footStep_right;
	
	public AudioClip nAttack_bowFx1;
	
	private AudioClip audioClip_0;
	
	private AudioClip audioClip_1;
	
	private AudioClip audioClip_2;
	
	private GameObject gameObject_0;
	
	private GameObject gameObject_1;
	
	private GameObject gameObject_2;
	
	private GameObject gameObject_3;
	
	private AudioClip audioClip_3;
	
	private AudioClip audioClip_4;
	
	private GameObject gameObject_4;
	
	private AudioClip audioClip_5;
	
	private GameObject gameObject_5;
	
	private AudioClip audioClip_6;
	
	private AudioClip audioClip_7;
	
	private GameObject gameObject_6;
	
	private AudioClip audioClip_8;
	
	private AudioClip audioClip_9;
	
	private GameObject gameObject_7;
	
	private GameObject gameObject_8;
	
	private AudioClip audioClip_10;
	
	private AudioClip audioClip_11;
	
	private AudioClip audioClip_12;
	
	public bool isBlend;
	
	private GameObject gameObject_9;
	
	private GameObject gameObject_10;
	
	private AudioClip audioClip_13;
	
	private AudioClip audioClip_14;
	
	private AudioClip audioClip_15;
	
	private AudioClip audioClip_16;
	
	private GameObject gameObject_11;
	
	private AudioClip audioClip_17;
	
	private AudioClip audioClip_18;
	
	private GameObject gameObject_12;
	
	private AudioClip audioClip_19;
	
	private AudioClip audioClip_20;
	
	private GameObject gameObject_13;
	
	private GameObject gameObject_14;
	
	private AudioClip audioClip_21;
	
	private AudioClip audioClip_22;
	
	private GameObject gameObject_15;
	
	private AudioClip audioClip_23;
	
	private AudioClip audioClip_24;
	
	private AudioClip audioClip_25;
	
	private AudioClip audioClip_26;
	
	private GameObject gameObject_16;
	
	private AudioClip audioClip_27;
	
	private AudioClip audioClip_28;
	
	private GameObject gameObject_17;
	
	private GameObject gameObject_18;
	
	private GameObject gameObject_19;
	
	private AudioClip audioClip_29;
	
	private AudioClip audioClip_30;
	
	private GameObject gameObject_20;
	
	private GameObject gameObject_21;
	
	private AudioClip audioClip_31;
	
	private AudioClip audioClip_32;
	
	private GameObject gameObject_22;
	
	private GameObject gameObject_23;
	
	private GameObject gameObject_24;
	
	private GameObject gameObject_25;
	
	private AudioClip audioClip_33;
	
	private AudioClip audioClip_34;
	
	private GameObject gameObject_26;
	
	private AudioClip audioClip_35;
	
	private AudioClip audioClip_36;
	
	private AudioClip audioClip_37;
	
	private AudioClip audioClip_38;
	
	private GameObject gameObject_27;
	
	private AudioClip audioClip_39;
	
	private AudioClip audioClip_40;
	
	private GameObject gameObject_28;
	
	private GameObject gameObject_29;
	
	private GameObject gameObject_30;
	
	private AudioClip audioClip_41;
	
	private AudioClip audioClip_42;
	
	private GameObject gameObject_31;
	
	private GameObject auxObject;
	
	private GameObject gameObject_32;
	
	private GameObject gameObject_33;
	
	private AudioClip audioClip_43;
	
	private AudioClip audioClip_44;
	
	private AudioClip audioClip_45;
	
	private AudioClip audioClip_46;
	
	private AudioClip audioClip_47;
	
	private AudioClip audioClip_48;
	
	private AudioClip audioClip_49;
	
	private AudioClip audioClip_50;
	
	private GameObject gameObject_34;
	
	private GameObject gameObject_35;
	
	private GameObject gameObject_36;
	
	private GameObject gameObject_37;
	
	private GameObject gameObject_38;
	
	private GameObject gameObject_39;
	
	private GameObject gameObject_40;
	
	private GameObject gameObject_41;
	
	private GameObject gameObject_42;
	
	private AudioClip audioClip_51;
	
	private AudioClip audioClip_52;
	
	private AudioClip audioClip_53;
	
	private AudioClip audioClip_54;
	
	private AudioClip audioClip_55;
	
	private AudioClip audioClip_56;
	
	private AudioClip audioClip_57;
	
	private AudioClip audioClip_58;
	
	private GameObject gameObject_43;
	
	private GameObject gameObject_44;
	
	private GameObject gameObject_45;
	
	private GameObject gameObject_46;
	
	private GameObject gameObject_47;
	
	private AudioClip audioClip_59;
	
	private AudioClip audioClip_60;
	
	private GameObject gameObject_48;
	
	private UnityScript.Lang.Array array_0;
	
	private GameObject gameObject_49;
	
	private AudioClip audioClip_61;
	
	private AudioClip audioClip_62;
	
	private GameObject gameObject_50;
	
	private AudioClip audioClip_63;
	
	private AudioClip audioClip_64;
	
	private GameObject gameObject_51;
	
	private GameObject gameObject_52;
	
	private GameObject gameObject_53;
	
	private AudioClip audioClip_65;
	
	private AudioClip audioClip_66;
	
	private GameObject gameObject_54;
	
	private GameObject gameObject_55;
	
	private GameObject gameObject_56;
	
	private AudioClip audioClip_67;
	
	private AudioClip audioClip_68;
	
	private GameObject gameObject_57;
	
	private GameObject gameObject_58;
	
	private AudioClip audioClip_69;
	
	private GameObject gameObject_59;
	
	private AudioClip audioClip_70;
	
	private AudioClip audioClip_71;
	
	private GameObject gameObject_60;
	
	private GameObject gameObject_61;
	
	private AudioClip audioClip_72;
	
	private AudioClip audioClip_73;
	
	private GameObject gameObject_62;
	
	private GameObject gameObject_63;
	
	private AudioClip audioClip_74;
	
	private AudioClip audioClip_75;
	
	private GameObject gameObject_64;
	
	private GameObject gameObject_65;
	
	private AudioClip audioClip_76;
	
	private AudioClip audioClip_77;
	
	private GameObject gameObject_66;
	
	private GameObject gameObject_67;
	
	private GameObject gameObject_68;
	
	private GameObject gameObject_69;
	
	private GameObject gameObject_70;
	
	private AudioClip audioClip_78;
	
	private AudioClip audioClip_79;
	
	private GameObject gameObject_71;
	
	private AudioClip audioClip_80;
	
	private AudioClip audioClip_81;
	
	private GameObject gameObject_72;
	
	private AudioClip audioClip_82;
	
	private AudioClip audioClip_83;
	
	private AudioClip audioClip_84;
	
	private AudioClip audioClip_85;
	
	private float float_0;
	
	private float auxValue;
	
	private float float_1;
	
	private string string_0;
	
	private int int_0;
	
	private float float_2;
	
	private AudioClip audioClip_86;
	
	private AudioClip audioClip_87;
	
	private AudioClip audioClip_88;
	
	private AudioClip audioClip_89;
	
	private GameObject gameObject_73;
	
	private AudioClip audioClip_90;
	
	private AudioClip audioClip_91;
	
	private AudioClip audioClip_92;
	public Chameleon()
	{
		string_0 = "none";
	}

	public virtual void Awake()
	{
		mChar = (CharacterControl)this.GetComponent(typeof(CharacterControl));
		// Starting in standby lets PlayerControl run on the first frame.
		mChar.actionState = "standby";
		transform_0 = transform;
		// Camera.main must exist and carry a GameGui when Awake runs.
		gameGui_0 = (GameGui)(Camera.main.GetComponent(typeof(GameGui)));
		// The int overload returns a whole number from 0 to 11, so float_2 starts below the 12
		// that the pet rescue requires.
		float_2 = UnityEngine.Random.Range(0, 12);
	}

	public virtual void Start()
	{
		// Game types above 4 start these cooldowns at spawn, scaled by agility. They also let
		// footsteps play for copies this client does not own.
		if ((Game.mGameType > 4))
		{
			mChar.addTimeOut("zeroShot", mChar.agiAdjust((float)60));
			mChar.addTimeOut("thunderDragon", mChar.agiAdjust((float)90));
		}
	}

	public virtual void playLeftFootEvent(AnimationEvent animEvent)
	{
		if (mChar.isMine || Game.mGameType > 4) { audio.PlayOneShot(footStep_left); }
	}

	public virtual void playRightFootEvent(AnimationEvent animEvent)
	{
		if (mChar.isMine || Game.mGameType > 4) { audio.PlayOneShot(footStep_right); }
	}

	public virtual void Update()
	{
		// Blend ends as soon as the action leaves standby or run, unless the command is
		// perfectBlend or cAttack1.
		if (isBlend && mChar.actionState != "standby" && mChar.actionState != "run" && mChar.myCommand != "perfectBlend" && mChar.myCommand != "cAttack1")
		{
			isBlend = false;
			mChar.removeStatus("blend");
		}
		
		// A destroyed controller or the hide status skips everything below, including the death
		// check.
		if ((bool)mChar && !mChar.hasStatus("hide"))
		{
			
			if (Game.mGameType > 4)
			{
				if (mChar.isMine)
				{
					WeaponUpdate();
				}
				if (mChar.isMine)
				{
					TrinketUpdate();
				}
				if (mChar.isMine)
				{
					BootUpdate();
				}
				if (mChar.isMine)
				{
					PetUpdate();
				}
			}
			
			if (mChar.isControlled)
			{
				
				// Movement input is applied only in standby or run, so other actions keep the
				// movement they set themselves.
				if ((mChar.actionState == "standby" || mChar.actionState == "run"))
				{
					PlayerControl();
				}
			}
			
			if (mChar.hp <= 0 && mChar.actionState != "dead")
			{
				
				if ((bool)mChar.isMine)
				{
					
					// blackServant is removed in place of any revive, and hp is left at or below
					// 0, so the next frame checks autoLife, the pet and death again.
					if (mChar.getStatus("blackServant") != null)
					{
						
						mChar.RPC_RemoveStatus("blackServant");
					}
					else if ((mChar.getStatus("autoLife") != null && mChar.getStatus("death") == null))
					{
						
						// The status is read before RPC_RemoveStatus so that sLv and sID are still
						// available for the heal. For example, sLv 3 heals 300.
						statusClass autoLife = mChar.getStatus("autoLife");
						// Setting hp to 1 right away keeps the next frame from entering this death
						// branch again before the heal arrives.
						mChar.hp = 1;
						mChar.RPC_RemoveStatus("autoLife");
						mChar.RPC_createEffect("autoLife");
						mChar.RPC_AddHeal(254, (autoLife.sLv * 100), 0, 0, 0, 0, autoLife.sID);
					}
					else if (float_2 >= (float)12 && Stringf.getString(mChar.pet, 0, 5) == "p_sab" && UnityEngine.Random.Range(0, 100) <= mChar.lckAdjust(3 + Stringf.getLastDigit(mChar.pet)) && mChar.getStatus("death") == null)
					{
						
						mChar.hp = 1;
						mChar.RPC_AddHeal(1, 100, 0, 0, 0, 0, mChar.ActorNr);
						// Resetting float_2 means the rescue cannot fire again until float_2
						// climbs back to 12.
						float_2 = 0;
						Chat.SubmitChat("none", "Small Anubi doesn't want you to die!", eChatType.system, eChatMode.system);
					}
					else
					{
						
						StartCoroutine(RPC_dead(new UnityScript.Lang.Array(new object[]{transform.position, transform.forward})));
						// Without an initialized PhotonClient, the death plays only locally and no
						// DeadEvent is raised.
						if (PhotonClient.IsInitialized())
						{
							
							mChar.DeadEvent();
						}
					}
				}
				else
				{
					
					// Copies this client does not own never die locally. Their hp is held at 1,
					// and only the owner runs the revive and death branches.
					mChar.hp = 1;
				}
			}
			else
			{
				
				if (mChar.hp > 0 && mChar.ko <= 0 && mChar.actionState != "ko" && mChar.actionState != "dead")
				{
					
					if (mChar.isMine)
					{
						
						StartCoroutine(RPC_ko(new UnityScript.Lang.Array(new object[]{transform.position, transform.forward})));
						if (PhotonClient.IsInitialized())
						{
							
							mChar.KoEvent();
						}
					}
					else
					{
						// Setting ko to 1 makes the ko <= 0 test fail, so a remote copy enters
						// this branch only once.
						mChar.ko = 1;
					}
				}
			}
		}
	}

	public virtual void PlayerControl()
	{
		if (Talnerex.__spear931 && mChar.isPlayer) { mChar.recieveGravity = false; }
		float speed = mChar.moveSpeed;
		float runSpeed = mChar.runSpeed;
		
		UnityEngine.Vector3 cameraFlat = Vector3.zero;
		UnityEngine.Vector3 moveVector = Vector3.zero;
		float distanceToTick = 0;
		
		if (Game.mGameType == 2 || Game.mGameType == 3)
		{
			// Game types 2 and 3 hold run speed between 4 and 8.
			runSpeed = Mathf.Clamp(runSpeed, 4, 8);
		}
		
		if (mChar.isMine)
		{

			if (((int)mChar.CFlags & 4) != 0 || (Talnerex.__spear931 && mChar.isPlayer))
			{
				
				cameraFlat = Camera.main.transform.TransformDirection(Vector3.forward);
				// Removing y keeps camera pitch from tilting the movement or shortening it.
				cameraFlat.y = 0;
				cameraFlat = cameraFlat.normalized;
				
				// (z, 0, -x) is the flattened camera forward turned 90° about Y. A forward of
				// (0,0,1) gives a right of (1,0,0).
				moveVector = Input.GetAxisRaw("Vertical")*cameraFlat+Input.GetAxisRaw("Horizontal")*new Vector3(cameraFlat.z, 0, -cameraFlat.x);
				// Normalizing keeps diagonal input at length 1 instead of about 1.41, so diagonal
				// movement is no faster.
				moveVector = moveVector.normalized;
				
				if (mChar.hasStatus("drunk"))
				{
					// The drunk status reverses the direction of input.
					moveVector *= -1;
				}
				
				bool isRunning = false;
				if (Game.mGameState == eGameState.Normal)
				{
					
					if (Talnerex.__spear931 && mChar.isPlayer) { moveVector.y += Convert.ToSingle(Input.GetKey(KeyCode.Space)) - Convert.ToSingle(Input.GetKey(KeyCode.LeftControl)); }
					
					if (moveVector != Vector3.zero && !Chat.ChatActive && !Input.GetKey(KeyCode.LeftAlt))
					{
						
						mChar.actionState = "run";
						 // Speed eases toward runSpeed, capped at 12. At 60 fps, 4 × deltaTime
						 // closes about 6.7% of the gap each frame.
						 speed = Mathf.Lerp(speed, Mathf.Clamp(runSpeed, 0, 12), 4*Time.deltaTime);
						transform.rotation = Quaternion.LookRotation(moveVector);
						animation.Play("run");
						animation.wrapMode = WrapMode.Loop;
						isRunning = true;
					}
				}
				if (!isRunning)
				{
					mChar.actionState = "standby";
					speed = Mathf.Lerp(speed, 0, 4*Time.deltaTime);
					// Speed snaps to 0 below 10% of runSpeed. For example, with runSpeed 6 it
					// stops under 0.6.
					if (speed < 0.1f*runSpeed)
					{
						
						speed = 0;
					}
					animation.CrossFade("root", 0.2f);
					animation.wrapMode = WrapMode.Loop;
				}
			}
			else if ((mChar.actionState == "standby" || mChar.actionState == "run") && mChar.verticalSpeed < -9.18f)
			{
				speed = Mathf.Lerp(speed, 0, 4*Time.deltaTime);
				PlayAnimation("falling", 0.2f);
				animation.wrapMode = WrapMode.Loop;
			}
		}
		else
		{
			
			moveVector = Math.vFlat(mChar.nPosition-transform.position);
			// This is a squared distance, so the thresholds 0.01, 0.1 and 1 match distances of
			// 0.1, about 0.32 and 1 unit.
			distanceToTick = moveVector.sqrMagnitude;
			if (mChar.nSpeed != 0)
			{
				if (distanceToTick > runSpeed)
				{
					// If the copy has fallen too far behind, it is placed 0.1 × speed behind the
					// networked position along its facing.
					transform.position = mChar.nPosition-0.1f*speed*mChar.transform.forward;
				}
				else if (distanceToTick > 0.01f)
				{
					if (distanceToTick > 1)
					{
						speed = Mathf.Lerp(speed, 1.2f*runSpeed, 10*Time.deltaTime);
					}
					else
					{
						speed = Mathf.Lerp(speed, mChar.nSpeed, 10*Time.deltaTime);
					}
					if (Vector3.Dot(transform.forward, moveVector) > 0.5f)
					{
						transform.rotation = Quaternion.LookRotation(Vector3.Slerp(transform.forward, moveVector, 10*Time.deltaTime));
					}
					else
					{
						transform.rotation = Quaternion.LookRotation(moveVector);
					}
					animation.Play("run");
					animation.wrapMode = WrapMode.Loop;
				}
				else if (Time.time > mChar.nSpeed+0.3f)
				{
					
					speed = Mathf.Lerp(speed, 0, 4*Time.deltaTime);
					if (speed < 0.01f)
					{
						
						speed = 0;
					}
					transform.rotation = Quaternion.LookRotation(mChar.nDirection);
					animation.CrossFade("root", 0.2f);
					animation.wrapMode = WrapMode.Loop;
				}
			}
			else if (speed != 0)
			{
				
				if (distanceToTick > runSpeed)
				{
					
					if (!mChar.isControlled)
					{
						
						transform.position = mChar.nPosition;
					}
				}
				else if (distanceToTick > 0.01f)
				{
					transform.rotation = Quaternion.LookRotation(Vector3.Slerp(transform.forward, moveVector, 10*Time.deltaTime));
					if (distanceToTick > 0.1f)
					{
						speed = Mathf.Lerp(speed, runSpeed, 10*Time.deltaTime);
					}
					else
					{
						speed = Mathf.Lerp(speed, 1, 10*Time.deltaTime);
					}
					animation.CrossFade("run", 0.5f);
					animation.wrapMode = WrapMode.Loop;
				}
				else
				{
					transform.rotation = Quaternion.LookRotation(mChar.nDirection);
					speed = 0;
					animation.CrossFade("root", 0.2f);
					animation.wrapMode = WrapMode.Loop;
				}
			}
			else
			{
				animation.CrossFade("root", 0.2f);
				animation.wrapMode = WrapMode.Loop;
			}
		}
		
		// moveSpeed is read at the start of the call and written back here, so every Lerp
		// continues from the previous frame's speed.
		mChar.vMovement = moveVector;
		mChar.moveSpeed = speed;
	}

	public virtual void PlayAnimation(string nAnimationName, float nCrossFadeTime)
	{
		// A missing clip is added through AddAnimation before it plays. A cross-fade time of 0 or
		// less plays the clip at once without blending.
		if ((bool)animation[nAnimationName])
		{
			if (nCrossFadeTime <= 0)
			{
				animation.Play(nAnimationName);
			}
			else
			{
				animation.CrossFade(nAnimationName, nCrossFadeTime);
			}
		}
		else if (AddAnimation(nAnimationName))
		{
			if (nCrossFadeTime <= 0)
			{
				animation.Play(nAnimationName);
			}
			else
			{
				animation.CrossFade(nAnimationName, nCrossFadeTime);
			}
		}
		else
		{
			Debug.LogError("Cannot find" + nAnimationName);
		}
	}
}
