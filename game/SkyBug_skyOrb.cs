/*
 * A timed area effect tied to an owning character. Init finds the owner by network actor number,
 * sets an expiry time, and marks the orb visible when the local player shares the owner's layer.
 * Update fades the tint alpha toward a faint level for those viewers and toward zero for others.
 * It destroys the orb once the owner is missing, dead or out of time. OnTriggerStay flashes the
 * tint when a player or enemy on another layer is inside, at most every half second, and only the
 * owner's client sends damage.
 */
using UnityEngine;

[System.Serializable]
public class SkyBug_skyOrb : MonoBehaviour 
{
	private GameObject	ownerObject;
	private CharacterControl	ownerControl;
	private int	ownerID;
	/// <summary>
	/// Absolute Time.time at which the orb expires; nLife 5 at time 12 gives 17.
	/// </summary>
	private float	endTime;
	private Color	tintColor;
	public bool	isVisible;
	private bool	isInitialized;
	private float	nextHitTime;
	public SkyBug_skyOrb()
	{
		tintColor = new Color((float)0.5, (float)0.5, (float)0.5, (float)0.5);
	}
	public virtual void Awake()
	{
		gameObject.layer = 1;
	}
	/// <summary>
	/// Update and OnTriggerStay do nothing until this runs; if the actor number maps to no live
	/// object, ownerControl stays null and the next Update destroys the orb.
	/// </summary>
	public virtual void Init( int nLife, int nOwnerID)
	{
		endTime = (float)nLife + Time.time;
		ownerID = nOwnerID;
		ownerObject = (GameObject)PhotonClient.ActorNrList[ownerID];
		if ((Object)ownerObject)
		{
			ownerControl = (CharacterControl)ownerObject.GetComponent(typeof(CharacterControl));
			if ((Object)Game.mPlayer && Game.mPlayer.layer == ownerObject.layer)
			{
				isVisible = true;
			}
		}
		isInitialized = true;
	}
	public virtual void Update()
	{
		if (isInitialized)
		{
			if (!(bool)(Object)ownerControl)
			{
				Object.Destroy(gameObject);
			}
			else
			{
				if (!(endTime <= Time.time) && ownerControl.hp > 0)
				{
					if ((bool)isVisible)
					{
						// At 0.02 s per frame the factor is 0.1, so each frame closes a tenth of
						// the gap, easing the 0.4 hit flash back down.
						tintColor.a = Mathf.Lerp(tintColor.a, (float)0.05, (float)5 * Time.deltaTime);
					}
					else
					{
						tintColor.a = Mathf.Lerp(tintColor.a, (float)0, (float)5 * Time.deltaTime);
					}
					renderer.material.SetColor("_TintColor",tintColor);
				}
				else
				{
					Object.Destroy(gameObject);
				}
			}
		}
	}
	public virtual void OnTriggerStay( Collider mCollider )
	{
		if (isInitialized && (bool)(Object)ownerControl && !(nextHitTime >= Time.time))
		{
			GameObject mGameObject = mCollider.gameObject;
			if (mGameObject.layer != ownerObject.layer && (mGameObject.tag == "Player" || mGameObject.tag == "Enemy"))
			{
				// One shared timer for all colliders, so damage lands at most once per 0.5 s
				// during continuous contact.
				nextHitTime = Time.time + (float)0.5;
				tintColor.a = 0.4f;
				// Every client shows the flash, but only the owning client sends the damage call,
				// so each hit is applied once.
				if (ownerControl.isMine)
				{
					CharacterControl mCharacterControl = (CharacterControl)mGameObject.GetComponent(typeof(CharacterControl));
					if ((Object)mCharacterControl && mCharacterControl.hp > 0)
					{
						mCharacterControl.RPC_AddEffectDamage(21, 30, 0, 0, Vector3.zero, ownerID);
					}
				}
			}
		}
	}
	public virtual void Main()
	{
	}
}
