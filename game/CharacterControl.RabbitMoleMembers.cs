using System;
using System.Collections;
using UnityEngine;

/// <summary>
/// Members of CharacterControl that only the Rabbit and Mole pieces call and no other piece holds.
/// </summary>
public partial class CharacterControl : MonoBehaviour
{
	// Rabbit: the target and direction of the skill in progress.
	public int targetID;
	public Vector3 targetDir;
	// Rabbit: the charged shots deal power times this.
	public float BasicAttackMultiplier = 1.0f;
	// Rabbit: power is the atk; Rabbit's MoveSpeed and Mole's mSpeed are moveSpeed.
	public int power { get { return atk; } }
	public float MoveSpeed { get { return moveSpeed; } set { moveSpeed = value; } }
	public float mSpeed { get { return moveSpeed; } set { moveSpeed = value; } }

	// Rabbit: the side whose stat leads, 1 for atk, 2 for mag.
	public int mainStat
	{
		get { return atk >= mag ? 1 : 2; }
	}

	// Rabbit: the gold of the player this character belongs to.
	public int gold
	{
		get { return isMine ? PlayerData.Gil : 0; }
	}

	// Rabbit (truceTrading): pays nGold from the owner's gold.
	public virtual void tradeGold(int nGold)
	{
		if (isMine) PlayerData.Gil -= nGold;
	}

	// Rabbit: an effect of Resources "Effects/<name>" on the owner's screen only.
	public virtual void effectSelfOnly(string nEffect)
	{
		if (!isMine) return;
		GameObject effect = (GameObject)Resources.Load("Effects/" + nEffect, typeof(GameObject));
		if (effect) createEffect(effect, transform.position, transform.rotation);
	}

	// Rabbit: tells the character's scripts a step of the skill ("Casting", "Activate").
	public virtual void updateEvent(string nEvent)
	{
		SendMessage("on" + nEvent, SendMessageOptions.DontRequireReceiver);
	}

	// Rabbit: movement kept through a shot. setBufDone takes the speed at the moment the shot
	// begins; advanceActiveSpeed gives it back and setMoveSpeed puts it on the character again.
	public class MoveBuf
	{
		private CharacterControl mChar;
		private float mSpeed;
		public Vector3 mDonePos;

		public MoveBuf(CharacterControl nChar) { mChar = nChar; }

		public void setBufDone(Vector3 nPos)
		{
			mDonePos = nPos;
			mSpeed = mChar.moveSpeed;
		}

		public float advanceActiveSpeed() { return mSpeed; }

		public void setMoveSpeed() { mChar.moveSpeed = mSpeed; }
	}

	private MoveBuf moveBuf;
	public MoveBuf mBuf
	{
		get { return moveBuf ?? (moveBuf = new MoveBuf(this)); }
	}

	// Rabbit: where the shot gauge sits, the character itself.
	public Transform mGauge
	{
		get { return transform; }
	}

	// Mole: seconds the character cannot be hurt, the move target and its cap while rooted,
	// the animation and effect flags of a charge.
	public float invincible;
	public Vector3 nTargetPos;
	public float nMaxSpeed;
	public string animStatus;
	public string effFlags;

	// Mole: where shots at this character aim.
	public Vector3 nHitPos
	{
		get { return transform.position + CCenter; }
	}

	// Mole: shows or hides the character's model.
	public virtual void display(bool nShow)
	{
		foreach (Renderer r in GetComponentsInChildren<Renderer>())
			r.enabled = nShow;
	}

	// Mole: adds a status with no value.
	public virtual void addStatus(string sType, int sLv, int sTime, int sID)
	{
		StartCoroutine(addStatus(sType, sLv, sTime, 0, sID));
	}
}
