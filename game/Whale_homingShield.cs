using System;
using UnityEngine;

/// <summary>
/// Script on the Whale's homing shield (RPC_homingShield_fire). It follows its target for the
/// life given by Init and hits it every 0.5 s while touching it. The owner's client deals the
/// hits and sends the shield's place (RPC_homingShield_move) and its end
/// (RPC_homingShield_destroy); the other clients follow those.
/// </summary>
[Serializable]
public class Whale_homingShield : MonoBehaviour
{
	private float endTime;
	private GameObject owner;
	private CharacterControl ownerControl;
	private Whale whale;
	private GameObject target;
	private float nextHitTime;
	private float nextMoveTime;
	private bool ended;
	private float speed = 12f;

	public virtual void Init(int nLife, GameObject nOwner, GameObject nTarget)
	{
		endTime = Time.time + nLife;
		owner = nOwner;
		ownerControl = (CharacterControl)owner.GetComponent(typeof(CharacterControl));
		whale = (Whale)owner.GetComponent(typeof(Whale));
		target = nTarget;
	}

	public virtual void Update()
	{
		if (ended || !ownerControl)
			return;
		if (ownerControl.isMine)
		{
			CharacterControl targetControl = target ? (CharacterControl)target.GetComponent(typeof(CharacterControl)) : null;
			if (Time.time > endTime || !targetControl || targetControl.hp <= 0)
			{
				whale.RPC_homingShield_destroy(transform.position, transform.forward, 0);
				if (PhotonClient.IsInitialized())
					whale.ActionEvent("RPC_homingShield_destroy", transform.position, transform.forward, 0);
				return;
			}
		}
		if (target)
		{
			Vector3 aim = target.collider.bounds.center;
			transform.position = Vector3.MoveTowards(transform.position, aim, speed * Time.deltaTime);
			if ((aim - transform.position).sqrMagnitude > 0.0001f)
				transform.rotation = Quaternion.LookRotation(aim - transform.position);
			if (ownerControl.isMine && (aim - transform.position).sqrMagnitude < 1f && Time.time >= nextHitTime)
			{
				nextHitTime = Time.time + 0.5f;
				// Damage as the first level of the flying shield: 10 plus the Whale's defense power.
				ownerControl.hit(422, target, ownerControl.def + ownerControl.talAdjust(10), 5, 0, 0.5f * Math.vFlat(transform.forward).normalized);
			}
		}
		if (ownerControl.isMine && PhotonClient.IsInitialized() && Time.time >= nextMoveTime)
		{
			nextMoveTime = Time.time + 0.2f;
			whale.ActionEvent("RPC_homingShield_move", transform.position, transform.forward, 0);
		}
	}

	public virtual void onMove(Vector3 mPos, Vector3 tDir)
	{
		transform.position = mPos;
		if (tDir.sqrMagnitude > 0f)
			transform.rotation = Quaternion.LookRotation(tDir);
	}

	public virtual void onDestroy()
	{
		ended = true;
		UnityEngine.Object.Destroy(gameObject);
	}
}
