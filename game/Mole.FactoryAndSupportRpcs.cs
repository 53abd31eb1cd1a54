public partial class Mole : UnityEngine.MonoBehaviour {
    public virtual void RPC_napalm_fire(UnityEngine.Vector3 firePos, UnityEngine.Vector3 fireDir, int tID) {
        // The prefab is loaded on the first call and cached in napalmEffect, so later calls reuse
        // it. If the load fails, the field stays empty, so every later call tries the load again
        // and logs the error again.
        if (!napalmEffect) {
            napalmEffect = (UnityEngine.GameObject)UnityEngine.Resources.Load("GameAssets/Characters/Heroes/Mole/Effects/napalm", typeof(UnityEngine.GameObject));
        }
        if (napalmEffect) {
            // The projectile is aimed along the vector that Math.getMortarVector returns for the
            // fire point and a point one fireDir further on, with 20 as its third argument, so it
            // does not face straight along fireDir.
            UnityEngine.Quaternion quaternion = UnityEngine.Quaternion.LookRotation(Math.getMortarVector(firePos, firePos + fireDir, 20f));
            UnityEngine.GameObject gameObject = (UnityEngine.GameObject)UnityEngine.Object.Instantiate(napalmEffect, firePos, quaternion);
            ProjectileControl projectileControl = (ProjectileControl)gameObject.GetComponent(typeof(ProjectileControl));
            // Init gets the hero's ActorNr, tying the projectile to this character.
            projectileControl.Init(mChar.ActorNr);
            // The projectile's life scales with the hero's range modifier. For example, a rangeMod
            // of 1.2 gives a life of 6, and 1.0 gives the base 5.
            projectileControl.life = 5f * mChar.rangeMod;
        }
        else {
            UnityEngine.Debug.LogError("Cannot find napalm_fire");
        }
    }

    /// <summary>
    /// Only wraps the coroutine, which runs the two-argument RPC_napalm_hit overload through
    /// NapalmHitRoutine. The hitID argument is dropped here.
    /// </summary>
    public virtual System.Collections.IEnumerator RPC_napalm_hit(UnityEngine.Vector3 hitPos, UnityEngine.Vector3 hitDir, int hitID) {
        return new Mole.NapalmHitRoutine(hitPos, hitDir, this).GetEnumerator();
    }

    /// <summary>
    /// Builds the enumerator that the caller runs as a coroutine. tID is not passed on, so only the
    /// start position and direction reach grenadeCluster_Coroutine.
    /// </summary>
    public virtual System.Collections.IEnumerator RPC_grenadeCluster(UnityEngine.Vector3 mPos, UnityEngine.Vector3 tDir, int tID) {
        return new Mole.GrenadeClusterRoutine(mPos, tDir, this).GetEnumerator();
    }

    public virtual void RPC_grenadeCluster_fire(UnityEngine.Vector3 firePos, UnityEngine.Vector3 fireDir, int tID) {
        // Same load-once caching as the other effects: a failed load leaves the field empty and is
        // retried on the next call.
        if (!grenadeClusterFireEffect) {
            grenadeClusterFireEffect = (UnityEngine.GameObject)UnityEngine.Resources.Load("GameAssets/Characters/Heroes/Mole/Effects/grenadeCluster_fire", typeof(UnityEngine.GameObject));
        }
        if (grenadeClusterFireEffect) {
            // Spawns the projectile half a fireDir ahead of firePos, facing fireDir. With a unit
            // fireDir, that puts it 0.5 units out in front of the muzzle point.
            UnityEngine.GameObject gameObject = (UnityEngine.GameObject)UnityEngine.Object.Instantiate(grenadeClusterFireEffect, firePos + 0.5f * fireDir, UnityEngine.Quaternion.LookRotation(fireDir));
            ProjectileControl projectileControl = (ProjectileControl)gameObject.GetComponent(typeof(ProjectileControl));
            projectileControl.Init(mChar.ActorNr);
            // Range modifier scales the lifetime the same way as napalm: 5 times rangeMod.
            projectileControl.life = 5f * mChar.rangeMod;
        }
        else {
            UnityEngine.Debug.LogError("Cannot find grenadeCluster_fire");
        }
    }

    /// <summary>
    /// Purely visual. It spawns the cached hit effect facing hitDir and applies no damage on any
    /// client.
    /// </summary>
    public virtual void RPC_grenadeCluster_hit(UnityEngine.Vector3 hitPos, UnityEngine.Vector3 hitDir, int hitID) {
        if (!grenadeClusterHitEffect) {
            grenadeClusterHitEffect = (UnityEngine.GameObject)UnityEngine.Resources.Load("GameAssets/Characters/Heroes/Mole/Effects/grenadeCluster_hit", typeof(UnityEngine.GameObject));
        }
        if (grenadeClusterHitEffect) {
            UnityEngine.Object.Instantiate(grenadeClusterHitEffect, hitPos, UnityEngine.Quaternion.LookRotation(hitDir));
        }
        else {
            UnityEngine.Debug.LogError("Cannot find grenadeCluster_hit");
        }
    }

    public virtual System.Collections.IEnumerator RPC_flameCarnival(UnityEngine.Vector3 mPos, UnityEngine.Vector3 tDir, int tID) {
        return new Mole.FlameCarnivalRoutine(mPos, tDir, this).GetEnumerator();
    }

    /// <summary>
    /// Unlike the other entry points, this one forwards tID and drops fireDir, so the exploding
    /// coroutine gets only the fire position and the target number.
    /// </summary>
    public virtual System.Collections.IEnumerator RPC_flameCarnival_fire(UnityEngine.Vector3 firePos, UnityEngine.Vector3 fireDir, int tID) {
        return new Mole.FlameCarnivalExplodingRoutine(firePos, tID, this).GetEnumerator();
    }

    public virtual System.Collections.IEnumerator RPC_megaDrill(UnityEngine.Vector3 mPos, UnityEngine.Vector3 tDir, int tID) {
        return new Mole.MegaDrillRoutine(mPos, tDir, this).GetEnumerator();
    }

    /// <summary>
    /// Spawns the hit effect with identity rotation, so hitDir has no effect here.
    /// </summary>
    public virtual void RPC_megaDrill_hit(UnityEngine.Vector3 hitPos, UnityEngine.Vector3 hitDir, int hitID) {
        if (!megaDrillHitEffect) {
            megaDrillHitEffect = (UnityEngine.GameObject)UnityEngine.Resources.Load("GameAssets/Characters/Heroes/Mole/Effects/megaDrill_hit", typeof(UnityEngine.GameObject));
        }
        if (megaDrillHitEffect) {
            UnityEngine.Object.Instantiate(megaDrillHitEffect, hitPos, UnityEngine.Quaternion.identity);
        }
        else {
            UnityEngine.Debug.LogError("Cannot find megaDrill_hit effect");
        }
    }

    /// <summary>
    /// The barrel cannon is the only bomb routine that gets tID as well as position and direction.
    /// </summary>
    public virtual System.Collections.IEnumerator RPC_barrelCannon(UnityEngine.Vector3 mPos, UnityEngine.Vector3 tDir, int tID) {
        return new Mole.BarrelCannonRoutine(mPos, tDir, tID, this).GetEnumerator();
    }

    public virtual System.Collections.IEnumerator RPC_sawMachine(UnityEngine.Vector3 mPos, UnityEngine.Vector3 tDir, int tID) {
        return new Mole.BombSawMachineRoutine(mPos, tDir, this).GetEnumerator();
    }

    /// <summary>
    /// Spawns the effect cached in gameObject_69, which is loaded from the Panda effects folder,
    /// facing hitDir. No damage is dealt here.
    /// </summary>
    public virtual void RPC_sawMachine_hit(UnityEngine.Vector3 hitPos, UnityEngine.Vector3 hitDir, int hitID) {
        if (!gameObject_69) {
            gameObject_69 = (UnityEngine.GameObject)UnityEngine.Resources.Load("GameAssets/Characters/Heroes/Panda/Effects/pummel_hit", typeof(UnityEngine.GameObject));
        }
        if (gameObject_69) {
            UnityEngine.Object.Instantiate(gameObject_69, hitPos, UnityEngine.Quaternion.LookRotation(hitDir));
        }
        else {
            UnityEngine.Debug.LogError("Cannot find sawMachine_hit");
        }
    }

    public virtual System.Collections.IEnumerator RPC_bazooka(UnityEngine.Vector3 mPos, UnityEngine.Vector3 tDir, int tID) {
        return new Mole.BombBazookaRoutine(mPos, tDir, this).GetEnumerator();
    }

    /// <summary>
    /// Visual only: it instantiates the cached bazooka hit effect at hitPos facing hitDir.
    /// </summary>
    public virtual void RPC_bazooka_hit(UnityEngine.Vector3 hitPos, UnityEngine.Vector3 hitDir, int hitID) {
        if (!bazookaHitEffect) {
            bazookaHitEffect = (UnityEngine.GameObject)UnityEngine.Resources.Load("GameAssets/Characters/Heroes/Mole/Effects/bazooka_hit", typeof(UnityEngine.GameObject));
        }
        if (bazookaHitEffect) {
            UnityEngine.Object.Instantiate(bazookaHitEffect, hitPos, UnityEngine.Quaternion.LookRotation(hitDir));
        }
        else {
            UnityEngine.Debug.LogError("Cannot find bazooka_hit");
        }
    }

    public virtual System.Collections.IEnumerator RPC_teslaCoil(UnityEngine.Vector3 mPos, UnityEngine.Vector3 tDir, int tID) {
        return new Mole.BombTeslaCoilRoutine(mPos, tDir, this).GetEnumerator();
    }

    public virtual System.Collections.IEnumerator RPC_rollerMachine(UnityEngine.Vector3 mPos, UnityEngine.Vector3 tDir, int tID) {
        return new Mole.BombRollerMachineRoutine(mPos, tDir, this).GetEnumerator();
    }

    /// <summary>
    /// Visual only, following the same load, cache and instantiate pattern as the other hit
    /// handlers.
    /// </summary>
    public virtual void RPC_rollerMachine_hit(UnityEngine.Vector3 hitPos, UnityEngine.Vector3 hitDir, int hitID) {
        if (!rollerMachineHitEffect) {
            rollerMachineHitEffect = (UnityEngine.GameObject)UnityEngine.Resources.Load("GameAssets/Characters/Heroes/Mole/Effects/rollerMachine_hit", typeof(UnityEngine.GameObject));
        }
        if (rollerMachineHitEffect) {
            UnityEngine.Object.Instantiate(rollerMachineHitEffect, hitPos, UnityEngine.Quaternion.LookRotation(hitDir));
        }
        else {
            UnityEngine.Debug.LogError("Cannot find rollerMachine_hit");
        }
    }

    /// <summary>
    /// Starts the cart bomb coroutine. The later cart bomb update and hit RPCs arrive separately.
    /// </summary>
    public virtual System.Collections.IEnumerator RPC_cartBomb(UnityEngine.Vector3 mPos, UnityEngine.Vector3 tDir, int tID) {
        return new Mole.CartBombGenerator(mPos, tDir, this).GetEnumerator();
    }

    /// <summary>
    /// Stores the latest reported cart position and direction in vector3_1 and vector3_2 for other
    /// code of this class to read. It draws nothing and deals no damage.
    /// </summary>
    public virtual void RPC_cartBomb_update(UnityEngine.Vector3 tPos, UnityEngine.Vector3 tDir, int hitID) {
        vector3_1 = tPos;
        vector3_2 = tDir;
    }

    /// <summary>
    /// The explosion effect appears on every client, but only the owning client, checked just
    /// below, searches for targets and calls hit, so damage is applied once.
    /// </summary>
    public virtual void RPC_cartBomb_hit(UnityEngine.Vector3 hitPos, UnityEngine.Vector3 hitDir, int hitID) {
        if (!cartBombHitEffect) {
            cartBombHitEffect = (UnityEngine.GameObject)UnityEngine.Resources.Load("GameAssets/Characters/Heroes/Mole/Effects/cartBomb_hit", typeof(UnityEngine.GameObject));
        }
        if (cartBombHitEffect) {
            UnityEngine.Object.Instantiate(cartBombHitEffect, hitPos, UnityEngine.Quaternion.LookRotation(hitDir));
        }
        else {
            UnityEngine.Debug.LogError("Cannot find cartBomb_hit");
        }
        if (mChar.isMine) {
            // The constant sets layer bits 8 through 16. Subtracting this object's own layer bit
            // leaves that layer out of the search when the hero sits on one of those layers.
            int num = 130816 - (1 << this.gameObject.layer);
            // The blast radius grows by 1.5 per extra powder level. Level 0 gives 6, and level 2
            // gives 6 + 3 = 9. The same value is passed as both size arguments.
            float range = 6f + 1.5f * getExtraPowderLv();
            UnityScript.Lang.Array array = Damage.FindAreaTarget(hitPos, range, range, num);
            // The base damage of 150 goes through talAdjust once, before the loop, so every target
            // scales from the same value.
            int val  = mChar.talAdjust(150);
            System.Collections.IEnumerator enumerator = UnityScript.Lang.UnityRuntimeServices.GetEnumerator(array);
            while (enumerator.MoveNext()) {
                object current = enumerator.Current;
                if (!(current is UnityEngine.GameObject)) {
                    // Elements of the UnityScript array are untyped, so anything that is not
                    // already a GameObject is coerced before the cast.
                    current = Boo.Lang.Runtime.RuntimeServices.Coerce(current, typeof(UnityEngine.GameObject));
                }
                UnityEngine.GameObject gameObject = (UnityEngine.GameObject)current;
                // Linear falloff on the flat distance: 1 at the centre and 0.5 at the edge of the
                // range. For example, with range 9 and a target 4.5 away, the factor is 1 - 0.5 *
                // 0.5 = 0.75, so a talAdjust result of 150 deals (int)112.5 = 112.
                float num3 = 1f - 0.5f * (Math.vFlat(gameObject.transform.position - hitPos).magnitude / range);
                UnityScript.Lang.UnityRuntimeServices.Update(enumerator, gameObject);
                // Knockback points from the blast centre toward the target, with length 2.
                mChar.hit(3445, gameObject, (int)(num3 * (float)val), 30, 0, 2f * (gameObject.transform.position - hitPos).normalized);
                UnityScript.Lang.UnityRuntimeServices.Update(enumerator, gameObject);
            }
        }
    }

    /// <summary>
    /// Creates the summoned war capital turret. Any earlier instance is destroyed first so a hero
    /// only ever holds the one in warCapitalTurret.
    /// </summary>
    public virtual void RPC_warCapital_create(UnityEngine.Vector3 tPos, UnityEngine.Vector3 tDir, int tID) {
        // Destroying any earlier turret first means warCapitalTurret never refers to more than one
        // live turret created here.
        if (warCapitalTurret) {
            UnityEngine.Object.Destroy(warCapitalTurret);
        }
        // int_6 is cleared before the instantiation, so it stays 0 if the prefab is missing. It is
        // set to tID only once a turret exists.
        int_6 = 0;
        if (!warCapitalEffect) {
            warCapitalEffect = (UnityEngine.GameObject)UnityEngine.Resources.Load("GameAssets/Characters/Heroes/Mole/Effects/warCapital", typeof(UnityEngine.GameObject));
        }
        if (warCapitalEffect) {
            warCapitalTurret = (UnityEngine.GameObject)UnityEngine.Object.Instantiate(warCapitalEffect, tPos, UnityEngine.Quaternion.LookRotation(tDir));
        }
        else {
            UnityEngine.Debug.LogError("Cannot find warCapital prefab");
        }
        // The laugh plays only when the pvoice preference is not 0 (it defaults to 1). It also
        // needs this hero to be the local player's, or a game type above 4 with the local team
        // equal to the hero's original layer minus 7. For example, layer 8 matches team 1.
        if (UnityEngine.PlayerPrefs.GetInt("pvoice", 1) != 0 && (mChar.isMine || (Game.mGameType > 4 && Game.mTeam == mChar.mOriginalLayer - 7))) {
            if (!laughVoice) {
                laughVoice = (UnityEngine.AudioClip)UnityEngine.Resources.Load("GameAssets/Characters/Heroes/Mole/Voices/laugh", typeof(UnityEngine.AudioClip));
            }
            if (laughVoice) {
                // Full volume for the local player's own hero, 0.75 for a teammate's.
                this.audio.PlayOneShot(laughVoice, (!mChar.isMine) ? 0.75f : 1f);
            }
            else {
                UnityEngine.Debug.LogError("Cannot find laugh voice");
            }
        }
        // Everything below needs a turret that was created, so a missing prefab skips the
        // registration, the setup message and the owner coroutine.
        if (warCapitalTurret) {
            int_6 = tID;
            CharacterControl warCapitalCharControl = (CharacterControl)warCapitalTurret.GetComponent(typeof(CharacterControl));
            if (warCapitalCharControl != null) {
                // Searches upward from tID + 1 for the first ActorNr slot that has no object,
                // moving the turret's list entry from its current number to the slot it takes.
                for (int actorNr = tID + 1; actorNr < 9999; actorNr++) {
                    // An index that holds no object counts as free. An occupied index only logs
                    // and moves on to the next number, up to 9998.
                    if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(PhotonClient.ActorNrList[actorNr], null)) {
                        PhotonClient.ActorNrList.Remove(warCapitalCharControl.ActorNr);
                        PhotonClient.ActorNrList.Add(actorNr, warCapitalTurret);
                        warCapitalCharControl.ActorNr = actorNr;
                        break;
                    } else {
                        UnityEngine.Debug.Log("ActorNr: " + actorNr + " already existed");
                    }
                }
                // The summon number is 100000 plus 1000 times the owner id modulo 90, plus the
                // slot from TTOModelLoader.SummonSlot. For example, owner id 1234 gives 1234 % 90
                // = 64, so 164000 plus the slot.
                warCapitalCharControl.ActorNr = 100000 + mChar.ownerID % 90 * 1000 + TTOModelLoader.SummonSlot(warCapitalCharControl);
                // Registers the turret under that number, replacing whatever the list held at that
                // key.
                PhotonClient.ActorNrList[warCapitalCharControl.ActorNr] = warCapitalCharControl.gameObject;
                // The turret copies the summoner's owner, name, guild, icon and original layer, so
                // it is grouped and shown like its summoner.
                warCapitalCharControl.ownerID = mChar.ownerID;
                warCapitalCharControl.ownerName = mChar.ownerName;
                warCapitalCharControl.ownerGuild = mChar.ownerGuild;
                warCapitalCharControl.mGuildIcon = mChar.mGuildIcon;
                warCapitalCharControl.isPlayer = false;
                warCapitalCharControl.isControlled = false;
                warCapitalCharControl.isSummon = true;
                warCapitalCharControl.Race = eRace.Robots;
                warCapitalCharControl.mSummoner = this.gameObject;
                warCapitalCharControl.mOriginalLayer = mChar.mOriginalLayer;
                // Ownership is decided by comparing the owner id with the local PlayerData.UID, so
                // only the summoner's own client treats the turret as its own.
                if (warCapitalCharControl.ownerID == PlayerData.UID) {
                    warCapitalCharControl.isMine = true;
                }
                else {
                    warCapitalCharControl.isMine = false;
                }
                warCapitalCharControl.nPosition = tPos;
                // A zero speed with the spawn position as the network position keeps the turret at
                // the spot where it was placed.
                warCapitalCharControl.nSpeed = 0f;
            }
            // The turret receives the summoner's GameObject through InitWarCapital after all the
            // fields above are set, so its setup can read them.
            warCapitalTurret.SendMessage("InitWarCapital", this.gameObject);
            if (mChar.isMine) {
                // Only the owning client starts OnWarCapital, passing tID, which matches the int_6
                // value stored above.
                base.StartCoroutine_Auto(OnWarCapital(tID));
            }
        }
    }

    public virtual System.Collections.IEnumerator OnWarCapital(int nWarCapitalID) {
        return new Mole.OnWarCapitalGenerator(nWarCapitalID, this).GetEnumerator();
    }

    /// <summary>
    /// Wraps WarCapitalFireGenerator with the fire position and direction. tID is not passed on.
    /// </summary>
    public virtual System.Collections.IEnumerator RPC_warCapital_fire(UnityEngine.Vector3 firePos, UnityEngine.Vector3 fireDir, int tID) {
        return new Mole.WarCapitalFireGenerator(firePos, fireDir, this).GetEnumerator();
    }

    public virtual void RPC_warMissile_fire(UnityEngine.Vector3 firePos, UnityEngine.Vector3 fireDir, int tID) {
        if (!warMissileEffect) {
            warMissileEffect = (UnityEngine.GameObject)UnityEngine.Resources.Load("GameAssets/Characters/Heroes/Mole/Effects/warMissile", typeof(UnityEngine.GameObject));
        }
        if (warMissileEffect) {
            // The missile starts 6 units behind firePos along fireDir and 6 units up. It faces
            // fireDir tilted down by one unit of up, so it dives toward the front.
            UnityEngine.GameObject gameObject = (UnityEngine.GameObject)UnityEngine.Object.Instantiate(warMissileEffect, firePos - 6f * fireDir + 6f * UnityEngine.Vector3.up, UnityEngine.Quaternion.LookRotation(fireDir - UnityEngine.Vector3.up));
            ProjectileControl projectileControl = (ProjectileControl)gameObject.GetComponent(typeof(ProjectileControl));
            projectileControl.Init(mChar.ActorNr);
            UnityEngine.GameObject gameObject2 = null;
            // A tID of 0, or the hero's own number, means the missile gets no homing target.
            if (tID != 0 && tID != mChar.ActorNr) {
                object target = PhotonClient.ActorNrList[tID];
                if (!(target is UnityEngine.GameObject)) {
                    // ActorNrList entries are untyped objects, so a value that is not a GameObject
                    // is coerced before the cast.
                    target = Boo.Lang.Runtime.RuntimeServices.Coerce(target, typeof(UnityEngine.GameObject));
                }
                gameObject2 = (UnityEngine.GameObject)target;
            }
            // mTarget is set only when the lookup yielded a live object. Otherwise the missile
            // keeps the prefab's default target.
            if (gameObject2) {
                Mole_warMissile mole_warMissile = (Mole_warMissile)gameObject.GetComponent(typeof(Mole_warMissile));
                mole_warMissile.mTarget = gameObject2;
            }
        }
        else {
            UnityEngine.Debug.LogError("Cannot find warMissile prefab");
        }
    }

    /// <summary>
    /// The effect plays on every client. Damage is applied only on the owner's client, within a
    /// radius of 1 around hitPos, using the same layer mask as the cart bomb.
    /// </summary>
    public virtual void RPC_warMissile_hit(UnityEngine.Vector3 hitPos, UnityEngine.Vector3 hitDir, int hitID) {
        if (!warMissileHitEffect) {
            warMissileHitEffect = (UnityEngine.GameObject)UnityEngine.Resources.Load("GameAssets/Characters/Heroes/Mole/Effects/warMissile_hit", typeof(UnityEngine.GameObject));
        }
        if (warMissileHitEffect) {
            UnityEngine.Object.Instantiate(warMissileHitEffect, hitPos, UnityEngine.Quaternion.LookRotation(hitDir));
        }
        else {
            UnityEngine.Debug.LogError("Cannot find warMissile_hit effect");
        }
        if (mChar.isMine) {
            int num = 130816 - (1 << this.gameObject.layer);
            UnityScript.Lang.Array array = Damage.FindAreaTarget(hitPos, 1f, 1f, num);
            System.Collections.IEnumerator enumerator = UnityScript.Lang.UnityRuntimeServices.GetEnumerator(array);
            while (enumerator.MoveNext()) {
                object current = enumerator.Current;
                if (!(current is UnityEngine.GameObject)) {
                    current = Boo.Lang.Runtime.RuntimeServices.Coerce(current, typeof(UnityEngine.GameObject));
                }
                UnityEngine.GameObject gameObject = (UnityEngine.GameObject)current;
                // Each target takes talAdjust(50) with a knockback of half a unit pointing away
                // from the impact point.
                mChar.hit(-4444, gameObject, mChar.talAdjust(50), 3, 0, 0.5f * (gameObject.transform.position - hitPos).normalized);
                UnityScript.Lang.UnityRuntimeServices.Update(enumerator, gameObject);
            }
        }
    }

    /// <summary>
    /// Unlike the other voice checks, this one has no branch for the hero being the local player's
    /// own. The clip plays only in game types above 4, when the local team equals the hero's
    /// original layer minus 7.
    /// </summary>
    private void onSupport() {
        if (UnityEngine.PlayerPrefs.GetInt("pvoice", 1) != 0 && Game.mGameType > 4 && Game.mTeam == mChar.mOriginalLayer - 7) {
            if (!supportVoice) {
                supportVoice = (UnityEngine.AudioClip)UnityEngine.Resources.Load("GameAssets/Characters/Heroes/Mole/Voices/support", typeof(UnityEngine.AudioClip));
            }
            if (supportVoice) {
                this.audio.PlayOneShot(supportVoice, (!mChar.isMine) ? 0.75f : 1f);
            }
            else {
                UnityEngine.Debug.LogError("Cannot find support voice");
            }
        }
    }

    public virtual System.Collections.IEnumerator RPC_obsidianFang(UnityEngine.Vector3 mPos, UnityEngine.Vector3 tDir, int tID) {
        return new Mole.ObsidianFangGenerator(this).GetEnumerator();
    }

    public virtual void RPC_obsidianFang_hit(UnityEngine.Vector3 hitPos, UnityEngine.Vector3 hitDir, int tID) {
        if (!obsidianFangHitEffect) {
            obsidianFangHitEffect = (UnityEngine.GameObject)UnityEngine.Resources.Load("GameAssets/Characters/Heroes/Wolf/Effects/obsidianFang_hit", typeof(UnityEngine.GameObject));
        }
        if (obsidianFangHitEffect) {
            UnityEngine.Object.Instantiate(obsidianFangHitEffect, hitPos, UnityEngine.Quaternion.LookRotation(hitDir));
        }
        else {
            UnityEngine.Debug.LogError("Cannot find obsidianFang_hit Effect");
        }
    }

    public virtual void RPC_stunningGround(UnityEngine.Vector3 mPos, UnityEngine.Vector3 tDir, int tID) {
        // Records a timeout of 600 under the key "stunningGround" before any effect or damage,
        // even on clients that deal no damage.
        mChar.addTimeOut("stunningGround", 600f);
        if (!stunningGroundRingEffect) {
            stunningGroundRingEffect = (UnityEngine.GameObject)UnityEngine.Resources.Load("GameAssets/Characters/Heroes/Bison/Effects/stunningGround_ring", typeof(UnityEngine.GameObject));
        }
        if (stunningGroundRingEffect) {
            mChar.createEffect(stunningGroundRingEffect, myTransform.position, UnityEngine.Quaternion.identity);
        }
        else {
            UnityEngine.Debug.LogError("Cannot find stunningGround_ring Effect");
        }
        // The camera shakes only when the main camera is within 20 units of the hero, since 20
        // squared is 400.
        if ((UnityEngine.Camera.main.transform.position - myTransform.position).sqrMagnitude < 400f) {
            UnityEngine.Camera.main.SendMessage("AddCamereShake", 0.3f);
        }
        if (UnityEngine.PlayerPrefs.GetInt("pvoice", 1) != 0 && (mChar.isMine || (Game.mGameType > 4 && Game.mTeam == mChar.mOriginalLayer - 7))) {
            // Random.Range with integers excludes the upper bound, so this is a 50/50 pick between
            // the two voice clips.
            if (UnityEngine.Random.Range(0, 2) == 0) {
                if (!stunningGround1Voice) {
                    stunningGround1Voice = (UnityEngine.AudioClip)UnityEngine.Resources.Load("GameAssets/Characters/Heroes/Bison/Voices/stunningGround1", typeof(UnityEngine.AudioClip));
                }
                if (stunningGround1Voice) {
                    this.audio.PlayOneShot(stunningGround1Voice, (!mChar.isMine) ? 0.75f : 1f);
                }
                else {
                    UnityEngine.Debug.LogError("Cannot find stunningGround1 voice");
                }
            }
            else {
                if (!stunningGround2Voice) {
                    stunningGround2Voice = (UnityEngine.AudioClip)UnityEngine.Resources.Load("GameAssets/Characters/Heroes/Bison/Voices/stunningGround2", typeof(UnityEngine.AudioClip));
                }
                if (stunningGround2Voice) {
                    this.audio.PlayOneShot(stunningGround2Voice, (!mChar.isMine) ? 0.75f : 1f);
                }
                else {
                    UnityEngine.Debug.LogError("Cannot find stunningGround2 voice");
                }
            }
        }
        if (mChar.isMine) {
            // The skill's power is the stored level of the Bison character type, clamped to 0 to
            // 60. If that is above the hero's own level, it is averaged with it and rounded down.
            // For example, 50 and 30 give 40.
            int num = UnityEngine.Mathf.Clamp(CharacterData.getTypeLv("Bison"), 0, 60);
            if (num > mChar.Lv) {
                num = UnityEngine.Mathf.FloorToInt(0.5f * (num + mChar.Lv));
            }
            // A power of 0, which is reached when the clamp returns 0, deals no damage and only
            // logs the error.
            if (num > 0) {
                int num2 = 130816 - (1 << this.gameObject.layer);
                // The area uses sizes 6 and 4 around the hero and the same enemy mask as the other
                // blasts.
                UnityScript.Lang.Array array = Damage.FindAreaTarget(myTransform.position, 6f, 4f, num2);
                System.Collections.IEnumerator enumerator = UnityScript.Lang.UnityRuntimeServices.GetEnumerator(array);
                while (enumerator.MoveNext()) {
                    object current = enumerator.Current;
                    if (!(current is UnityEngine.GameObject)) {
                        current = Boo.Lang.Runtime.RuntimeServices.Coerce(current, typeof(UnityEngine.GameObject));
                    }
                    UnityEngine.GameObject gameObject = (UnityEngine.GameObject)current;
                    // The same power value goes into two of the hit arguments, and the knockback
                    // points straight up.
                    mChar.hit(172, gameObject, num, num, 0, UnityEngine.Vector3.up);
                    UnityScript.Lang.UnityRuntimeServices.Update(enumerator, gameObject);
                }
            }
            else {
                UnityEngine.Debug.LogError("Support Skill Error");
            }
        }
    }

    public virtual void RPC_psalmOfEnergy(UnityEngine.Vector3 mPos, UnityEngine.Vector3 tDir, int tID) {
        Mole self = this;
        mChar.addTimeOut("psalmOfEnergy", 600f);
        // Plays the support voice under onSupport's team-only rule before the effect and heal.
        self.onSupport();
        if (!psalmOfEnergyRingEffect) {
            psalmOfEnergyRingEffect = (UnityEngine.GameObject)UnityEngine.Resources.Load("GameAssets/Characters/Heroes/Panda/Effects/psalmOfEnergy_ring", typeof(UnityEngine.GameObject));
        }
        if (psalmOfEnergyRingEffect) {
            mChar.createEffect(psalmOfEnergyRingEffect, myTransform.position, UnityEngine.Quaternion.identity);
        }
        else {
            UnityEngine.Debug.LogError("Cannot find psalmOfEnergy_ring Effect");
        }
        if (mChar.isMine) {
            // Power comes from the Panda type level, clamped and averaged with the hero's level in
            // the same way as the other support skills.
            int num = UnityEngine.Mathf.Clamp(CharacterData.getTypeLv("Panda"), 0, 60);
            if (num > mChar.Lv) {
                num = UnityEngine.Mathf.FloorToInt(0.5f * (num + mChar.Lv));
            }
            if (num > 0) {
                // The caster heals itself by the full power.
                mChar.RPC_AddHeal(173, 0, 0, num, 0, 0, mChar.ActorNr);
                // This mask holds only the hero's own layer, so the search finds units on the
                // caster's side.
                int num2 = 1 << this.gameObject.layer;
                UnityScript.Lang.Array array = Damage.FindAreaTarget(myTransform.position, 12f, 4f, num2);
                int num3 = 0;
                System.Collections.IEnumerator enumerator = UnityScript.Lang.UnityRuntimeServices.GetEnumerator(array);
                while (enumerator.MoveNext()) {
                    object current = enumerator.Current;
                    if (!(current is UnityEngine.GameObject)) {
                        current = Boo.Lang.Runtime.RuntimeServices.Coerce(current, typeof(UnityEngine.GameObject));
                    }
                    UnityEngine.GameObject gameObject = (UnityEngine.GameObject)current;
                    // The caster is skipped, and at most 5 other units are handled. The counter
                    // goes up even when a found object has no CharacterControl, so such objects
                    // use up a slot.
                    if (gameObject != this.gameObject && num3 < 5) {
                        CharacterControl charControl = (CharacterControl)gameObject.GetComponent(typeof(CharacterControl));
                        UnityScript.Lang.UnityRuntimeServices.Update(enumerator, gameObject);
                        if (charControl) {
                            // Allies get half the power, rounded down. A power of 41 gives 20.
                            charControl.RPC_AddHeal(173, 0, 0, UnityEngine.Mathf.FloorToInt(num * 0.5f), 0, 0, mChar.ActorNr);
                        }
                        num3++;
                    }
                }
            }
            else {
                UnityEngine.Debug.LogError("Support Skill Error");
            }
        }
    }

    public virtual void RPC_seaAegis(UnityEngine.Vector3 mPos, UnityEngine.Vector3 tDir, int tID) {
        // Records the "seaAegis" timeout of 600, then spawns the ring effect with the hero's
        // rotation rather than identity.
        mChar.addTimeOut("seaAegis", 600f);
        if (!seaAegisRingEffect) {
            seaAegisRingEffect = (UnityEngine.GameObject)UnityEngine.Resources.Load("GameAssets/Characters/Heroes/Whale/Effects/seaAegis_ring", typeof(UnityEngine.GameObject));
        }
        if (seaAegisRingEffect) {
            mChar.createEffect(seaAegisRingEffect, myTransform.position, myTransform.rotation);
        }
        else {
            UnityEngine.Debug.LogError("Cannot find assassinate_hit Effect");
        }
        // Same voice rule as the stun and turret skills: local owner or matching team, then a
        // 50/50 choice between two clips.
        if (UnityEngine.PlayerPrefs.GetInt("pvoice", 1) != 0 && (mChar.isMine || (Game.mGameType > 4 && Game.mTeam == mChar.mOriginalLayer - 7))) {
            if (UnityEngine.Random.Range(0, 2) == 0) {
                if (!seaAegis1Voice) {
                    seaAegis1Voice = (UnityEngine.AudioClip)UnityEngine.Resources.Load("GameAssets/Characters/Heroes/Whale/Voices/seaAegis1", typeof(UnityEngine.AudioClip));
                }
                if (seaAegis1Voice) {
                    this.audio.PlayOneShot(seaAegis1Voice, (!mChar.isMine) ? 0.75f : 1f);
                }
                else {
                    UnityEngine.Debug.LogError("Cannot find seaAegis1 voice");
                }
            }
            else {
                if (!seaAegis2Voice) {
                    seaAegis2Voice = (UnityEngine.AudioClip)UnityEngine.Resources.Load("GameAssets/Characters/Heroes/Whale/Voices/seaAegis2", typeof(UnityEngine.AudioClip));
                }
                if (seaAegis2Voice) {
                    this.audio.PlayOneShot(seaAegis2Voice, (!mChar.isMine) ? 0.75f : 1f);
                }
                else {
                    UnityEngine.Debug.LogError("Cannot find seaAegis2 voice");
                }
            }
        }
        if (mChar.isMine) {
            // Power is the Whale type level, clamped to 0 to 60 and averaged down when it exceeds
            // the hero's level.
            int num = UnityEngine.Mathf.Clamp(CharacterData.getTypeLv("Whale"), 0, 60);
            if (num > mChar.Lv) {
                num = UnityEngine.Mathf.FloorToInt(0.5f * (num + mChar.Lv));
            }
            if (num > 0) {
                // Applies the status only to the caster, using the fixed arguments 9 and 12 and
                // the computed power.
                mChar.RPC_AddStatus("seaAegis", 9, 12, num, mChar.ActorNr);
            }
            else {
                UnityEngine.Debug.LogError("Support Skill Error");
            }
        }
    }

    /// <summary>
    /// Only tID reaches AssassinateGenerator. The position and direction are dropped.
    /// </summary>
    public virtual System.Collections.IEnumerator RPC_assassinate(UnityEngine.Vector3 mPos, UnityEngine.Vector3 tDir, int tID) {
        return new Mole.AssassinateGenerator(tID, this).GetEnumerator();
    }

    public virtual void RPC_zephyrLore(UnityEngine.Vector3 mPos, UnityEngine.Vector3 tDir, int tID) {
        Mole self = this;
        mChar.addTimeOut("zephyrLore", 600f);
        self.onSupport();
        if (!zephyrLoreRingEffect) {
            zephyrLoreRingEffect = (UnityEngine.GameObject)UnityEngine.Resources.Load("GameAssets/Characters/Heroes/Chameleon/Effects/zephyrLore_ring", typeof(UnityEngine.GameObject));
        }
        if (zephyrLoreRingEffect) {
            mChar.createEffect(zephyrLoreRingEffect, myTransform.position, UnityEngine.Quaternion.identity);
        }
        else {
            UnityEngine.Debug.LogError("Cannot find zephyrLore_ring Effect");
        }
        if (mChar.isMine) {
            // Power is the Chameleon type level, clamped and averaged in the same way. It is
            // applied as a status on the caster only.
            int num = UnityEngine.Mathf.Clamp(CharacterData.getTypeLv("Chameleon"), 0, 60);
            if (num > mChar.Lv) {
                num = UnityEngine.Mathf.FloorToInt(0.5f * (num + mChar.Lv));
            }
            if (num > 0) {
                mChar.RPC_AddStatus("zephyrLore", 9, 12, num, mChar.ActorNr);
            }
            else {
                UnityEngine.Debug.LogError("Support Skill Error");
            }
        }
    }

    /// <summary>
    /// MineWalkerGenerator gets only this instance, so none of the RPC arguments are used.
    /// </summary>
    public virtual System.Collections.IEnumerator RPC_mineWalker(UnityEngine.Vector3 mPos, UnityEngine.Vector3 tDir, int tID) {
        return new Mole.MineWalkerGenerator(this).GetEnumerator();
    }

    public virtual void RPC_replenishment(UnityEngine.Vector3 mPos, UnityEngine.Vector3 tDir, int tID) {
        // The timeout and the support voice happen before the target is looked up, so they occur
        // even when tID names no object.
        Mole self = this;
        mChar.addTimeOut("replenishment", 600f);
        self.onSupport();
        object target = PhotonClient.ActorNrList[tID];
        if (!(target is UnityEngine.GameObject)) {
            target = Boo.Lang.Runtime.RuntimeServices.Coerce(target, typeof(UnityEngine.GameObject));
        }
        UnityEngine.GameObject gameObject = (UnityEngine.GameObject)target;
        // tID 0 is rejected together with a missing object, so the effect and heal need a real,
        // non-zero target.
        if (gameObject && tID != 0) {
            CharacterControl charControl = (CharacterControl)gameObject.GetComponent(typeof(CharacterControl));
            if (charControl) {
                if (!replenishmentRingEffect) {
                    replenishmentRingEffect = (UnityEngine.GameObject)UnityEngine.Resources.Load("GameAssets/Characters/Heroes/Rabbit/Effects/replenishment_ring", typeof(UnityEngine.GameObject));
                }
                if (replenishmentRingEffect) {
                    mChar.createEffect(replenishmentRingEffect, myTransform.position, UnityEngine.Quaternion.identity);
                }
                else {
                    UnityEngine.Debug.LogError("Cannot find replenishment_ring Effect");
                }
                if (mChar.isMine) {
                    // Power is the Rabbit type level, clamped to 0 to 60 and averaged with the
                    // hero's level when higher.
                    int num = UnityEngine.Mathf.Clamp(CharacterData.getTypeLv("Rabbit"), 0, 60);
                    if (num > mChar.Lv) {
                        num = UnityEngine.Mathf.FloorToInt(0.5f * (num + mChar.Lv));
                    }
                    if (num > 0) {
                        // The target regains power percent of each of its four maximum pools, each
                        // rounded down. For example, a power of 40 with a maximum hp of 2000
                        // restores 800 hp.
                        charControl.RPC_AddHeal(178, UnityEngine.Mathf.FloorToInt(num * 0.01f * charControl.mhp), UnityEngine.Mathf.FloorToInt(num * 0.01f * charControl.mmp), UnityEngine.Mathf.FloorToInt(num * 0.01f * charControl.msp), UnityEngine.Mathf.FloorToInt(num * 0.01f * charControl.mko), 0, mChar.ActorNr);
                    }
                    else {
                        UnityEngine.Debug.LogError("Support Skill Error");
                    }
                }
            }
        }
    }
    // The coroutine classes named above, each running the method that holds its body.
    internal sealed class NapalmHitRoutine : Routine { public NapalmHitRoutine(UnityEngine.Vector3 hitPos, UnityEngine.Vector3 hitDir, Mole self_) : base(self_.RPC_napalm_hit(hitPos, hitDir)) {} }
    /// <summary>
    /// Each wrapper calls the named method when it is constructed and hands the resulting
    /// enumerator to the Routine base, which is then enumerated by the RPC methods above.
    /// </summary>
    internal sealed class GrenadeClusterRoutine : Routine { public GrenadeClusterRoutine(UnityEngine.Vector3 mPos, UnityEngine.Vector3 tDir, Mole self_) : base(self_.grenadeCluster_Coroutine(mPos, tDir)) {} }
    internal sealed class FlameCarnivalRoutine : Routine { public FlameCarnivalRoutine(UnityEngine.Vector3 mPos, UnityEngine.Vector3 tDir, Mole self_) : base(self_.flameCarnival_Coroutine(mPos, tDir)) {} }
    internal sealed class FlameCarnivalExplodingRoutine : Routine { public FlameCarnivalExplodingRoutine(UnityEngine.Vector3 firePos, int tID, Mole self_) : base(self_.flameCarnivalExploding_Coroutine(firePos, tID)) {} }
    internal sealed class MegaDrillRoutine : Routine { public MegaDrillRoutine(UnityEngine.Vector3 mPos, UnityEngine.Vector3 tDir, Mole self_) : base(self_.megaDrill_Coroutine(mPos, tDir)) {} }
    /// <summary>
    /// Besides position and direction, this wrapper also carries tID through to
    /// barrelCannon_Coroutine.
    /// </summary>
    internal sealed class BarrelCannonRoutine : Routine { public BarrelCannonRoutine(UnityEngine.Vector3 mPos, UnityEngine.Vector3 tDir, int tID, Mole self_) : base(self_.barrelCannon_Coroutine(mPos, tDir, tID)) {} }
    internal sealed class BombSawMachineRoutine : Routine { public BombSawMachineRoutine(UnityEngine.Vector3 mPos, UnityEngine.Vector3 tDir, Mole self_) : base(self_.bombSawMachine(mPos, tDir)) {} }
    internal sealed class BombBazookaRoutine : Routine { public BombBazookaRoutine(UnityEngine.Vector3 mPos, UnityEngine.Vector3 tDir, Mole self_) : base(self_.bombBazooka(mPos, tDir)) {} }
    internal sealed class BombTeslaCoilRoutine : Routine { public BombTeslaCoilRoutine(UnityEngine.Vector3 mPos, UnityEngine.Vector3 tDir, Mole self_) : base(self_.bombTeslaCoil(mPos, tDir)) {} }
    internal sealed class BombRollerMachineRoutine : Routine { public BombRollerMachineRoutine(UnityEngine.Vector3 mPos, UnityEngine.Vector3 tDir, Mole self_) : base(self_.bombRollerMachine(mPos, tDir)) {} }
}
