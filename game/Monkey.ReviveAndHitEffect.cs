public partial class Monkey : UnityEngine.MonoBehaviour
{
	#region Nested Types

	[System.Serializable]
	internal sealed partial class ReviveGenerator : Boo.Lang.GenericGenerator<UnityEngine.WaitForSeconds>
	{
		/// <summary>
		/// The two-element list of positions that is passed on to each enumerator this generator
		/// creates.
		/// </summary>
		internal UnityScript.Lang.Array nArray;

		internal Monkey self;

		public ReviveGenerator(UnityScript.Lang.Array nArray, Monkey self_)
		{
			this.nArray = nArray;
			this.self = self_;
		}

		/// <summary>
		/// Each call returns a new enumerator over the same list and monkey, so every enumeration
		/// runs the revive sequence again from the start.
		/// </summary>
		public override System.Collections.Generic.IEnumerator<UnityEngine.WaitForSeconds> GetEnumerator()
		{
			return new Monkey.ReviveGenerator.ReviveEnumerator(this.nArray, this.self);
		}

		[System.Serializable]
		internal sealed class ReviveEnumerator : Boo.Lang.GenericGeneratorEnumerator<UnityEngine.WaitForSeconds>, System.Collections.IEnumerator
		{
			internal UnityEngine.Vector3 startPosition;

			internal UnityEngine.Vector3 targetPosition;

			internal UnityScript.Lang.Array positions;

			internal Monkey self;

			public ReviveEnumerator(UnityScript.Lang.Array nArray, Monkey self_)
			{
				this.positions = nArray;
				this.self = self_;
			}

			/// <summary>
			/// Runs in two steps. The first call enters the revive state and waits one second. The
			/// next call leaves that state again, but only if nothing else changed the action state
			/// during the wait. Both later calls return false, which ends the sequence.
			/// </summary>
			public override bool MoveNext()
			{
				switch (this._state)
				{
					case 1:
					{
						return false;
					}
					case 2:
					{
						// If another action replaced "revive" during the second, that action is
						// left alone and ko is not restored.
						if (this.self.characterControl.actionState == "revive")
						{
							this.self.characterControl.actionState = "standby";
							this.self.characterControl.actionTime = UnityEngine.Time.time;
							this.self.characterControl.myCommand = "none";
							// Restores ko to its maximum, mko, once the monkey is back on its
							// feet.
							this.self.characterControl.ko = this.self.characterControl.mko;
							// Only the locally owned player character notifies the main camera, so
							// other clients' copies of this monkey don't send the message.
							if (this.self.characterControl.isPlayer && this.self.characterControl.isMine)
							{
								UnityEngine.Camera.main.SendMessage("onRevivePlayer", (object)this.self.gameObject);
							}
							this.YieldDefault(1);
						}
						return false;
					}
				}
				// The list elements are unboxed as Vector3. A list with fewer than two elements,
				// or one holding another type, makes this first step fail.
				this.startPosition = ((UnityEngine.Vector3)this.positions[0]);
				this.targetPosition = ((UnityEngine.Vector3)this.positions[1]);
				this.self.characterControl.actionState = "revive";
				this.self.characterControl.actionTime = UnityEngine.Time.time;
				this.self.characterControl.myCommand = "none";
				// Movement is cleared along with the speed so the monkey stays still while it
				// plays the get-up animation.
				this.self.characterControl.vMovement = UnityEngine.Vector3.zero;
				this.self.characterControl.moveSpeed = 0f;
				// The "noDamage" status is started here, with the same values 1, 1 and 0 every
				// time. This happens before the one-second wait.
				this.self.characterControl.StartCoroutine_Auto(this.self.characterControl.addStatus("noDamage", 1, 1, 0, this.self.characterControl.ActorNr));
				this.self.animation.Play("getUp");
				this.self.animation.wrapMode = UnityEngine.WrapMode.Once;
				// Saves state 2 so that the resume step runs after the WaitForSeconds(1f)
				// finishes.
				return this.Yield(2, new UnityEngine.WaitForSeconds(1f));
			}
		}
	}

	[System.Serializable]
	internal sealed class bkx : Boo.Lang.GenericGenerator<object>
	{
		internal UnityEngine.GameObject hitObject;

		internal Monkey self;

		public bkx(UnityEngine.GameObject hitObject, Monkey self_)
		{
			this.hitObject = hitObject;
			this.self = self_;
		}

		public override System.Collections.Generic.IEnumerator<object> GetEnumerator()
		{
			return new Monkey.bkx.HitEffectEnumerator(this.hitObject, this.self);
		}

		[System.Serializable]
		internal sealed class HitEffectEnumerator : Boo.Lang.GenericGeneratorEnumerator<object>, System.Collections.IEnumerator
		{
			internal CharacterControl target;

			internal System.Int32 plagueChance;

			internal System.Int32 hpDrainChance;

			internal System.Int32 mpDrainChance;

			internal System.String weapon;

			internal UnityEngine.GameObject revertEffect;

			internal System.String accessory;

			internal UnityEngine.GameObject hitObject;

			internal Monkey self;

			public HitEffectEnumerator(UnityEngine.GameObject hitObject, Monkey self_)
			{
				this.hitObject = hitObject;
				this.self = self_;
			}

			/// <summary>
			/// The first call yields null, which is one frame's delay in a Unity coroutine. The
			/// second call applies the hit effects and returns false, so they are applied exactly
			/// once.
			/// </summary>
			public override System.Boolean MoveNext()
			{
				switch (this._state)
				{
					case 1:
					{
						return false;
					}
					case 2:
					{
						this.ApplyHitEffects();
						return false;
					}
				}
				return this.YieldDefault(2);
			}

			private void ApplyHitEffects()
			{
				// A hit object that has been destroyed or is null ends the step here, before any
				// component lookup.
				if (!this.hitObject)
				{
					return;
				}
				this.target = ((CharacterControl)this.hitObject.GetComponent(typeof(CharacterControl)));
				// Effects apply only to a target that has a CharacterControl and hp above zero.
				if (this.target && this.target.hp > 0)
				{
					// The three accumulated chances start from zero on each call. Only the weapon
					// and accessory checks below add to them.
					this.plagueChance = 0;
					this.hpDrainChance = 0;
					this.mpDrainChance = 0;
					this.weapon = this.self.characterControl.weapon;
					// At most one weapon branch runs. Random.Range(0, 100) with int arguments
					// returns 0 to 99, and each proc compares it against lckAdjust of that
					// weapon's base chance.
					if (this.weapon == "w_mnk3")
					{
						if (UnityEngine.Random.Range(0, 100) < this.self.characterControl.lckAdjust(12))
						{
							this.target.RPC_AddStatus("happy", 3, 1, 0, this.self.characterControl.ActorNr);
							UnityEngine.Camera.main.SendMessage("newGameMessage", (object)"WeaponEffect: happy3");
						}
					}
					else if (this.weapon == "w_mnk14")
					{
						// Charm is only tried against a target that is a player.
						if (this.target.isPlayer && UnityEngine.Random.Range(0, 100) < this.self.characterControl.lckAdjust(14))
						{
							this.target.RPC_AddStatus("charm", 1, Damage.getDebuff(3f, this.self.characterControl.cha, this.target.cha), this.self.characterControl.mOriginalLayer, this.self.characterControl.ActorNr);
							UnityEngine.Camera.main.SendMessage("newGameMessage", (object)"WeaponEffect: charm1");
						}
					}
					else if (this.weapon == "w_mnk15")
					{
						if (UnityEngine.Random.Range(0, 100) < this.self.characterControl.lckAdjust(6))
						{
							this.target.RPC_AddStatus("needlePrison", 1, 2, 0, this.self.characterControl.ActorNr);
							UnityEngine.Camera.main.SendMessage("newGameMessage", (object)"WeaponEffect: needlePrison1!");
						}
					}
					else if (this.weapon == "w_mnk19")
					{
						if (UnityEngine.Random.Range(0, 100) < this.self.characterControl.lckAdjust(3))
						{
							// The heal proc targets the attacker itself, not the hit target.
							this.self.characterControl.RPC_createEffect("heal1");
							this.self.characterControl.RPC_AddHeal(1, 300, 0, 0, 0, 0, this.self.characterControl.ActorNr);
							UnityEngine.Camera.main.SendMessage("newGameMessage", (object)"WeaponEffect: heal");
						}
					}
					else if (this.weapon == "w_mnk39")
					{
						if (UnityEngine.Random.Range(0, 100) < this.self.characterControl.lckAdjust(12))
						{
							this.target.RPC_AddStatus("heavy", 1, Damage.getDebuff(15f, this.self.characterControl.cha, this.target.cha), 0, this.self.characterControl.ActorNr);
							UnityEngine.Camera.main.SendMessage("newGameMessage", (object)"WeaponEffect: heavy1!");
						}
					}
					else if (this.weapon == "w_mnk46")
					{
						// Some weapons add to a shared chance instead of rolling at once. The roll
						// happens after accessories have been added in.
						this.plagueChance += 12;
					}
					else if (this.weapon == "w_mnk49")
					{
						if (UnityEngine.Random.Range(0, 100) < this.self.characterControl.lckAdjust(6))
						{
							this.target.RPC_AddStatus("heavy", 2, Damage.getDebuff(15f, this.self.characterControl.cha, this.target.cha), 0, this.self.characterControl.ActorNr);
							UnityEngine.Camera.main.SendMessage("newGameMessage", (object)"WeaponEffect: heavy2!");
						}
					}
					else if (this.weapon == "w_mnk56")
					{
						this.mpDrainChance += 12;
					}
					else if (this.weapon == "w_mnk66")
					{
						this.hpDrainChance += 12;
					}
					else if (this.weapon == "w_mnk69")
					{
						if (UnityEngine.Random.Range(0, 100) < this.self.characterControl.lckAdjust(1))
						{
							// The effect is loaded at the moment of the proc. If the load fails,
							// only an error is logged, and the full restore below still runs.
							this.revertEffect = (UnityEngine.GameObject)UnityEngine.Resources.Load("GameAssets/Characters/Heroes/Sheep/Effects/revert", typeof(UnityEngine.GameObject));
							if (this.revertEffect)
							{
								this.self.characterControl.createEffect(this.revertEffect, this.self.transform.position, UnityEngine.Quaternion.identity);
							}
							else
							{
								UnityEngine.Debug.LogError("Cannot find revert Effect");
							}
							// Restores the attacker using its maximum values mhp, mmp and mko.
							this.self.characterControl.RPC_AddHeal(1, this.self.characterControl.mhp, this.self.characterControl.mmp, 0, this.self.characterControl.mko, 0, this.self.characterControl.ActorNr);
							UnityEngine.Camera.main.SendMessage("newGameMessage", (object)"WeaponEffect: Revert!");
						}
					}
					else if (this.weapon == "w_mnk79" && UnityEngine.Random.Range(0, 100) < 13)
					{
						this.target.RPC_AddEffectDamage(1, 666, 0, 0, UnityEngine.Vector3.zero, this.self.characterControl.ActorNr);
					}
					// Accessory bonuses add to the weapon's. For example, w_mnk46 (12) with
					// c_all46 (8) gives plagueChance 20 and one roll against lckAdjust(20).
					// Without the accessory the roll uses lckAdjust(12).
					this.accessory = this.self.characterControl.accessory;
					if (this.accessory == "c_all46")
					{
						this.plagueChance += 8;
					}
					else if (this.accessory == "c_all56")
					{
						this.mpDrainChance += 8;
					}
					else if (this.accessory == "c_all66")
					{
						this.hpDrainChance += 8;
					}
					// The three pooled effects roll independently, so one hit can apply plague,
					// mpDrain and hpDrain together. Because of the `> 0` check, a zero chance uses
					// no random roll.
					if (this.plagueChance > 0 && UnityEngine.Random.Range(0, 100) < this.self.characterControl.lckAdjust(this.plagueChance))
					{
						this.target.RPC_AddStatus("plague", 1, Damage.getDebuff(30f, this.self.characterControl.cha, this.target.cha), this.self.characterControl.mOriginalLayer, this.self.characterControl.ActorNr);
						UnityEngine.Camera.main.SendMessage("newGameMessage", (object)"WeaponEffect: plague1");
					}
					if (this.mpDrainChance > 0 && UnityEngine.Random.Range(0, 100) < this.self.characterControl.lckAdjust(this.mpDrainChance))
					{
						// The drain amount comes from the attacker's maximum MP and is floored.
						// For example, mmp 450 gives FloorToInt(9.0) = 9, and mmp 49 gives
						// FloorToInt(0.98) = 0.
						this.target.RPC_AddStatus("mpDrain", 2, 1, UnityEngine.Mathf.FloorToInt(0.02f * this.self.characterControl.mmp), this.self.characterControl.ActorNr);
						UnityEngine.Camera.main.SendMessage("newGameMessage", (object)"WeaponEffect: mpDrain2");
					}
					if (this.hpDrainChance > 0 && UnityEngine.Random.Range(0, 100) < this.self.characterControl.lckAdjust(this.hpDrainChance))
					{
						// Same formula with mhp. For example, mhp 1230 gives FloorToInt(24.6) =
						// 24.
						this.target.RPC_AddStatus("hpDrain", 2, 1, UnityEngine.Mathf.FloorToInt(0.02f * this.self.characterControl.mhp), this.self.characterControl.ActorNr);
						UnityEngine.Camera.main.SendMessage("newGameMessage", (object)"WeaponEffect: hpDrain2");
					}
				}
				// Marks the enumerator as finished. This also happens when the target is missing
				// or already at 0 hp, but not on the early return above.
				this.YieldDefault(1);
			}
		}
	}

	#endregion
}
