/*
 * A timed area effect tied to a networked owner: Init looks up the owner's GameObject in
 * PhotonClient.ActorNrList by actor number and arms the effect. Update gives the "sticky" status
 * to nearby live characters every half second, and OnTriggerEnter gives it on contact. If Update
 * runs before Init, the missing owner control makes it destroy the object at once.
 */
using System;
using System.Collections;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class Rabbit_stickyGum : MonoBehaviour
{

	private int m_nLv;

	private float m_fLifeTime = 15f;

	private int m_nOwnerID;

	private GameObject m_gOwner;

	private CharacterControl m_ownerControl;

	private bool m_bWork;

	private float m_fDamageTime;


	public virtual void Init(int nLv, int nLife, int nOwnerID)
	{
		m_nLv = nLv;
		// Converts a duration into an absolute expiry time; nLife 10 at Time.time 100 expires at
		// 110.
		m_fLifeTime = (float)nLife + Time.time;
		m_nOwnerID = nOwnerID;
		object obj = PhotonClient.ActorNrList[this.m_nOwnerID];
		m_gOwner = (GameObject)((!(obj is GameObject)) ? RuntimeServices.Coerce(obj, typeof(GameObject)) : obj);
		m_ownerControl = (CharacterControl)this.m_gOwner.GetComponent(typeof(CharacterControl));
		m_bWork = true;
	}

	public virtual void Update()
	{
		if (m_fLifeTime < Time.time || !m_ownerControl || m_ownerControl.hp <= 0)
		{
			UnityEngine.Object.Destroy(this.gameObject);
			return;
		}
		// m_fDamageTime starts at 0, so the first pulse fires on the first Update after Init.
		if (!m_bWork || !(m_fDamageTime <= Time.time))
		{
			return;
		}
		m_fDamageTime = Time.time + 0.5f;
		int num = 130816 - (1 << (int)m_ownerControl.mOriginalLayer) + 2;
		// Search radius grows with level; level 2 gives 2.5.
		UnityScript.Lang.Array array = Damage.FindAreaTarget(this.transform.position, (float)m_nLv + 0.5f, 3f, num);
		IEnumerator enumerator = UnityRuntimeServices.GetEnumerator(array);
		while (enumerator.MoveNext())
		{
			object obj = enumerator.Current;
			GameObject gameObject = (GameObject)(obj is GameObject ? obj : RuntimeServices.Coerce(obj, typeof(GameObject)));
			CharacterControl characterControl = (CharacterControl)gameObject.GetComponent(typeof(CharacterControl));
			UnityRuntimeServices.Update(enumerator, gameObject);
			// Only characters whose isMine is true are affected, so each client applies the status
			// to its own characters.
			if ((bool)characterControl && characterControl.isMine && characterControl.hp > 0)
			{
				characterControl.RPC_AddStatus("sticky", m_nLv, 1, 0, m_ownerControl.ActorNr);
			}
		}
	}

	public virtual void OnTriggerEnter(Collider mCollider)
	{
		if (m_bWork)
		{
			GameObject gameObject = mCollider.gameObject;
			// Ignores the owner's original layer, layers 1 and 2, and anything not tagged Player
			// or Enemy.
			if (!m_ownerControl || gameObject.layer == m_ownerControl.mOriginalLayer || ((gameObject.layer == 1 || gameObject.layer == 2) || (gameObject.tag != "Player" && gameObject.tag != "Enemy")))
			{
				return;
			}
			CharacterControl characterControl = (CharacterControl)gameObject.GetComponent(typeof(CharacterControl));
			if ((bool)characterControl && characterControl.isMine && characterControl.hp > 0)
			{
				characterControl.RPC_AddStatus("sticky", m_nLv, 1, 0, m_ownerControl.ActorNr);
			}
		}
	}

	public virtual void Main()
	{
	}

}
