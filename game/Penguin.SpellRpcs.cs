using UnityEngine;
using System.Collections;

public partial class Penguin : MonoBehaviour
{
    public virtual void RPC_manaMissile_fire(Vector3 firePos, Vector3 fireDir, int tID, int sLv)
    {
        // The target is looked up by actor number in the shared actor table. When the lookup
        // yields nothing, or the target has no CharacterControl, nothing fires and no sound plays.
        GameObject target = (GameObject)PhotonClient.ActorNrList[tID];
        if (target)
        {
            CharacterControl tChar = (CharacterControl)target.GetComponent(typeof(CharacterControl));
            if (tChar)
            {
                // The stack count is read before the status is removed, so this cast still sees
                // the buff. Only the owning client removes it, and every client computes damage
                // from the value it read here.
                int ftIntCount = (int)mChar.getStatusValue("focusIntellect");
                if (mChar.isMine)
                {
                    mChar.RPC_RemoveStatus("focusIntellect");
                }
                Quaternion rot = Quaternion.LookRotation(fireDir);
                
                int missSpreadMin = 0;
                int missSpreadIntval = 0;

                // One missile per skill level plus one, and two more with skill 402. The switch
                // below only has fan layouts for counts 2 through 7; any other count leaves min
                // and interval at 0, so every missile flies straight ahead along fireDir.
                int numMissiles = sLv + 1;
                // Damage is the talent-adjusted base of 3*sLv+12, raised one percent per
                // focusIntellect stack, plus one tenth of the hero level when skill 402 is known.
                // For example, with sLv 2, a talAdjust that returns 18 unchanged, 10 stacks and no
                // 402, it is 18 * 1.1 = 19.8, cast to 19. The cast truncates the whole sum, so
                // fractional level bonuses below 1 are dropped.
                int missileDamage = (int)(mChar.talAdjust(3 * sLv + 12) * (1f + 0.01f * ftIntCount) + (mChar.hasSkill(402)? 0.1f * mChar.Lv : 0));
                if (mChar.hasSkill(402)) numMissiles += 2;
                // Each case spreads the missiles evenly between -min and +min degrees of yaw. For
                // example, 4 missiles use -54 + i*36, giving -54, -18, 18 and 54.
                switch (numMissiles)
                {
                    case 2: missSpreadMin = -30; missSpreadIntval = 60; 
                    break;
                    case 3: missSpreadMin = -45; missSpreadIntval = 45; 
                    break;
                    case 4: missSpreadMin = -54; missSpreadIntval = 36; 
                    break;
                    case 5: missSpreadMin = -60; missSpreadIntval = 30; 
                    break;
                    case 6: missSpreadMin = -67; missSpreadIntval = 27; 
                    break;
                    case 7: missSpreadMin = -72; missSpreadIntval = 24; 
                    break;

                }
                for (int i = 0; i < numMissiles; i++)
                {
                    int missSpread = missSpreadMin + i * missSpreadIntval;
                    // Missiles off the centre line are also pitched by -0.2 degrees per degree of
                    // yaw, so a missile at 54 degrees tilts 10.8 degrees, while the centre missile
                    // stays level.
                    GameObject preMissile = (GameObject)Instantiate(manaMissile_fire, firePos, rot * Quaternion.Euler(-0.2f * Mathf.Abs(missSpread), missSpread, 0f));

                    ProjectileControl preCon = (ProjectileControl)preMissile.GetComponent(typeof(ProjectileControl));
                    preCon.Init(mChar.ActorNr);
                    // Projectile lifetime scales with the hero's range modifier: 3 seconds at a
                    // modifier of 1.
                    preCon.life = 3f * mChar.rangeMod;
                    Penguin_manaMissile pMM = (Penguin_manaMissile)preMissile.GetComponent(typeof(Penguin_manaMissile));
                    // Every missile shares the same target and the same precomputed damage.
                    pMM.Init(target, missileDamage);
                }
                audio.PlayOneShot(manaMissile_Fx);
            }
        }
    }

    public virtual void RPC_manaMissile_hit(Vector3 hitPos, Vector3 hitDir, int hitID)
    {
        if (manaMissile_hit)
            Instantiate(manaMissile_hit, hitPos, cachedTransform.rotation);
    }


#if false // a form of ManaArcGenerator (Penguin.ManaCasts.cs) without its cooldown; RPC_manaArc there starts ManaArcGenerator
    public virtual IEnumerator RPC_manaArc(Vector3 mPos, Vector3 tDir, int tID, int sLv)
    {
        // The cast effect coroutine runs to completion before damage is applied, so the hit is
        // delayed until it ends.
        yield return StartCoroutine_Auto(mChar.souTraFx(this.gameObject));

        GameObject target = (GameObject)PhotonClient.ActorNrList[tID];
        if (target)
        {
            int additionalDmg = (int)mChar.getStatusValue("focusIntellect");
            // Unlike the other fire calls, this removal is not limited to the owning client, so
            // every client that runs it clears the status.
            mChar.RPC_RemoveStatus("focusIntellect");
            // Base damage is 50 per level, talent-adjusted, plus one percent per focusIntellect
            // stack. For example, 2 levels with 5 stacks and an unchanged talAdjust give 100 *
            // 1.05 = 105.
            int hitDamage = (int)(mChar.talAdjust(50 * sLv) * (1f+ 0.01f *additionalDmg));
            // SendMessageUpwards with DontRequireReceiver means a target without RPC_manaDamage is
            // silently skipped.
            target.SendMessageUpwards("RPC_manaDamage", hitDamage, SendMessageOptions.DontRequireReceiver);
        }
    }
#endif

#if false // a form of DispellGenerator (Penguin.Blink.cs) without its cooldown; RPC_dispell there starts DispellGenerator
    public virtual IEnumerator RPC_dispell(Vector3 mPos, Vector3 tDir, int tID, int sLv)
    {
        yield return StartCoroutine_Auto(mChar.souTraFx(this.gameObject));
        // The removal messages and the success effect only happen when the actor resolves.
        if (TTOModelLoader.ComputeActor(tID) != null)
        {
            GameObject mTarget = (GameObject)PhotonClient.ActorNrList[tID];
            if (mTarget)
            {
                // These five messages are sent in this order and require a receiver, so a target
                // without a handler for one of them gets a Unity error for that message.
                mTarget.SendMessageUpwards("onRemove_debuffs");
                mTarget.SendMessageUpwards("onRemove_negEffects");
                mTarget.SendMessageUpwards("onRemove_negHexes");
                mTarget.SendMessageUpwards("onRemove_negStats");
                mTarget.SendMessageUpwards("onRemove_negCurses");
            }

            if (gameObject_9 == null)
                gameObject_9 = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Penguin/Effects/dispell_player");
            if (gameObject_9)
            {
                Instantiate(gameObject_9, mPos, Quaternion.LookRotation(tDir));
            }
            else
                Debug.LogError("Cannot find dispell_player Effect");
        }
        else
        {
            // This branch only runs when ComputeActor just returned null, so the same check here
            // is repeated for that same tID.
            if (TTOModelLoader.ComputeActor(tID) != null)
            {
                if (gameObject_10 == null)
                    gameObject_10 = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Penguin/Effects/dispell_miss");
                if (gameObject_10)
                {
                    Instantiate(gameObject_10, mPos, Quaternion.LookRotation(tDir));
                }
                else
                    Debug.LogError("Cannot find dispell_miss Effect");
            }
        }
    }
#endif

#if false // a form of BlinkGenerator (Penguin.Blink.cs) without its action and cooldown, standing on a terrain no level holds; RPC_blink there starts BlinkGenerator
    public virtual IEnumerator RPC_blink(Vector3 mPos, Vector3 tDir, int tID, int sLv)
    {
        yield return StartCoroutine_Auto(mChar.souTraFx(this.gameObject));
        if (gameObject_12 == null)
            gameObject_12 = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Penguin/Effects/blink");
        if (gameObject_12)
        {
            Instantiate(gameObject_12, mPos, Quaternion.LookRotation(tDir));
        }
        else
            Debug.LogError("Cannot find blink Effect");
        Vector3 bp;
        RaycastHit bHit;
        Vector3 bDir = tDir;
        Ray bpRay = new Ray(transform.position + new Vector3(0, 0.1f, 0), bDir);
        // The blink travels 6 units along tDir. If ground on mChar.myGround is hit first, the hero
        // stops 0.35 units short of the hit point so as not to land inside it. The ray starts 0.1
        // units up so it does not hit the ground the hero stands on.
        if (Physics.Raycast(bpRay, out bHit, 6.0f, mChar.myGround)) bp = bHit.point - 0.35f*bDir;
        else bp = transform.position + 6.0f * bDir;
        // Height is always snapped to the active terrain surface, which discards the ray hit's y.
        // This requires an active Terrain in the scene.
        bp.y = Terrain.activeTerrain.SampleHeight(bp) + Terrain.activeTerrain.transform.position.y;
        transform.position = bp;
        // Setting the network position to match keeps interpolation from pulling the hero back to
        // the pre-blink spot.
        mChar.nPosition = transform.position;
        if (gameObject_13 == null)
            gameObject_13 = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Penguin/Effects/blink_warp");
        if (gameObject_13)
        {
            Instantiate(gameObject_13, transform.position, Quaternion.LookRotation(tDir));
        }
        else
            Debug.LogError("Cannot find blink_warp Effect");
    }
#endif
    
    public virtual void RPC_blink_multiCast(Vector3 mPos, Vector3 tDir, int tID, int sLv)
    {
        StartCoroutine_Auto(RPC_blink(mPos, tDir, tID, sLv));
    }

#if false // a form of MpTransferGenerator (Penguin.Blink.cs) without its action and cooldown; RPC_mpTransfer there starts MpTransferGenerator
    public virtual IEnumerator RPC_mpTransfer(Vector3 mPos, Vector3 tDir, int tID, int sLv)
    {
        yield return StartCoroutine_Auto(mChar.souTraFx(this.gameObject));
        GameObject target = (GameObject)PhotonClient.ActorNrList[tID];
        // Mana damage is 20 per level, talent-adjusted, with no focusIntellect bonus, and it does
        // not consume the status.
        int mpDamage = mChar.talAdjust(20 * sLv);
        if (gameObject_15 == null)
            gameObject_15 = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Penguin/Effects/mpTransfer_hit");
        if (target)
        {
            if (gameObject_15)
            {
                mChar.createEffect(gameObject_15, target.transform.position + 2f*Vector3.up, Quaternion.identity);
            }
            else
                Debug.LogError("Cannot find mpTransfer_hit Effect");
            target.SendMessageUpwards("RPC_manaDamage", mpDamage, SendMessageOptions.DontRequireReceiver);
        }
    }
#endif
    
#if false // a cast step that only plays its effect, so the cast never ends; RPC_manaBurn_cast (Penguin.FallingStars.cs) starts RPC_manaBurn
    public virtual IEnumerator RPC_manaBurn_cast(Vector3 mPos, Vector3 tDir, int tID, int sLv)
    {
        yield return StartCoroutine_Auto(mChar.souTraFx(this.gameObject));
    }
#endif

    public virtual IEnumerator RPC_manaBurn_fire(Vector3 mPos, Vector3 tDir, int tID, int sLv)
    {
        GameObject target = (GameObject)PhotonClient.ActorNrList[tID];
        if (target)
        {
            // Firing mana burn strips the hero's own iceShield, iceBlock and magicshield before
            // damage is computed.
            mChar.RPC_RemoveStatus("iceShield");
            mChar.RPC_RemoveStatus("iceBlock");
            mChar.RPC_RemoveStatus("magicshield");
            int additionalDmg = (int)mChar.getStatusValue("focusIntellect");
            mChar.RPC_RemoveStatus("focusIntellect");
            // This uses 20 per level, talent-adjusted and raised one percent per stack. For
            // example, 3 levels with 10 stacks and an unchanged talAdjust give 60 * 1.1 = 66.
            int hitDamage = (int)(mChar.talAdjust(20 * sLv) * (1f + 0.01f * additionalDmg));
            target.SendMessageUpwards("RPC_manaDamage", hitDamage, SendMessageOptions.DontRequireReceiver);
            yield return 0;
        }
    }

    public virtual void RPC_manaBurn_multiCast(Vector3 mPos, Vector3 tDir, int tID, int sLv)
    {
        StartCoroutine_Auto(RPC_manaBurn_cast(mPos, tDir, tID, sLv));
    }
    
#if false // a form of RPC_fallingStars (Penguin.FallingStars.cs) that only plays its effect; that one is built
    public virtual IEnumerator RPC_fallingStars(Vector3 mPos, Vector3 tDir, int tID, int sLv)
    {
        yield return StartCoroutine_Auto(mChar.souTraFx(this.gameObject));
    }
#endif

    public virtual void RPC_fallingStars_multiCast(Vector3 mPos, Vector3 tDir, int tID, int sLv)
    {
        StartCoroutine_Auto(RPC_fallingStars(mPos, tDir, tID, sLv));
    }

    public virtual IEnumerator RPC_fallingStars_fire(Vector3 mPos, Vector3 tDir, int tID, int sLv)
    {
        int ftIntCount = (int)mChar.getStatusValue("focusIntellect");
        if (mChar.isMine)
            mChar.RPC_RemoveStatus("focusIntellect");

        if (fallingStarEffect == null)
            fallingStarEffect = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Penguin/Effects/fallingStar");

        if (fallingStarEffect)
        {
            // At level 1 without skill 422, one star spawns 5 units up and 4 units toward the
            // target, pointed straight down. If the target does not resolve, it spawns 4 units
            // along world forward instead.
            if (sLv == 1 && !mChar.hasSkill(422))
            {
                Vector3 starDir = Vector3.forward;
                if (TTOModelLoader.ComputeActor(tID) != null)
                    starDir = TTOModelLoader.ComputeActor(tID).transform.position - mPos;
                Instantiate(fallingStarEffect, mChar.getElemPos(2) + 5f * Vector3.up + 4f*starDir.normalized, Quaternion.LookRotation(-Vector3.up));
            }
            else
            {
                // Levels above 1 use star level sLv-1, which indexes marginData, so sLv must lie
                // in 2..7 to stay inside its six entries. With skill 422, level 1 also comes here
                // with star level 1.
                int fStarLv = sLv==1? 1 : sLv-1;
                float FstarDelay = sLv==1? 0 : 0.1f;
                float FStarWidth = sLv==1? 2f : 4f;
                // The sixth margin lerps with base max HP: 6000 HP gives 87.56, 16000 or more
                // gives 172.7849, and the t value is clamped to 0..1 by Mathf.Lerp.
                float[] marginData = {6f, 14.5f, 34.65f, 71f, 124f, Mathf.Lerp(87.56f,172.7849f,((float)mChar.maxHp.baseValue-6000)/10000f)};
                // The random multiplier is drawn once, so all five stars deal the same damage. The
                // value is rolled separately on each client.
                int randomDamage = (int)(mChar.talAdjust(120) * (1f + 0.01f * ftIntCount)*Random.Range(1f,1.2f));

                // The first star sits at the element position. The other four are 52 units up,
                // offset by FstarDelay along right and forward. That offset is 0.1 units at higher
                // levels, and 0 when reached from level 1, where all five stack in one spot.
                GameObject[] ss= {Instantiate(fallingStarEffect,mChar.getElemPos(2),Quaternion.identity) as GameObject,
                        Instantiate(fallingStarEffect,mChar.getElemPos(2)+ FstarDelay*transform.right+52f*transform.up,Quaternion.identity) as GameObject,
                        Instantiate(fallingStarEffect,mChar.getElemPos(2)- FstarDelay*transform.right+52f*transform.up,Quaternion.identity) as GameObject,
                        Instantiate(fallingStarEffect,mChar.getElemPos(2)+ FstarDelay*transform.forward+52f*transform.up,Quaternion.identity) as GameObject,
                        Instantiate(fallingStarEffect,mChar.getElemPos(2)- FstarDelay*transform.forward+52f*transform.up,Quaternion.identity) as GameObject};

                foreach (GameObject fStar in ss)
                {
                    fStar.transform.localScale = new Vector3(FStarWidth, 1f, FStarWidth);
                    Penguin_fStar pfStar = (Penguin_fStar)fStar.GetComponent(typeof(Penguin_fStar));
                    pfStar.Init(fStarLv, mChar.ActorNr, randomDamage, marginData[fStarLv-1]);
                    // Stars are initialised 0.1 seconds apart, while all five were already
                    // instantiated at once above.
                    yield return new WaitForSeconds(FstarDelay);
                }
            }
        }
        else
            Debug.LogError("Cannot find fallingStar Effect");
    }


#if false // a cast step that only plays its effect, so the cast never ends; RPC_fallingComets_cast (Penguin.FallingComets.cs) is built
    public virtual IEnumerator RPC_fallingComets_cast(Vector3 mPos, Vector3 tDir, int tID, int sLv)
    {
        yield return StartCoroutine_Auto(mChar.souTraFx(this.gameObject));
    }
#endif

    public virtual void RPC_fallingComets_multiCast(Vector3 mPos, Vector3 tDir, int tID, int sLv)
    {
        StartCoroutine_Auto(RPC_fallingComets_cast(mPos, tDir, tID, sLv));
    }

    public virtual IEnumerator RPC_fallingComets_fire(Vector3 mPos, Vector3 tDir, int tID, int sLv)
    {
        int ftIntCount = (int)mChar.getStatusValue("focusIntellect");
        if (mChar.isMine)
            mChar.RPC_RemoveStatus("focusIntellect");

        if (gameObject_22 == null)
            gameObject_22 = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Penguin/Effects/fallingRedStar");
        if (gameObject_23 == null)
            gameObject_23 = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Penguin/Effects/fallingRedStar_hit");

        if (gameObject_22)
        {
            // Comet damage is 200 per level, talent-adjusted, raised one percent per stack and
            // multiplied by a single random roll between 1 and 1.2.
            int randomDamage = (int)(mChar.talAdjust(sLv * 200) * (1f + 0.01f * ftIntCount) * Random.Range(1f, 1.2f));
            // This reads four assist keys from mChar.assists by indexer, so every key must be
            // present.
            int[] assLv = { mChar.assists["assSpell1"],mChar.assists["assSpell2"],mChar.assists["assSpell3"],mChar.assists["assSpell4"] };
            object[] fComet = {Instantiate(gameObject_22, mChar.getElemPos() + 15f * mChar.mView.right, Quaternion.identity)
                            ,Instantiate(gameObject_22, mChar.getElemPos() - 15f * mChar.mView.right, Quaternion.identity)
                            ,Instantiate(gameObject_22, mChar.getElemPos() + 15f * mChar.mView.up, Quaternion.identity)
                            ,Instantiate(gameObject_22, mChar.getElemPos() - 15f * mChar.mView.up, Quaternion.identity) };
            // Only the first comet receives Init with the damage, hit effect and assist levels.
            // The other three only get a delay, an offset and a speed.
            GameObject dummy = (GameObject)fComet[0];
            Penguin_hComet fC = (Penguin_hComet)dummy.GetComponentInChildren(typeof(Penguin_hComet));
            fC.Init(sLv, mChar.ActorNr, randomDamage, gameObject_23,assLv);
            // Index 0 of ofSet is never read, because the loop starts at 1.
            float[] ofSet = { 15f, -15f, 15f, -15f };
            for (int i = 1;i < 4;i++)
            {
                GameObject dummy2 = (GameObject)fComet[i];
                Penguin_hComet fC2 = (Penguin_hComet)dummy2.GetComponentInChildren(typeof(Penguin_hComet));
                // This gives delays of 0.2, 0.3 and 0.4 seconds for comets 1 to 3.
                fC2.createDelay = 0.1f*(i+1);
                fC2.xOffset = ofSet[i];
                fC2.speed = 40;
            }
        }
        else
            Debug.LogError("Cannot find fallingRedStar Effect");
        yield break;
    }

#if false // a cast step that only plays its effect, so the cast never ends; RPC_manaVortex_cast (Penguin.FallingComets.cs) is built
    public virtual IEnumerator RPC_manaVortex_cast(Vector3 mPos, Vector3 tDir, int tID, int sLv)
    {
        yield return StartCoroutine_Auto(mChar.souTraFx(this.gameObject));
    }
#endif

    virtual public void RPC_manaVortex_create(Vector3 mPos, Vector3 tDir, int tID, int sLv)
    {
        // Only one vortex is kept per hero. The previous vortex is told to uncreate before a new
        // one replaces it.
        if (gameObject_16)
            gameObject_16.SendMessage("uncreate");

        // The vortex prefab has its own cache; the mpTransfer hit effect keeps its in gameObject_15.
        if (!manaVortexPrefab)
            manaVortexPrefab = (GameObject)Resources.Load("GameAssets/Characters/Elementals/ManaVortex/ManaVortex", typeof(GameObject));
        if (manaVortexPrefab)
        {
            gameObject_16 = (GameObject)Instantiate(manaVortexPrefab, mPos, Quaternion.identity);
            CharacterControl preCon = (CharacterControl)gameObject_16.GetComponent(typeof(CharacterControl));
            if (preCon)
            {
                preCon.ActorNr = tID;
                preCon.ownerID = mChar.ownerID;
                preCon.ownerName = mChar.ownerName;
                preCon.isPlayer = false;
                preCon.isControlled = false;
                // The vortex counts as local only when its owner ID matches this client's player
                // UID.
                if (preCon.ownerID == PlayerData.UID) preCon.isMine = true; else preCon.isMine = false; 
                preCon.mOriginalLayer = gameObject_16.layer;
                preCon.nPosition = mPos;
                preCon.nSpeed = 0f;
            }
            ManaVortex mV = (ManaVortex)gameObject_16.GetComponent(typeof(ManaVortex));
            if (mV)
            {
                // The vortex lifetime, or the value passed as its second argument, is the
                // charisma-adjusted 60.
                mV.StartCoroutine_Auto(mV.create(sLv, mChar.chaAdjust(60), mChar.ActorNr));
            }

            //SAFETY CHECK, TO VERIFY IS THERE'S A CONFLICT OF ELEMENTAL ACTORID
            for (int i = TTOModelLoader.ComputeVortexActorNr(preCon); i < 300000; i++)
            {
                // The loop looks for the first slot at or after the computed number whose entry is
                // null, registers the vortex there and reassigns its ActorNr. This relies on the
                // indexer returning null for missing keys, and the Remove clears any null entry
                // left in that slot. Each occupied slot logs once.
                if (PhotonClient.ActorNrList[i] == null)
                {
                    PhotonClient.ActorNrList.Remove(i);
                    PhotonClient.ActorNrList.Add(i, gameObject_16);
                    preCon.ActorNr = i;
                    break;
                }
                Debug.Log("ActorNr: " + preCon.ActorNr + " already existed");
            }
            
        }
        else
        {
            Debug.LogError("Cannot find manaVortex");
        }
    }

#if false // a form that only plays its effect; RPC_novaFlare (Penguin.FallingComets.cs) starts its two-argument form
    public virtual IEnumerator RPC_novaFlare(Vector3 mPos, Vector3 tDir, int tID)
    {
        yield return StartCoroutine_Auto(mChar.souTraFx(this.gameObject));
    }
#endif

    public virtual void RPC_manaPool_hit(Vector3 mPos, Vector3 tDir, int tID)
    {
        if (manaPoolHitEffect == null)
            manaPoolHitEffect = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Penguin/Effects/manaPool_hit", typeof(GameObject));
        if (manaPoolHitEffect)
        {
            mChar.createEffect(manaPoolHitEffect, cachedTransform.position, Quaternion.identity);
        }
        else
            Debug.LogError("Cannot find manaPool_hit Effect");
    }

#if false // a cast step that only plays its effect, so the cast never ends; RPC_meteora_cast (Penguin.FallingComets.cs) is built
    public virtual IEnumerator RPC_meteora_cast(Vector3 mPos, Vector3 tDir, int tID, int sLv)
    {
        yield return StartCoroutine_Auto(mChar.souTraFx(this.gameObject));
    }
#endif

    public virtual IEnumerator RPC_meteora_fire(Vector3 mPos, Vector3 tDir, int tID, int sLv)
    {
        int ftIntCount = (int)mChar.getStatusValue("focusIntellect");
        if (mChar.isMine)
            mChar.RPC_RemoveStatus("focusIntellect");
        // The meteora prefab has its own cache, meteoraEffectRef, which the meteor of brc (Penguin.FrozenBlast.cs) shares;
        // fallingStars and frozenBlast keep theirs in fallingStarEffect and fallingFrozenEffect.
        if (meteoraEffectRef == null)
            meteoraEffectRef = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Penguin/Effects/meteora");
        if (meteoraEffectRef)
        {
            // Meteora level 1 spawns a single downward effect. Higher levels spawn five staggered
            // stars using the falling-star layout, with a base of 300.
            if (sLv == 1)
            {
                Vector3 tDir2 = Vector3.forward;
                if (TTOModelLoader.ComputeActor(tID) != null)
                    tDir2 = TTOModelLoader.ComputeActor(tID).transform.position - mPos;
                Instantiate(meteoraEffectRef, mChar.getElemPos(2) + 5f * Vector3.up + 4f * tDir2.normalized, Quaternion.LookRotation(-Vector3.up));
            }
            else
            {
                // The level-1 branches of these ternaries are unreachable here, because sLv == 1
                // was handled above.
                int fStarLv = sLv == 1 ? 1 : sLv - 1;
                float FstarDelay = sLv == 1 ? 0 : 0.1f;
                float FStarWidth = sLv == 1 ? 2f : 4f;
                float[] marginData = { 6f, 14.5f, 34.65f, 71f, 124f, Mathf.Lerp(87.56f, 172.7849f, ((float)mChar.maxHp.baseValue - 6000) / 10000f) };
                int randomDamage = (int)(mChar.talAdjust(300) * (1f + 0.01f * ftIntCount) * Random.Range(1f, 1.2f));

                GameObject[] ss= {Instantiate(meteoraEffectRef,mChar.getElemPos(2),Quaternion.identity) as GameObject,
                        Instantiate(meteoraEffectRef,mChar.getElemPos(2)+ FstarDelay*transform.right+52f*transform.up,Quaternion.identity) as GameObject,
                        Instantiate(meteoraEffectRef,mChar.getElemPos(2)- FstarDelay*transform.right+52f*transform.up,Quaternion.identity) as GameObject,
                        Instantiate(meteoraEffectRef,mChar.getElemPos(2)+ FstarDelay*transform.forward+52f*transform.up,Quaternion.identity) as GameObject,
                        Instantiate(meteoraEffectRef,mChar.getElemPos(2)- FstarDelay*transform.forward+52f*transform.up,Quaternion.identity) as GameObject};

                foreach (GameObject fStar in ss)
                {
                    fStar.transform.localScale = new Vector3(FStarWidth, 1f, FStarWidth);
                    Penguin_fStar pfStar = (Penguin_fStar)fStar.GetComponent(typeof(Penguin_fStar));
                    pfStar.Init(fStarLv, mChar.ActorNr, randomDamage, marginData[fStarLv - 1],true);
                    yield return new WaitForSeconds(FstarDelay);
                }
            }
        }
        else
            Debug.LogError("Cannot find meteora Effect");
    }

#if false // a cast step that only plays its effect, so the cast never ends; RPC_frozenBlast_cast (Penguin.FrozenBlast.cs) starts FrozenBlastCastGenerator
    public virtual IEnumerator RPC_frozenBlast_cast(Vector3 mPos, Vector3 tDir, int tID, int sLv)
    {
        yield return StartCoroutine_Auto(mChar.souTraFx(this.gameObject));
    }
#endif

    public virtual void RPC_frozenBlast_multiCast(Vector3 mPos, Vector3 tDir, int tID, int sLv)
    {
        StartCoroutine_Auto(RPC_frozenBlast_cast(mPos, tDir, tID, sLv));
    }

    public virtual IEnumerator RPC_frozenBlast_fire(Vector3 mPos, Vector3 tDir, int tID, int sLv)
    {
        int ftIntCount = (int)mChar.getStatusValue("focusIntellect");
        if (mChar.isMine)
            mChar.RPC_RemoveStatus("focusIntellect");

        if (fallingFrozenEffect == null)
            fallingFrozenEffect = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Penguin/Effects/fallingFrozen");
        if (fallingFrozenEffect)
        {
            if (sLv == 1)
            {
                // The direction is taken from the hero's network position rather than mPos,
                // falling back to view forward when the target does not resolve.
                Vector3 blastDir = mChar.mView.forward;
                if (TTOModelLoader.ComputeActor(tID) != null)
                    blastDir = TTOModelLoader.ComputeActor(tID).transform.position - mChar.nPosition;
                Instantiate(fallingFrozenEffect, mChar.getElemPos(2) + 4f * Vector3.up + 4f * blastDir.normalized, Quaternion.LookRotation(-Vector3.up));
            }
            else
            {
                float FstarDelay = 0.1f;
                Vector3 fPos = mChar.getElemPos(2) + 4f * Vector3.up;
                // A single random yaw between -30 and 29 is added to all five shards. The shards
                // fan out at 0, -45, +45, -90 and +90 degrees around the view yaw.
                int rotOffset = Random.Range(-30, 30);
                int randomDamage = (int)(mChar.talAdjust(350) * (1f + 0.01f * ftIntCount) * Random.Range(1f, 1.2f));

                GameObject[] ss= {Instantiate(fallingFrozenEffect,fPos,Quaternion.Euler(new Vector3(0,mChar.mView.rotation.eulerAngles.y+rotOffset,0))) as GameObject,
                        Instantiate(fallingFrozenEffect,fPos,Quaternion.Euler(new Vector3(0,mChar.mView.rotation.eulerAngles.y+rotOffset-45,0))) as GameObject,
                        Instantiate(fallingFrozenEffect,fPos,Quaternion.Euler(new Vector3(0,mChar.mView.rotation.eulerAngles.y+rotOffset+45,0))) as GameObject,
                        Instantiate(fallingFrozenEffect,fPos,Quaternion.Euler(new Vector3(0,mChar.mView.rotation.eulerAngles.y+rotOffset-90,0))) as GameObject,
                        Instantiate(fallingFrozenEffect,fPos,Quaternion.Euler(new Vector3(0,mChar.mView.rotation.eulerAngles.y+rotOffset+90,0))) as GameObject};

                foreach (GameObject fStar in ss)
                {
                    Penguin_iceStar pfStar = (Penguin_iceStar)fStar.GetComponent(typeof(Penguin_iceStar));
                    pfStar.Init(sLv, mChar.ActorNr, randomDamage, mChar.hasSkill(432));
                    yield return new WaitForSeconds(FstarDelay);
                }
            }
        }
        else
            Debug.LogError("Cannot find fallingFrozen Effect");
    }

#if false // a cast step that only plays its effect, so the cast never ends; RPC_arcticWind_cast (Penguin.FrozenBlast.cs) starts ArcticWindCastGenerator
    public virtual IEnumerator RPC_arcticWind_cast(Vector3 mPos, Vector3 tDir, int tID, int sLv)
    {
        yield return StartCoroutine_Auto(mChar.souTraFx(this.gameObject));
    }
#endif
    
    public virtual void RPC_arcticWind_multiCast(Vector3 mPos, Vector3 tDir, int tID, int sLv)
    {
        StartCoroutine_Auto(RPC_arcticWind_cast(mPos, tDir, tID, sLv));
    }
    
    public virtual IEnumerator RPC_arcticWind_fire(Vector3 mPos, Vector3 tDir, int tID, int sLv)
    {
        int ftIntCount = (int)mChar.getStatusValue("focusIntellect");
        if (mChar.isMine)
            mChar.RPC_RemoveStatus("focusIntellect");
        
        if (gameObject_26 == null)
            gameObject_26 = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Penguin/Effects/arcticWind_full");
        if (gameObject_26)
        {
            bool fFrost = mChar.getArcticFrost();
            // The wind spawns half a unit along the element position offset and is pitched 25
            // degrees up from the view.
            GameObject chom = (GameObject)Instantiate(gameObject_26, mChar.getElemPos(-0.5f), mChar.mView.rotation* Quaternion.Euler(new Vector3(-25f, 0, 0)));
            Penguin_arcticWind chomP = (Penguin_arcticWind)chom.GetComponent(typeof(Penguin_arcticWind));
            int randomDamage = (int)(mChar.talAdjust((10 * sLv)) * (1f + 0.01f * ftIntCount) * Random.Range(1f, 1.2f));
            // Wind level is 0 at sLv 1, otherwise (sLv-1)*2. For example, sLv 3 gives 4.
            chomP.Init(sLv == 1 ? 0 : (sLv - 1) * 2, mChar.ActorNr, randomDamage, fFrost);

        }
        else
            Debug.LogError("Cannot find arcticWind_full Effect");
        yield break;
    }

    public virtual int getArcticFrostLv()
    {
        return (mChar.hasSkill(314) ? 1 : 0);
    }

    public virtual bool getArcticFrost()
    {
        int gArct = getArcticFrostLv();
        // Frost only applies with skill 314, then with a luck-adjusted 20 percent chance.
        // Random.Range on ints excludes the maximum, so the roll is 0..99.
        return(gArct>0 && Random.Range(0,100)<mChar.lckAdjust(20))?true:false;
    }

#if false // a cast step that only plays its effect, so the cast never ends; RPC_iceShield_cast (Penguin.IceCasts.cs) starts IceShieldCastGenerator
    public virtual IEnumerator RPC_iceShield_cast(Vector3 mPos, Vector3 tDir, int tID, int sLv)
    {
        yield return StartCoroutine_Auto(mChar.souTraFx(this.gameObject));
    }
#endif

#if false // a cast step that only plays its effect, so the cast never ends; RPC_iceBlock_cast (Penguin.IceCasts.cs) starts IceBlockCastGenerator
    public virtual IEnumerator RPC_iceBlock_cast(Vector3 mPos, Vector3 tDir, int tID, int sLv)
    {
        yield return StartCoroutine_Auto(mChar.souTraFx_2(this.gameObject));
    }
#endif

    public virtual void RPC_iceBlock_fire(Vector3 mPos, Vector3 tDir, int tID, int sLv)
    {
        if (iceBlockEffect == null)
            iceBlockEffect = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Penguin/Effects/iceBlock", typeof(GameObject));
        if (iceBlockEffect)
        {
            GameObject chom = (GameObject)Instantiate(iceBlockEffect, mPos, Quaternion.LookRotation(tDir));
            if (chom)
            {
                Penguin_iceBlock cCon = (Penguin_iceBlock)chom.GetComponent(typeof(Penguin_iceBlock));
                if (cCon)
                {
                    // Ice block duration, or the value passed first to Init, is the
                    // charisma-adjusted 6 plus 6.
                    cCon.Init((mChar.chaAdjust(6)+ 6), sLv, this.gameObject);
                }
            }
        }
        else
            Debug.LogError("Cannot find iceBlock Effect");
    }

    public virtual void RPC_iceBlock_multiCast(Vector3 mPos, Vector3 tDir, int tID, int sLv)
    {
        StartCoroutine_Auto(RPC_iceBlock_cast(mPos, tDir, tID, sLv));
    }

#if false // a cast step that only plays its effect, so the cast never ends; RPC_snowMan_cast (Penguin.IceCasts.cs) starts SnowManCastGenerator
    public virtual IEnumerator RPC_snowMan_cast(Vector3 mPos, Vector3 tDir, int tID, int sLv)
    {
        yield return StartCoroutine_Auto(mChar.souTraFx(this.gameObject));
    }
#endif

    //Tornado Functions

    public virtual IEnumerator RPC_tornado_cast(Vector3 mPos, Vector3 tDir, int tID, int sLv)
    {
        StartCoroutine_Auto(TornadoCast(mPos, tDir, tID, sLv));
        yield return StartCoroutine_Auto(mChar.souTraFx(this.gameObject));
    }

    public virtual void RPC_tornado_hit(Vector3 mPos, Vector3 tDir, int tID)
    {
        if (tornadoHitEffect == null)
            tornadoHitEffect = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Penguin/Effects/tornado_hit", typeof(GameObject));
        if (tornadoHitEffect)
        {
            Instantiate(tornadoHitEffect, mPos, Quaternion.identity);
        }
        else
            Debug.LogError("Cannot find tornado_hit Effect");
    }

    public virtual void RPC_tornado_fire(Vector3 mPos, Vector3 tDir, int tID, int sLv)
    {
        // Only one tornado exists per hero. Any earlier tornado is destroyed immediately, not
        // through onDestroy.
        if (activeTornado)
            Destroy(activeTornado);

        if (tornadoRingEffect == null)
            tornadoRingEffect = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Penguin/Effects/tornado_ring", typeof(GameObject));
        if (tornadoRingEffect)
        {
            Instantiate(tornadoRingEffect, mPos, Quaternion.identity);
        }
        else
            Debug.LogError("Cannot find tornado_ring Effect");

        // Only levels 1 to 3 spawn a tornado. Other levels leave activeTornado null after the
        // destroy above, so no damage is set up, yet the focusIntellect stacks below are still
        // consumed.
        switch (sLv)
        {
            case 1:
                if (tornado1Effect == null)
                    tornado1Effect = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Penguin/Effects/tornado1", typeof(GameObject));
                if (tornado1Effect)
                {
                    activeTornado = (GameObject)Instantiate(tornado1Effect, mPos, Quaternion.identity);
                }
                else
                    Debug.LogError("Cannot find tornado1 Effect");
                break;
            case 2:
                if (tornado2Effect == null)
                    tornado2Effect = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Penguin/Effects/tornado2", typeof(GameObject));
                if (tornado2Effect)
                {
                    activeTornado = (GameObject)Instantiate(tornado2Effect, mPos, Quaternion.identity);
                }
                else
                    Debug.LogError("Cannot find tornado2 Effect");
                break;
            case 3:
                if (tornado3Effect == null)
                    tornado3Effect = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Penguin/Effects/tornado3", typeof(GameObject));
                if (tornado3Effect)
                {
                    activeTornado = (GameObject)Instantiate(tornado3Effect, mPos, Quaternion.identity);
                }
                else
                    Debug.LogError("Cannot find tornado3 Effect");
                break;
        }
        // The stack is read after spawning but before Init, so the bonus applies to the new
        // tornado.
        int ftIntCount = (int)mChar.getStatusValue("focusIntellect");
        if (mChar.isMine)
            mChar.RPC_RemoveStatus("focusIntellect");
        
        if (activeTornado)
        {
            Penguin_tornado tCon = (Penguin_tornado)activeTornado.GetComponent(typeof(Penguin_tornado));
            int tDamage = (int)(mChar.talAdjust(10 * sLv) * (1f + 0.01f * ftIntCount));
            bool fFrost = mChar.hasSkill(443);
            tCon.Init(this.gameObject,tDamage,fFrost);            
        }
    }

    public virtual void RPC_tornado_move(Vector3 mPos, Vector3 tDir, int tID)
    {
        if (activeTornado)
        {
            Penguin_tornado tCon = (Penguin_tornado)activeTornado.GetComponent(typeof(Penguin_tornado));
            tCon.nMove(mPos, tDir);            
        }
    }

    public virtual void RPC_tornado_destroy(Vector3 mPos, Vector3 tDir, int tID)
    {
        // The hero is returned to standby and its network position resynced whether or not a
        // tornado exists.
        mChar.actionState = "standby";
        mChar.actionTime = Time.time;
        mChar.myCommand = "none";
        mChar.nPosition = cachedTransform.position;
        if (activeTornado)
        {
            Penguin_tornado tCon = (Penguin_tornado)activeTornado.GetComponent(typeof(Penguin_tornado));
            if (tCon)
                tCon.StartCoroutine_Auto(tCon.onDestroy());
        }
    }

    public virtual int getTyphoonLv()
    {
        return (mChar.hasSkill(344) ? 1 : 0);
    }

    public virtual IEnumerator RPC_typhoon_cast(Vector3 mPos, Vector3 tDir, int tID, int sLv)
    {
        StartCoroutine_Auto(TyphoonCast(mPos, tDir, tID, sLv));
        yield return StartCoroutine_Auto(mChar.souTraFx(this.gameObject));
    }

    public virtual void RPC_typhoon_fire(Vector3 mPos, Vector3 tDir, int tID, int sLv)
    {
        // The typhoon is replaced the same way as the tornado. Levels outside 1 to 3 spawn nothing
        // but still consume focusIntellect.
        if (activeTyphoon)
            Destroy(activeTyphoon);

        switch (sLv)
        {
            case 1:
                if (typhoon1Effect == null)
                    typhoon1Effect = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Penguin/Effects/typhoon1", typeof(GameObject));
                if (typhoon1Effect)
                {
                    activeTyphoon = (GameObject)Instantiate(typhoon1Effect, mPos, Quaternion.identity);
                }
                else
                    Debug.LogError("Cannot find typhoon1 Effect");
                break;
            case 2:
                if (typhoon2Effect == null)
                    typhoon2Effect = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Penguin/Effects/typhoon2", typeof(GameObject));
                if (typhoon2Effect)
                {
                    activeTyphoon = (GameObject)Instantiate(typhoon2Effect, mPos, Quaternion.identity);
                }
                else
                    Debug.LogError("Cannot find typhoon2 Effect");
                break;
            case 3:
                if (typhoon3Effect == null)
                    typhoon3Effect = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Penguin/Effects/typhoon3", typeof(GameObject));
                if (typhoon3Effect)
                {
                    activeTyphoon = (GameObject)Instantiate(typhoon3Effect, mPos, Quaternion.identity);
                }
                else
                    Debug.LogError("Cannot find typhoon3 Effect");
                break;
        }

        int ftIntCount = (int)mChar.getStatusValue("focusIntellect");
        if (mChar.isMine)
            mChar.RPC_RemoveStatus("focusIntellect");
        
        if (activeTyphoon)
        {
            
            Penguin_typhoon tCon = (Penguin_typhoon)activeTyphoon.GetComponent(typeof(Penguin_typhoon));
            int tDamage = (int)(mChar.talAdjust(sLv * 10) * (1f + 0.01f * ftIntCount));
            // A typhoon carries two damages: 10 per level, and 100 per level as the second value.
            // Both are raised one percent per stack.
            int fDamage = (int)(mChar.talAdjust(sLv * 100) * (1f + 0.01f * ftIntCount));
            float knockRad = mChar.chaAdjust(6);
            bool fFrost = mChar.hasSkill(443);
            tCon.StartCoroutine_Auto(tCon.Init(this.gameObject, tDamage,fDamage, knockRad, tID,fFrost));
        }
    }

    public virtual void RPC_typhoon_move(Vector3 mPos, Vector3 tDir, int tID)
    {
        if (activeTyphoon)
        {
            Penguin_typhoon tCon = (Penguin_typhoon)activeTyphoon.GetComponent(typeof(Penguin_typhoon));
            if (tCon)
                tCon.nMove(mPos, tDir);
        }
    }

    public virtual void RPC_typhoon_destroy(Vector3 mPos, Vector3 tDir, int tID)
    {
        if (activeTyphoon)
        {
            Penguin_typhoon tCon = (Penguin_typhoon)activeTyphoon.GetComponent(typeof(Penguin_typhoon));
            if (tCon)
                tCon.StartCoroutine_Auto(tCon.onDestroy());
        }

    }

    public virtual int getFrostBiteLv()
    {
        // The highest known frostbite skill wins: 354 gives 4, down to 351 giving 1, and none
        // gives 0.
        return (mChar.hasSkill(354) ? 4 : (mChar.hasSkill(353) ? 3 : (mChar.hasSkill(352) ? 2 : (mChar.hasSkill(351) ? 1 : 0))));
    }

    public virtual IEnumerator RPC_absoluteZero_cast(Vector3 mPos, Vector3 tDir, int tID, int sLv)
    {
        StartCoroutine_Auto(AbsoluteZero(mPos, tDir, tID, sLv));
        yield return StartCoroutine_Auto(mChar.souTraFx(this.gameObject));
    }

    public virtual IEnumerator RPC_blizzard_cast(Vector3 mPos, Vector3 tDir, int tID, int sLv)
    {
        StartCoroutine_Auto(BlizzardCast(mPos, tDir, tID, sLv));
        yield return StartCoroutine_Auto(mChar.souTraFx(this.gameObject));
    }

#if false // a form that only plays its effect; RPC_arcticEmperor (Penguin.ArcticEmperor.cs) starts ArcticEmperorGenerator
    public virtual IEnumerator RPC_arcticEmperor(Vector3 mPos, Vector3 tDir, int tID, int sLv)
    {
        yield return StartCoroutine_Auto(mChar.souTraFx(this.gameObject));
    }
#endif

#if false // a form that only plays its effect; arcticEmperor_hit (Penguin.ArcticEmperor.cs) starts ArcticEmperorHitGenerator
    public virtual IEnumerator arcticEmperor_hit(Vector3 hitPos, int sLv)
    {
        yield return StartCoroutine_Auto(mChar.souTraFx(this.gameObject));
    }
#endif

    public virtual void RPC_spreadShot_fire(Vector3 firePos,Vector3 fireDir, int targetID)
    {
        if (!spreadShotFireEffect)
           spreadShotFireEffect = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Penguin/Effects/spreadShot_fire", typeof(GameObject));

        if(spreadShotFireEffect)
        {
            Quaternion fireRot = Quaternion.FromToRotation(Vector3.forward,fireDir);
            Vector3 rot = fireRot.eulerAngles;
            rot.z = 0;
            // Roll is removed from the aim rotation so the side shots stay horizontal relative to
            // the hero.
            fireRot.eulerAngles = rot;

            for (int i = -1; i <= 1; i++)
            {
                // Three shots are spaced 0.3 units apart along the hero's right and yawed -15, 0
                // and +15 degrees.
                GameObject preMissile = (GameObject)Instantiate(spreadShotFireEffect,firePos + 0.3f* i * transform.right, fireRot * Quaternion.Euler(0, i * 15, 0));
                ProjectileControl preCon = (ProjectileControl)preMissile.GetComponent(typeof(ProjectileControl));
                preCon.Init(mChar.ActorNr);
                preCon.life = 1.4f * mChar.rangeMod;
                Penguin_nAttack pnAtk = (Penguin_nAttack)preMissile.GetComponent(typeof(Penguin_nAttack));
                if(pnAtk)
                {
                    pnAtk.Init(this.gameObject,mChar.ActorNr);
                }
            }
        }
        else
            Debug.LogError("Cannot find spreadShot_fire Effect");
    }

#if false // a form that only plays its effect; RPC_focusIntellect (Penguin.ArcticEmperor.cs) starts FocusIntellectGenerator
    public virtual IEnumerator RPC_focusIntellect(Vector3 mPos, Vector3 tDir, int tID)
    {
        yield return StartCoroutine_Auto(mChar.souTraFx(this.gameObject));
    }
#endif

#if false // a form that only plays its effect; RPC_parallelShift (Penguin.ArcticEmperor.cs) starts ParallelShiftGenerator
    public virtual IEnumerator RPC_parallelShift(Vector3 mPos, Vector3 tDir, int tID)
    {
        yield return StartCoroutine_Auto(mChar.souTraFx(this.gameObject));
    }
#endif

    public virtual void RPC_parallelShift_multiCast(Vector3 mPos, Vector3 tDir, int tID)
    {
        StartCoroutine_Auto(RPC_parallelShift(mPos, tDir, tID));
    }

    public virtual IEnumerator RPC_giantStars_fire(Vector3 mPos, Vector3 tDir, int tID, int sLv)
    {
        yield return StartCoroutine_Auto(mChar.souTraFx(this.gameObject));
    }

    public virtual IEnumerator RPC_giantComets_fire(Vector3 mPos, Vector3 tDir, int tID, int sLv)
    {
        yield return StartCoroutine_Auto(mChar.souTraFx(this.gameObject));
    }

    public virtual IEnumerator RPC_frostSpike_fire(Vector3 mPos, Vector3 tDir, int tID)
    {
        yield return StartCoroutine_Auto(mChar.souTraFx(this.gameObject));
    }

#if false // a cast step that only plays its effect, so the cast never ends; RPC_snowBall_cast (Penguin.CosmicRift.cs) starts SnowBallCastGenerator
    public virtual IEnumerator RPC_snowBall_cast(Vector3 mPos, Vector3 tDir, int tID)
    {
        yield return StartCoroutine_Auto(mChar.souTraFx(this.gameObject));
    }
#endif

#if false // a cast step that only plays its effect, so the cast never ends; RPC_cosmicRift_cast (Penguin.CosmicRift.cs) starts CosmicRiftCastGenerator
    public virtual IEnumerator RPC_cosmicRift_cast(Vector3 mPos, Vector3 tDir, int tID)
    {
        yield return StartCoroutine_Auto(mChar.souTraFx(this.gameObject));
    }
#endif

#if false // a cast step that only plays its effect, so the cast never ends; RPC_cosmicFriday_cast (Penguin.CosmicRift.cs) starts CosmicFridayCastGenerator
    public virtual IEnumerator RPC_cosmicFriday_cast(Vector3 mPos, Vector3 tDir, int tID)
    {
        yield return StartCoroutine_Auto(mChar.souTraFx(this.gameObject));
    }
#endif

    public virtual void RPC_cosmicFriday_cancel(Vector3 mPos, Vector3 tDir, int tID)
    {
        // The cancel only resets state while this hero is still attacking with cosmicFriday, so a
        // later command is not cleared.
        if (mChar.actionState == "attack" && mChar.myCommand == "cosmicFriday")
        {
            mChar.actionState = "standby";
            mChar.actionTime = Time.time;
            mChar.myCommand = "none";
            mChar.nPosition = cachedTransform.position;
        }
    }

    private void onSupport()
    {
        // The support voice plays only when player voices are enabled, the game type is above 4
        // and the hero's original layer minus 7 equals the local team. It plays at 75 percent
        // volume for others' heroes.
        if (PlayerPrefs.GetInt("pvoice", 1) != 0 && Game.mGameType > 4 && Game.mTeam == (mChar.mOriginalLayer - 7))
        {
            if (supportVoice == null)
                supportVoice = (AudioClip)Resources.Load("GameAssets/Characters/Heroes/Penguin/Voices/support", typeof(AudioClip));
            if (supportVoice)
            {
                audio.PlayOneShot(supportVoice, mChar.isMine?1f:0.75f);
            }
            else
                Debug.LogError("Cannot find support voice");
        }
    }

    public virtual IEnumerator RPC_obsidianFang(Vector3 mPos, Vector3 tDir, int tID)
    {
        // The cast effect is started without waiting, unlike the other cast calls.
        StartCoroutine_Auto(mChar.souTraFx(this.gameObject));
        yield return 0;
    }

    public virtual void RPC_obsidianFang_hit(Vector3 hitPos, Vector3 hitDir, int tID)
    {
        if (obsidianFangHitEffect == null)
            obsidianFangHitEffect = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Wolf/Effects/obsidianFang_hit", typeof(GameObject));
        if (obsidianFangHitEffect)
        {
            Instantiate(obsidianFangHitEffect, hitPos, Quaternion.LookRotation(hitDir));
        }
        else
            Debug.LogError("Cannot find obsidianFang_hit Effect");

    }
}
