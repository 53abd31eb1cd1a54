using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Mine placed by a Mole. It hides from other teams, expires after 60 s or with its owner, and on an enemy touch reports RPC_mine_hit to its owner.
/// </summary>
[Serializable]
public class Mole_mine : MonoBehaviour
{
	// Skill level of the mine; the owner sets it when placing, and the hit is sent under it.
	public int mLv = 1;

	private int nLifeTime;

	protected int nID;

	private int nOwnerID;

	private int layer;

	private bool isReady;

	private bool bFired;

	private GameObject objOwner;

	private CharacterControl ccOwner;

	public virtual int getID() => this.nID;

	public virtual void Init(int nID, int nOwnerID)
	{
		{
			this.nID = nID;
			this.nOwnerID = nOwnerID;
			this.objOwner = (
				GameObject)PhotonClient.ActorNrList[this.nOwnerID];
			this.layer = this.objOwner.layer;
			this.ccOwner = (CharacterControl)this.objOwner.GetComponent(typeof(CharacterControl));
			// Expiry is an absolute time truncated to whole seconds. For example, Time.time 12.7
			// gives 72, so the mine can expire up to a second early.
			this.nLifeTime = (int)(60f + Time.time);
			if ((UnityEngine.Object)Game.mPlayer && Game.mPlayer.layer != this.objOwner.layer) {
				Component[] componentsInChildren = this.gameObject.GetComponentsInChildren(typeof(Renderer));
				int i = componentsInChildren.Length;
				while (i-- > 0) ((Renderer)componentsInChildren[i]).enabled = false;
			}
			isReady = true;
		}
	}

	public virtual void Update()
	{
		{
			if (this.isReady) {
				if (this.nLifeTime <= Time.time && !this.bFired)
					UnityEngine.Object.Destroy(this.gameObject);
				else if (!this.objOwner)
					UnityEngine.Object.Destroy(this.gameObject);
				else if (!this.ccOwner)
					UnityEngine.Object.Destroy(this.gameObject);
				else if (this.ccOwner.hp <= 0)
					UnityEngine.Object.Destroy(this.gameObject);
			}
		}
	}

	public virtual IEnumerator OnTriggerEnter(Collider mCollider)
	{
		if (!this.isReady || this.bFired)
			yield break;
		if (!this.objOwner || !this.ccOwner) {
			UnityEngine.Object.Destroy(this.gameObject);
			yield break;
		}
		// Only the client where the owner's isMine is set resolves the hit, which keeps it from
		// being applied once per client.
		if (!this.ccOwner.isMine)
			yield break;
		GameObject objTarget = mCollider.gameObject;
		if ((objTarget.tag != "Player" && objTarget.tag != "Enemy") || objTarget.layer == this.layer)
			yield break;
		if (objTarget.layer <= 2)
			yield break;
		// Set before the wait so a second touch during the half second cannot trigger another hit.
		// It also stops lifetime expiry, but owner death still destroys the mine.
		this.bFired = true;
		yield return new WaitForSeconds(0.5f);
		Mole objMole = (Mole)this.objOwner.GetComponent(typeof(Mole));
		if (!objMole)
			yield break;
		// Applied locally first, then sent over the network only when Photon is initialized,
		// so offline play still gets the hit.
		this.Hit(objMole);
		if (PhotonClient.IsInitialized())
			objMole.ActionEvent(this.HitName + this.mLv, this.transform.position, Vector3.zero, this.nID);
	}

	protected virtual string HitName { get { return "RPC_mine_hit"; } }

	protected virtual void Hit(Mole objMole)
	{
		objMole.RPC_mine_hit(this.transform.position, Vector3.zero, this.nID, this.mLv);
	}
}
