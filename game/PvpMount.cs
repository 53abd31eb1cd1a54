/*
 * Turns a character into a networked mount: it derives the mount's stats from its rider, moves it
 * each frame and syncs its attacks. Awake binds the CharacterControl that holds the shared state:
 * actionState, hp, ko, moveSpeed and vMovement. Update runs PlayerControl, which reads input on
 * the owning client and steers toward the last received network position on other clients. Update
 * also starts death or knockout. ActionEvent packs an attack name and its positions into a network
 * event, and onActionEvent unpacks the same keys and replays the attack on every client that does
 * not own the mount.
 */
using System;
using System.Collections;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]
public partial class PvpMount : MonoBehaviour
{
	/// <summary>
	/// The CharacterControl on this same GameObject, set in Awake. Every other method reads and
	/// writes its fields, so Awake must run before them.
	/// </summary>
	public CharacterControl mChar;

	/// <summary>
	/// The rider whose stats and gear are copied in onMount. It stays unset until onMount is
	/// called.
	/// </summary>
	public CharacterControl mOwnerChar;

	public CameraEffect mCameraEffect;

	public eMountType mMountType;

	/// <summary>
	/// The earliest Time.time at which PlayerControl may apply motion blur again. It limits the
	/// effect to once every 0.3 seconds.
	/// </summary>
	private float nextMotionBlurTime;

	public AudioClip footStep_run1;

	public AudioClip footStep_run2;

	/// <summary>
	/// Flips on every run footstep so the two run clips alternate.
	/// </summary>
	private bool useFirstRunStep;

	public AudioClip footStep_walk;

	public GameObject[] nAttackTriggerList;

	public GameObject[] rAttackTriggerList;

	private GameObject nAttack_hit_fx;

	private GameObject wolfNAttackPrefab;

	private AudioClip wolfNAttack2Voice;

	private GameObject wolfRAttackPrefab;

	private AudioClip wolfNAttack4Voice;

	private GameObject wolfNAttackHitPrefab;

	private AudioClip wolfNAttackHitSound;

	private float nextWolfHitSoundTime;

	private GameObject bisonNAttackPrefab;

	private AudioClip audioClip_3;

	private GameObject bisonRAttackPrefab;

	private AudioClip audioClip_4;

	private GameObject bisonNAttackHitPrefab;

	private AudioClip bisonNAttackHitSound;

	private float nextBisonHitSoundTime;

	private AudioClip pandaNAttackSound;

	private AudioClip pandaNAttack1Voice;

	private GameObject pandaNAttackHitPrefab;

	private GameObject pandaRAttackPrefab;

	private AudioClip pandaNAttack3Voice;

	private GameObject whaleNAttackPrefab;

	private AudioClip whaleNAttack1Voice;

	private GameObject whaleNAttackHitPrefab;

	private GameObject whaleRAttackPrefab;

	private AudioClip whaleNAttack3Voice;

	private GameObject catNAttackPrefab;

	private AudioClip catNAttack1Voice;

	private GameObject catRAttackPrefab;

	private AudioClip catNAttack4Voice;

	private GameObject catRAttackHitPrefab;

	private GameObject chameleonRAttackPrefab;

	private GameObject chameleonNAttackFirePrefab;

	private GameObject chameleonNAttackHitPrefab;

	private GameObject rabbitNAttackFirePrefab;

	private AudioClip rabbitNAttack1Voice;

	private GameObject rabbitNAttackHitPrefab;

	private AudioClip rabbitCast1Voice;

	private GameObject moleNAttackFirePrefab;

	private GameObject moleNAttackHitPrefab;

	private GameObject moleRAttackFirePrefab;

	private GameObject moleRAttackHitPrefab;

	private AudioClip monkeyNAttackSound;

	private AudioClip monkeyNAttack1Voice;

	private GameObject monkeyNAttackHitPrefab;

	private GameObject monkeyRAttackPrefab;

	private AudioClip monkeyCastVoice;

	private GameObject sheepNAttackPrefab;

	private AudioClip sheepNAttack1Voice;

	private GameObject sheepNAttackFirePrefab;

	private GameObject sheepNAttackHitPrefab;

	private GameObject sheepRAttackPrefab;

	private AudioClip sheepNAttack2Voice;

	private AudioClip penguinNAttack1Voice;

	private GameObject penguinNAttackFirePrefab;

	private GameObject penguinNAttackHitPrefab;

	private GameObject penguinRAttackPrefab;

	private AudioClip penguinCastVoice;

	private AudioClip batNAttack1Voice;

	private GameObject batNAttackFirePrefab;

	private AudioClip batNAttackSound;

	private GameObject batNAttackHitPrefab;

	private GameObject batRAttackPrefab;

	private AudioClip batNAttack4Voice;

	/// <summary>
	/// Sets the shared action state to "standby" so that Update's first movement check passes.
	/// Camera.main must exist when this runs, or the GetComponent call on it throws.
	/// </summary>
	public virtual void Awake()
	{
		mChar = (CharacterControl)GetComponent(typeof(CharacterControl));
		mChar.actionState = "standby";
		mChar.actionTime = Time.time;
		mChar.myCommand = "none";
		mCameraEffect = (CameraEffect)Camera.main.GetComponent(typeof(CameraEffect));
	}

	/// <summary>
	/// Called by an animation event on each run step. On clients that don't own the mount it is
	/// silent while the game type is 4 or below.
	/// </summary>
	public virtual void playRunStepEvent(AnimationEvent animEvent)
	{
		if (!mChar.isMine && Game.mGameType <= 4)
		{
			return;
		}
		if (useFirstRunStep)
		{
			if ((bool)footStep_run1)
			{
				audio.PlayOneShot(footStep_run1);
			}
		}
		else if ((bool)footStep_run2)
		{
			audio.PlayOneShot(footStep_run2);
		}
		// The toggle flips even when the chosen clip is unassigned, so the order of the two clips
		// stays fixed.
		useFirstRunStep = !useFirstRunStep;
	}

	/// <summary>
	/// Uses the same owner and game-type check as playRunStepEvent, written the other way round.
	/// There is only one walk clip, so there is nothing to alternate.
	/// </summary>
	public virtual void playWalkStepEvent(AnimationEvent animEvent)
	{
		if ((mChar.isMine || Game.mGameType > 4) && (bool)footStep_walk)
		{
			audio.PlayOneShot(footStep_walk);
		}
	}

	/// <summary>
	/// Gives the mount each of the rider's eight base stats plus 20, then derives the maximum pools
	/// from those stats. Current hp, mp, sp and ko keep the rider's fraction of each pool. For
	/// example, a rider with vit 30 and hp 60 of 300 gives the mount vit 50, mhp 500 and hp
	/// floor(500*60/300) = 100.
	/// </summary>
	public virtual void onMount(CharacterControl nOwnerChar)
	{
		mOwnerChar = nOwnerChar;
		mChar.atk = nOwnerChar.getNoDeltaStat(0) + 20;
		mChar.def = nOwnerChar.getNoDeltaStat(1) + 20;
		mChar.agi = nOwnerChar.getNoDeltaStat(2) + 20;
		mChar.vit = nOwnerChar.getNoDeltaStat(3) + 20;
		mChar.mag = nOwnerChar.getNoDeltaStat(4) + 20;
		mChar.cha = nOwnerChar.getNoDeltaStat(5) + 20;
		mChar.tal = nOwnerChar.getNoDeltaStat(6) + 20;
		mChar.lck = nOwnerChar.getNoDeltaStat(7) + 20;
		mChar.mhp = mChar.vit * 10;
		mChar.mmp = mChar.mag * 3;
		// Tal 50 gives floor(50*0.2)+10 = 20.
		mChar.msp = Mathf.FloorToInt((float)mChar.tal * 0.2f) + 10;
		mChar.mko = Mathf.FloorToInt(mChar.def / 3) + 10;
		// The multiply happens before the divide, and the result is floored, so the mount never
		// gets more than the rider's share of the pool.
		mChar.hp = Mathf.FloorToInt((float)((double)((float)mChar.mhp * (1f * nOwnerChar.hp)) / (double)nOwnerChar.mhp));
		mChar.mp = Mathf.FloorToInt((float)((double)((float)mChar.mmp * (1f * nOwnerChar.mp)) / (double)nOwnerChar.mmp));
		mChar.sp = Mathf.FloorToInt((float)((double)((float)mChar.msp * (1f * nOwnerChar.sp)) / (double)nOwnerChar.msp));
		mChar.ko = Mathf.FloorToInt((float)((double)((float)mChar.mko * (1f * nOwnerChar.ko)) / (double)nOwnerChar.mko));
		if ((bool)mOwnerChar)
		{
			// SendMessage calls the matching method on every component of this GameObject. The
			// mount therefore shows the rider's skin and equipment without this class knowing
			// which component draws them.
			gameObject.SendMessage("SetSkin", mOwnerChar.Skin);
			gameObject.SendMessage("EquipWeapon", mOwnerChar.weapon);
			gameObject.SendMessage("EquipArmor", mOwnerChar.armor);
			gameObject.SendMessage("EquipAccessory", mOwnerChar.accessory);
			gameObject.SendMessage("EquipTrinket", mOwnerChar.trinket);
		}
	}

	/// <summary>
	/// Movement runs only while the mount is controlled and standing by or running. Attack and
	/// knockout states freeze input because they set actionState to something else.
	/// </summary>
	public virtual void Update()
	{
		if (mChar.isControlled && (mChar.actionState == "standby" || mChar.actionState == "run"))
		{
			PlayerControl();
		}
		// Death is checked before knockout, so a mount whose hp and ko both reach zero in the same
		// frame only dies.
		if (mChar.hp <= 0 && mChar.actionState != "dead")
		{
			if (mChar.isMine)
			{
				// Only the owning client starts death, and it passes its own position and facing.
				RPC_dead(new UnityScript.Lang.Array(new object[2] { transform.position, transform.forward }));
				if (PhotonClient.IsInitialized())
				{
					mChar.DeadEvent();
				}
			}
			else
			{
				// A non-owning client pins hp at 1 so it won't start death itself. It waits for
				// the owner's death to reach it.
				mChar.hp = 1;
			}
		}
		else if (mChar.hp > 0 && mChar.ko <= 0 && (mChar.actionState != "ko" && mChar.actionState != "dead"))
		{
			if (mChar.isMine)
			{
				RPC_ko(new UnityScript.Lang.Array(new object[2] { transform.position, transform.forward }));
				if (PhotonClient.IsInitialized())
				{
					mChar.KoEvent();
				}
			}
			else
			{
				// A copy on another client pins ko at 1, for the same reason that hp is pinned
				// above.
				mChar.ko = 1;
			}
		}
	}

	/// <summary>
	/// Sends one attack stage to the other clients as event 74. Each name maps to a code: a
	/// positive code starts an attack, a negative code reports its hit, and three-digit codes mark
	/// projectile stages. Nothing is sent when PhotonClient isn't initialized.
	/// </summary>
	public virtual void ActionEvent(string ActionName, Vector3 nPos, Vector3 tPos, int tID)
	{
		if (!PhotonClient.IsInitialized())
		{
			return;
		}
		// An unknown name is logged but still sent, with code 0. The receiver then reaches its
		// default branch and logs code 0.
		int actionCode = 0;
		switch (ActionName)
		{
		case "RPC_nAttack_wolf":
			actionCode = 1;
			break;
		case "RPC_nAttack_wolf_hit":
			actionCode = -1;
			break;
		case "RPC_nAttack_bison":
			actionCode = 2;
			break;
		case "RPC_nAttack_bison_hit":
			actionCode = -2;
			break;
		case "RPC_nAttack_panda":
			actionCode = 3;
			break;
		case "RPC_nAttack_panda_hit":
			actionCode = -3;
			break;
		case "RPC_nAttack_whale":
			actionCode = 4;
			break;
		case "RPC_nAttack_whale_hit":
			actionCode = -4;
			break;
		case "RPC_nAttack_cat":
			actionCode = 5;
			break;
		case "RPC_nAttack_chameleon":
			actionCode = 6;
			break;
		case "RPC_nAttack_chameleon_fire":
			actionCode = 61;
			break;
		case "RPC_nAttack_chameleon_hit":
			actionCode = -6;
			break;
		case "RPC_nAttack_rabbit":
			actionCode = 7;
			break;
		case "RPC_nAttack_rabbit_hit":
			actionCode = -7;
			break;
		case "RPC_nAttack_mole":
			actionCode = 8;
			break;
		case "RPC_nAttack_mole_fire":
			actionCode = 81;
			break;
		case "RPC_nAttack_mole_hit":
			actionCode = -8;
			break;
		case "RPC_nAttack_monkey":
			actionCode = 9;
			break;
		case "RPC_nAttack_sheep":
			actionCode = 10;
			break;
		case "RPC_nAttack_sheep_fire":
			actionCode = 101;
			break;
		case "RPC_nAttack_sheep_hit":
			actionCode = -10;
			break;
		case "RPC_nAttack_penguin":
			actionCode = 11;
			break;
		case "RPC_nAttack_penguin_fire":
			actionCode = 111;
			break;
		case "RPC_nAttack_penguin_hit":
			actionCode = -11;
			break;
		case "RPC_nAttack_bat":
			actionCode = 12;
			break;
		case "RPC_nAttack_bat_fire":
			actionCode = 121;
			break;
		case "RPC_nAttack_bat_hit":
			actionCode = -12;
			break;
		case "RPC_rAttack_wolf":
			actionCode = 21;
			break;
		case "RPC_rAttack_bison":
			actionCode = 22;
			break;
		case "RPC_rAttack_panda":
			actionCode = 23;
			break;
		case "RPC_rAttack_whale":
			actionCode = 24;
			break;
		case "RPC_rAttack_cat":
			actionCode = 25;
			break;
		case "RPC_rAttack_cat_hit":
			actionCode = -25;
			break;
		case "RPC_rAttack_chameleon":
			actionCode = 26;
			break;
		case "RPC_rAttack_rabbit":
			actionCode = 27;
			break;
		case "RPC_rAttack_mole":
			actionCode = 28;
			break;
		case "RPC_rAttack_mole_fire":
			actionCode = 281;
			break;
		case "RPC_rAttack_monkey":
			actionCode = 29;
			break;
		case "RPC_rAttack_sheep":
			actionCode = 30;
			break;
		case "RPC_rAttack_penguin":
			actionCode = 31;
			break;
		case "RPC_rAttack_bat":
			actionCode = 32;
			break;
		default:
			Debug.Log("Unknown Action Name:" + ActionName);
			break;
		}
		// Positions are sent as integers at 1/50-unit precision. For example, x = 12.345 becomes
		// round(617.25) = 617, and onActionEvent multiplies by 0.02 to get 12.34.
		int posX = Mathf.RoundToInt(nPos.x * 50f);
		int posY = Mathf.RoundToInt(nPos.y * 50f);
		int posZ = Mathf.RoundToInt(nPos.z * 50f);
		// Target vectors use the finer factor of 200, and onActionEvent reverses it by multiplying
		// by 0.005.
		int targetX = Mathf.RoundToInt(200f * tPos.x);
		int targetY = Mathf.RoundToInt(200f * tPos.y);
		int targetZ = Mathf.RoundToInt(200f * tPos.z);
		// onActionEvent reads these byte keys, so any change to a key must be made on both sides.
		Hashtable eventData = new Hashtable();
		eventData.Add((byte)120, PhotonClient.cInt16(actionCode));
		eventData.Add((byte)122, PhotonClient.cInt16(posX));
		eventData.Add((byte)123, PhotonClient.cInt16(posY));
		eventData.Add((byte)124, PhotonClient.cInt16(posZ));
		eventData.Add((byte)126, PhotonClient.cInt16(targetX));
		eventData.Add((byte)127, PhotonClient.cInt16(targetY));
		eventData.Add((byte)128, PhotonClient.cInt16(targetZ));
		eventData.Add((byte)129, PhotonClient.cInt16(tID));
		PhotonClient.SendEvent(mChar.ActorNr, (byte)74, eventData, true, true);
	}

	/// <summary>
	/// Replays an attack received from another client. Each branch is guarded by !mChar.isMine, so
	/// the owning client ignores its own echoed event. Positive codes, and code 281, start
	/// coroutines that play out over time. The other codes are single calls.
	/// </summary>
	public virtual void onActionEvent(Hashtable evData)
	{
		// The values are sent as integers and unboxed as floats for the positions, which are then
		// multiplied by the reciprocals of ActionEvent's scale factors.
		int actionCode = RuntimeServices.UnboxInt32(evData[(byte)120]);
		Vector3 nPos = 0.02f * new Vector3(RuntimeServices.UnboxSingle(evData[(byte)122]), RuntimeServices.UnboxSingle(evData[(byte)123]), RuntimeServices.UnboxSingle(evData[(byte)124]));
		Vector3 tPos = 0.005f * new Vector3(RuntimeServices.UnboxSingle(evData[(byte)126]), RuntimeServices.UnboxSingle(evData[(byte)127]), RuntimeServices.UnboxSingle(evData[(byte)128]));
		int nActorNr = RuntimeServices.UnboxInt32(evData[(byte)129]);
		switch (actionCode)
		{
		case 1:
			if (!mChar.isMine)
			{
				StartCoroutine_Auto(RPC_nAttack_wolf(nPos, tPos, nActorNr));
			}
			break;
		case -1:
			if (!mChar.isMine)
			{
				RPC_nAttack_wolf_hit(nPos, tPos, nActorNr);
			}
			break;
		case 2:
			if (!mChar.isMine)
			{
				StartCoroutine_Auto(RPC_nAttack_bison(nPos, tPos, nActorNr));
			}
			break;
		case -2:
			if (!mChar.isMine)
			{
				RPC_nAttack_bison_hit(nPos, tPos, nActorNr);
			}
			break;
		case 3:
			if (!mChar.isMine)
			{
				StartCoroutine_Auto(RPC_nAttack_panda(nPos, tPos, nActorNr));
			}
			break;
		case -3:
			if (!mChar.isMine)
			{
				RPC_nAttack_panda_hit(nPos, tPos, nActorNr);
			}
			break;
		case 4:
			if (!mChar.isMine)
			{
				StartCoroutine_Auto(RPC_nAttack_whale(nPos, tPos, nActorNr));
			}
			break;
		case -4:
			if (!mChar.isMine)
			{
				RPC_nAttack_whale_hit(nPos, tPos, nActorNr);
			}
			break;
		case 5:
			if (!mChar.isMine)
			{
				StartCoroutine_Auto(RPC_nAttack_cat(nPos, tPos, nActorNr));
			}
			break;
		case 6:
			if (!mChar.isMine)
			{
				StartCoroutine_Auto(RPC_nAttack_chameleon(nPos, tPos, nActorNr));
			}
			break;
		case 61:
			if (!mChar.isMine)
			{
				RPC_nAttack_chameleon_fire(nPos, tPos, nActorNr);
			}
			break;
		case -6:
			if (!mChar.isMine)
			{
				RPC_nAttack_chameleon_hit(nPos, tPos, nActorNr);
			}
			break;
		case 7:
			if (!mChar.isMine)
			{
				StartCoroutine_Auto(RPC_nAttack_rabbit(nPos, tPos, nActorNr));
			}
			break;
		case -7:
			if (!mChar.isMine)
			{
				RPC_nAttack_rabbit_hit(nPos, tPos, nActorNr);
			}
			break;
		case 8:
			if (!mChar.isMine)
			{
				StartCoroutine_Auto(RPC_nAttack_mole(nPos, tPos, nActorNr));
			}
			break;
		case 81:
			if (!mChar.isMine)
			{
				RPC_nAttack_mole_fire(nPos, tPos, nActorNr);
			}
			break;
		case -8:
			if (!mChar.isMine)
			{
				RPC_nAttack_mole_hit(nPos, tPos, nActorNr);
			}
			break;
		case 9:
			if (!mChar.isMine)
			{
				StartCoroutine_Auto(RPC_nAttack_monkey(nPos, tPos, nActorNr));
			}
			break;
		case 10:
			if (!mChar.isMine)
			{
				StartCoroutine_Auto(RPC_nAttack_sheep(nPos, tPos, nActorNr));
			}
			break;
		case 101:
			if (!mChar.isMine)
			{
				RPC_nAttack_sheep_fire(nPos, tPos, nActorNr);
			}
			break;
		case -10:
			if (!mChar.isMine)
			{
				RPC_nAttack_sheep_hit(nPos, tPos, nActorNr);
			}
			break;
		case 11:
			if (!mChar.isMine)
			{
				StartCoroutine_Auto(RPC_nAttack_penguin(nPos, tPos, nActorNr));
			}
			break;
		case 111:
			if (!mChar.isMine)
			{
				RPC_nAttack_penguin_fire(nPos, tPos, nActorNr);
			}
			break;
		case -11:
			if (!mChar.isMine)
			{
				RPC_nAttack_penguin_hit(nPos, tPos, nActorNr);
			}
			break;
		case 12:
			if (!mChar.isMine)
			{
				StartCoroutine_Auto(RPC_nAttack_bat(nPos, tPos, nActorNr));
			}
			break;
		case 121:
			if (!mChar.isMine)
			{
				RPC_nAttack_bat_fire(nPos, tPos, nActorNr);
			}
			break;
		case -12:
			if (!mChar.isMine)
			{
				RPC_nAttack_bat_hit(nPos, tPos, nActorNr);
			}
			break;
		case 21:
			if (!mChar.isMine)
			{
				StartCoroutine_Auto(RPC_rAttack_wolf(nPos, tPos, nActorNr));
			}
			break;
		case 22:
			if (!mChar.isMine)
			{
				StartCoroutine_Auto(RPC_rAttack_bison(nPos, tPos, nActorNr));
			}
			break;
		case 23:
			if (!mChar.isMine)
			{
				StartCoroutine_Auto(RPC_rAttack_panda(nPos, tPos, nActorNr));
			}
			break;
		case 24:
			if (!mChar.isMine)
			{
				StartCoroutine_Auto(RPC_rAttack_whale(nPos, tPos, nActorNr));
			}
			break;
		case 25:
			if (!mChar.isMine)
			{
				StartCoroutine_Auto(RPC_rAttack_cat(nPos, tPos, nActorNr));
			}
			break;
		case -25:
			if (!mChar.isMine)
			{
				RPC_rAttack_cat_hit(nPos, tPos, nActorNr);
			}
			break;
		case 26:
			if (!mChar.isMine)
			{
				StartCoroutine_Auto(RPC_rAttack_chameleon(nPos, tPos, nActorNr));
			}
			break;
		case 27:
			if (!mChar.isMine)
			{
				StartCoroutine_Auto(RPC_rAttack_rabbit(nPos, tPos, nActorNr));
			}
			break;
		case 28:
			if (!mChar.isMine)
			{
				StartCoroutine_Auto(RPC_rAttack_mole(nPos, tPos, nActorNr));
			}
			break;
		case 281:
			if (!mChar.isMine)
			{
				StartCoroutine_Auto(RPC_rAttack_mole_fire(nPos, tPos, nActorNr));
			}
			break;
		case 29:
			if (!mChar.isMine)
			{
				StartCoroutine_Auto(RPC_rAttack_monkey(nPos, tPos, nActorNr));
			}
			break;
		case 30:
			if (!mChar.isMine)
			{
				StartCoroutine_Auto(RPC_rAttack_sheep(nPos, tPos, nActorNr));
			}
			break;
		case 31:
			if (!mChar.isMine)
			{
				StartCoroutine_Auto(RPC_rAttack_penguin(nPos, tPos, nActorNr));
			}
			break;
		case 32:
			if (!mChar.isMine)
			{
				StartCoroutine_Auto(RPC_rAttack_bat(nPos, tPos, nActorNr));
			}
			break;
		default:
			Debug.Log("Unknown Action Code:" + actionCode);
			break;
		}
	}

	/// <summary>
	/// Computes this frame's heading and speed. The speed starts from mChar.moveSpeed and is
	/// written back at the end, so each Lerp carries on from the previous frame. Animation switches
	/// to "run" when speed is above 0.4*runSpeed and to "walk" otherwise. For example, with
	/// runSpeed 10 the mount runs above 4.
	/// </summary>
	public virtual void PlayerControl()
	{
		float speed = mChar.moveSpeed;
		float runSpeed = mChar.runSpeed;
		float vertical = 0f;
		float horizontal = 0f;
		Vector3 direction = Vector3.zero;
		float distanceSqr = 0f;
		if (mChar.isMine)
		{
			// Local input is read only while bit value 4 of CFlags is set. Otherwise nothing is
			// changed and a zero direction and the unchanged speed are written back.
			if (((int)mChar.CFlags & 4) != 0)
			{
				vertical = Input.GetAxisRaw("Vertical");
				horizontal = Input.GetAxisRaw("Horizontal");
				// Movement input is ignored while chat is open, while Left Alt is held, while the
				// game state is not Normal, and when the stick is pulled back only.
				if (Game.mGameState == eGameState.Normal && !Chat.ChatActive && !Input.GetKey(KeyCode.LeftAlt) && (vertical > 0f || horizontal != 0f))
				{
					if (vertical > 0f)
					{
						mChar.actionState = "run";
						// Forward input accelerates slowly toward runSpeed, which is capped at 12.
						// A horizontal input turns the mount by -1.2 times its value each frame.
						speed = Mathf.Lerp(speed, Mathf.Clamp(runSpeed, 0f, 12f), 0.5f * Time.deltaTime);
						direction = Math.rotateH(transform.forward, -1.2f * horizontal);
						transform.rotation = Quaternion.LookRotation(direction);
						if (speed > 0.4f * runSpeed)
						{
							animation.CrossFade("run");
							// Motion blur needs quality level 3 or higher and a game type above 4.
							// Because nextMotionBlurTime is moved 0.3 s ahead, the effect is
							// applied at most once in that time.
							if (QualitySettings.GetQualityLevel() >= 3 && Game.mGameType > 4 && !(Time.time <= nextMotionBlurTime))
							{
								nextMotionBlurTime = Time.time + 0.3f;
								if ((bool)mCameraEffect)
								{
									mCameraEffect.SetMotionBlur(runSpeed, 5f, 5f, new Vector4(0.5f, 0.5f, 0f, 0f), "burstMask", new Vector4(0f, 0.2f, 0.3f, 0.2f));
								}
							}
						}
						else
						{
							animation.CrossFade("walk");
						}
						animation.wrapMode = WrapMode.Loop;
					}
					else
					{
						mChar.actionState = "run";
						// Sideways input alone slows the mount and turns it twice as sharply as
						// forward input does. It still counts as "run" so the turn isn't cut off.
						speed = Mathf.Lerp(speed, 0f, 2f * Time.deltaTime);
						if (speed < 0.1f * runSpeed)
						{
							speed = 0f;
						}
						direction = Math.rotateH(transform.forward, -2.4f * horizontal);
						transform.rotation = Quaternion.LookRotation(direction);
						if (speed > 0.4f * runSpeed)
						{
							animation.CrossFade("run");
						}
						else
						{
							animation.CrossFade("walk");
						}
						animation.wrapMode = WrapMode.Loop;
					}
				}
				else
				{
					speed = Mathf.Lerp(speed, 0f, 2f * Time.deltaTime);
					direction = transform.forward;
					// With no input the mount coasts down. Below 0.1*runSpeed (1 when runSpeed is
					// 10) it snaps to zero and goes back to standby.
					if (speed < 0.1f * runSpeed)
					{
						mChar.actionState = "standby";
						speed = 0f;
						animation.CrossFade("root");
						animation.wrapMode = WrapMode.Loop;
					}
					else
					{
						mChar.actionState = "run";
						if (speed > 0.4f * runSpeed)
						{
							animation.CrossFade("run");
						}
						else
						{
							animation.CrossFade("walk");
						}
						animation.wrapMode = WrapMode.Loop;
					}
				}
			}
		}
		else
		{
			// On other clients the mount steers toward the last received position. The offset is
			// flattened and left unnormalized, so distanceSqr is the squared horizontal distance
			// to that position.
			direction = Math.vFlat(mChar.nPosition - transform.position);
			distanceSqr = direction.sqrMagnitude;
			if (mChar.nSpeed != 0f)
			{
				// The squared distance is compared with runSpeed itself. With runSpeed 9 the mount
				// teleports when it is more than 3 units off, unless it is controlled.
				if (distanceSqr > runSpeed)
				{
					Transform tr = transform;
					Vector3 nPosition = mChar.nPosition;
					if (!mChar.isControlled)
					{
						tr.position = nPosition;
					}
				}
				else if (distanceSqr > 0.01f)
				{
					// Farther than 1 unit, the mount catches up at 1.2*runSpeed. Closer than that,
					// it matches the received speed.
					if (distanceSqr > 1f)
					{
						speed = Mathf.Lerp(speed, 1.2f * runSpeed, 10f * Time.deltaTime);
					}
					else
					{
						speed = Mathf.Lerp(speed, mChar.nSpeed, 10f * Time.deltaTime);
					}
					// When the dot product of forward and the offset is above 0.5, the turn is
					// smoothed. Otherwise the mount faces the offset at once.
					if (Vector3.Dot(transform.forward, direction) > 0.5f)
					{
						transform.rotation = Quaternion.LookRotation(Vector3.Slerp(transform.forward, direction, 10f * Time.deltaTime));
					}
					else
					{
						transform.rotation = Quaternion.LookRotation(direction);
					}
					if (speed > 0.4f * runSpeed)
					{
						animation.CrossFade("run");
					}
					else
					{
						animation.CrossFade("walk");
					}
					animation.wrapMode = WrapMode.Loop;
				}
				else if (Time.time > mChar.nSpeed + 0.3f)
				{
					// The mount slows down and takes the received facing when it is within 0.1
					// units of the target.
					speed = Mathf.Lerp(speed, 0f, 4f * Time.deltaTime);
					if (speed < 0.01f)
					{
						speed = 0f;
					}
					transform.rotation = Quaternion.LookRotation(mChar.nDirection);
					animation.CrossFade("root", 0.2f);
					animation.wrapMode = WrapMode.Loop;
				}
			}
			else if (speed != 0f)
			{
				if (distanceSqr > runSpeed)
				{
					Transform tr2 = transform;
					Vector3 nPosition2 = mChar.nPosition;
					if (!mChar.isControlled)
					{
						tr2.position = nPosition2;
					}
				}
				else if (distanceSqr > 0.01f)
				{
					transform.rotation = Quaternion.LookRotation(Vector3.Slerp(transform.forward, direction, 10f * Time.deltaTime));
					if (distanceSqr > 0.1f)
					{
						speed = Mathf.Lerp(speed, runSpeed, 10f * Time.deltaTime);
					}
					else
					{
						speed = Mathf.Lerp(speed, 1f, 10f * Time.deltaTime);
					}
					if (speed > 0.4f * runSpeed)
					{
						animation.CrossFade("run");
					}
					else
					{
						animation.CrossFade("walk");
					}
					animation.wrapMode = WrapMode.Loop;
				}
				else
				{
					transform.rotation = Quaternion.LookRotation(mChar.nDirection);
					speed = 0f;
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
		// This is the only place where the movement direction and speed are handed back to
		// CharacterControl.
		mChar.vMovement = direction;
		mChar.moveSpeed = speed;
	}
}
