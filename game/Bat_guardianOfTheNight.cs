using UnityEngine;
using System.Collections;

/// <summary>
/// The guardian a bat summons with guardianOfTheNight. It stays behind its owner; on the owner's
/// orders it strikes the foes around a point (attack), hits one foe from afar (castSpell) or
/// leaves (unsummon). Only the owner's client deals the damage; every client shows the hit
/// through the owner's RPC_guardian_hit.
/// </summary>
[System.Serializable]
public class Bat_guardianOfTheNight : MonoBehaviour
{
	private GameObject mOwner;

	private CharacterControl mOwnerChar;

	private int mLv;

	private bool isBusy;

	public virtual IEnumerator Init(GameObject owner, int sLv)
	{
		mOwner = owner;
		mOwnerChar = (CharacterControl)owner.GetComponent(typeof(CharacterControl));
		mLv = sLv;
		isBusy = true;
		yield return new WaitForSeconds(1f);
		isBusy = false;
	}

	public virtual void Update()
	{
		if (!mOwner || isBusy)
		{
			return;
		}
		Vector3 place = mOwner.transform.position - 4f * mOwner.transform.forward;
		transform.position = Vector3.Lerp(transform.position, place, 4f * Time.deltaTime);
		transform.rotation = mOwner.transform.rotation;
	}

	public virtual IEnumerator attack(Vector3 mPos, Vector3 tDir)
	{
		isBusy = true;
		transform.position = mPos - 2f * Math.vFlat(tDir).normalized;
		transform.LookAt(mPos);
		yield return new WaitForSeconds(0.4f);
		if (mOwnerChar && mOwnerChar.isMine)
		{
			int mask = 130816 - (1 << mOwner.layer);
			foreach (GameObject target in Damage.FindAreaTarget(mPos, 4f, 4f, mask))
			{
				hit(target);
			}
		}
		yield return new WaitForSeconds(0.6f);
		isBusy = false;
	}

	public virtual IEnumerator castSpell(GameObject target)
	{
		isBusy = true;
		transform.LookAt(Math.vFlat(target.transform.position) + Vector3.up * transform.position.y);
		yield return new WaitForSeconds(0.6f);
		if (target && mOwnerChar && mOwnerChar.isMine)
		{
			hit(target);
		}
		yield return new WaitForSeconds(0.4f);
		isBusy = false;
	}

	public virtual IEnumerator unsummon()
	{
		isBusy = true;
		yield return new WaitForSeconds(0.5f);
		Destroy(gameObject);
	}

	// Each strike deals half the owner's cha per guardian level, e.g. cha 300 at level 2 gives 300.
	private void hit(GameObject target)
	{
		CharacterControl tScr = (CharacterControl)target.GetComponent(typeof(CharacterControl));
		if (!tScr || tScr.hp <= 0)
		{
			return;
		}
		tScr.RPC_AddDamage(271, (int)(0.5f * mLv * mOwnerChar.cha), 0, 0, target.transform.position - transform.position, mOwnerChar.ActorNr);
		Bat bat = (Bat)mOwner.GetComponent(typeof(Bat));
		if (bat)
		{
			bat.RPC_guardian_hit(target.transform.position, Vector3.zero, 0);
			if (PhotonClient.IsInitialized())
			{
				bat.ActionEvent("RPC_guardian_hit", target.transform.position, Vector3.zero, 0);
			}
		}
	}
}
