/*
 * Mine placed by a character: Init binds it to its owner through PhotonClient.ActorNrList, hides
 * it from players on other layers and arms it. Update removes it after about 60 seconds unless it
 * has fired, or once its owner is gone or has no hp left. OnTriggerEnter runs only on the owner's
 * own client and fires once, half a second after a Player or Enemy on another layer enters. The
 * hit then goes through the owner's MiniMole, locally and also as a broadcast when Photon is
 * initialized.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

[Serializable]
public class MiniMole_mine : MonoBehaviour
{
	public mMiniMineType mType;

	private int nLifeTime;

	private int nID;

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
			// Absolute expiry in whole seconds; at Time.time 12.7 the cast stores 72.
			this.nLifeTime = (int)(60f + Time.time);
			// A local player on another layer than the owner sees no renderers.
			if ((UnityEngine.Object)Game.mPlayer && Game.mPlayer.layer != this.objOwner.layer) {
				Component[] componentsInChildren = this.gameObject.GetComponentsInChildren(typeof(Renderer));
				int i = componentsInChildren.Length;
				while (i-- > 0) ((Renderer)componentsInChildren[i]).enabled = false;
			}
			// Until this is set, Update and OnTriggerEnter do nothing.
			isReady = true;
		}
	}

	public virtual void Update()
	{
		{
			if (this.isReady) {
				// Once fired, the lifetime no longer applies, but the owner checks still do.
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
		if (!this.ccOwner.isMine)
			yield break;
		GameObject objTarget = mCollider.gameObject;
		if ((objTarget.tag != "Player" && objTarget.tag != "Enemy") || objTarget.layer == this.layer)
			yield break;
		// Targets on layers 0 to 2 are also skipped.
		if (objTarget.layer <= 2)
			yield break;
		// Set before the wait so any trigger during the delay returns early.
		this.bFired = true;
		yield return new WaitForSeconds(0.5f);
		MiniMole objMini = (MiniMole)this.objOwner.GetComponent(typeof(MiniMole));
		if (!objMini)
			yield break;
		if (this.mType == mMiniMineType.mine) {
			objMini.RPC_mine_hit(this.transform.position, Vector3.zero, this.nID);
			if (PhotonClient.IsInitialized())
				objMini.ActionEvent("RPC_mine_hit", this.transform.position, Vector3.zero, this.nID);
		} else {
			objMini.RPC_stunMine_hit(this.transform.position, Vector3.zero, this.nID);
			if (PhotonClient.IsInitialized())
				objMini.ActionEvent("RPC_stunMine_hit", this.transform.position, Vector3.zero, this.nID);
		}
	}
}
