/*
 * Plays the Cat hero's skill RPCs on each client that receives them, loading each effect prefab or
 * voice clip from Resources on first use and keeping it in a field for later calls. Short handlers
 * such as the *_hit and *_heal methods only spawn effects. The longer skills return an enumerator
 * from a nested generator or Routine class, which runs the skill body in another method. Status
 * and damage calls in this file are made only where mChar.isMine is true, while effects, camera
 * feedback and item reveals run on receiving clients. Voice lines follow one rule: voices enabled,
 * a local hero or matching teammate, and a 3-second cooldown per skill.
 */
using Boo.Lang.Runtime;
using UnityEngine;
using UnityScript.Lang;

public partial class Cat : MonoBehaviour
{
    /// <summary>
    /// Runs the awareness pulse for skill level sLv. mPos is the centre for the item reveal, while
    /// the area search and the effect use the current transform position; tDir and tID are not
    /// read. Only levels 1 and 2 spawn an effect, but any level still runs the voice, status and
    /// reveal steps with num2 = 12 * sLv.
    /// </summary>
    public virtual void RPC_awareness(Vector3 mPos, Vector3 tDir, int tID, int sLv)
    {
        // Marks the character as acting now and starts a 1-second "awareness" timeout on it.
        mChar.actionTime = Time.time;
        mChar.addTimeOut("awareness", 1f);
        int num = sLv;
        switch (num)
        {
            case 1:
                // The prefab is loaded once and cached in the field. If the load fails, the field
                // stays empty, the error is logged, and the next call tries to load it again.
                if (!awareness1Effect) awareness1Effect = (GameObject) Resources.Load("GameAssets/Characters/Heroes/Cat/Effects/awareness1", typeof(GameObject));
                if (awareness1Effect)
                    Instantiate(awareness1Effect, transform_0.position, Quaternion.identity);
                else Debug.LogError("Cannot find awareness1 Effect");
                break;
            case 2:
                if (!awareness2Effect) awareness2Effect = (GameObject) Resources.Load("GameAssets/Characters/Heroes/Cat/Effects/awareness2", typeof(GameObject));
                if (awareness2Effect)
                    Instantiate(awareness2Effect, transform_0.position, Quaternion.identity);
                else Debug.LogError("Cannot find awareness2 Effect");
                break;
        }
        // The screen warp is applied only on the client whose own player object cast the skill.
        if (gameObject == (UnityEngine.Object) Game.mPlayer)
        {
            CameraEffect cameraEffect = (CameraEffect) Camera.main.
                gameObject.GetComponent(typeof(CameraEffect));
            cameraEffect.AddScreenWarp(0.1f, "barrierMask", 1.5f, new Vector4(0f, 0.15f, 0f, 0.15f));
        }
        // num2 is the second argument of the area search and also the reveal distance below. For
        // example, sLv 2 gives 24, which is compared as 576 against squared distances.
        int num2 = 12 * sLv;
        // Voice plays only if voice is enabled in preferences, the hero is local or a teammate in
        // game types above 4, and the 3-second cooldown in awarenessVoiceTime has passed.
        if (PlayerPrefs.GetInt("pvoice", 1) != 0 && 
            (mChar.isMine || (Game.mGameType > 4 && Game.mTeam == mChar.mOriginalLayer - 7)) && !(awarenessVoiceTime >= Time.time))
        {
            // The cooldown is set before a clip is chosen, so a missing clip still starts the
            // 3-second window.
            awarenessVoiceTime = Time.time + 3f;
            // Random.Range with int bounds excludes the upper bound, so this yields 0 or 1, giving
            // each clip even odds.
            if (Random.Range(0, 2) == 0)
            {
                if (!awarenessVoice1) awarenessVoice1 = (AudioClip) Resources.Load("GameAssets/Characters/Heroes/Cat/Voices/awareness1", typeof(AudioClip));
                // Remote heroes play at 0.75 volume and the local hero at full volume.
                if (awarenessVoice1)
                    audio.PlayOneShot(awarenessVoice1, !mChar.isMine ? 0.75f : 1f);
                else Debug.LogError("Cannot find awareness1 voice");
            }
            else
            {
                if (!awarenessVoice2) awarenessVoice2 = (AudioClip) Resources.Load("GameAssets/Characters/Heroes/Cat/Voices/awareness2", typeof(AudioClip));
                if (awarenessVoice2)
                    audio.PlayOneShot(awarenessVoice2, !mChar.isMine ? 0.75f : 1f);
                else Debug.LogError("Cannot find awareness2 voice");
            }
        }
        // Target search and status application run only on the owning client, so other receivers
        // of this RPC do not apply the statuses a second time.
        if (mChar.isMine)
        {
            // Layer mask for the area search: the constant minus the bit for the caster's own
            // layer, which leaves that layer out when its bit is in the constant.
            int num3 = 130816 - (1 << gameObject.layer);
            // The third argument is 3 scaled by the character's range modifier.
            Array array = Damage.FindAreaTarget(transform_0.position, num2, 3f * mChar.rangeMod, num3);
            System.Collections.IEnumerator enumer = UnityRuntimeServices.GetEnumerator(array);
            while (enumer.MoveNext())
            {
                object current = enumer.Current;
                // Elements of the untyped Array are coerced to GameObject through the Boo runtime
                // when they are not one already.
                if (!(current is GameObject))
                    current = RuntimeServices.Coerce(current, typeof(GameObject));
                var go = (GameObject) current;
                var enemyCharacter = (CharacterControl) go.GetComponent(typeof(CharacterControl));
                UnityRuntimeServices.Update(enumer, go);
                // Only hits that carry a CharacterControl receive the awareness status, at the
                // skill's level, with the caster's actor number as source.
                if (enemyCharacter)
                    enemyCharacter.RPC_AddStatus("awareness",
                        sLv, 1, 0, mChar.ActorNr);
            }
            // With skill 0x1a5, the caster also gains an insight status at level 1, with
            // chaAdjust(3) as its third argument.
            if (mChar.hasSkill(0x1a5))
                mChar.RPC_AddStatus("insight",
                    1, mChar.chaAdjust(3), 0,
                    mChar.ActorNr);
        }
        // The item reveal runs only on clients whose player object is on the same layer as the
        // caster.
        if (Game.mPlayer.layer == gameObject.layer)
        {
            // Every object tagged Item is scanned. array3 collects treasure boxes when the owner
            // has skill 0x7b, and it is handed to gameGui.displayTreasure with chaAdjust(5) while
            // it holds entries.
            var array2 = GameObject.FindGameObjectsWithTag("Item");
            var array3 = new Array();
            var num4 = 0;
            var array4 = array2;
            // num5 caches the array length, so the bound is read once before the loop.
            for (var num5 = array4.Length; num4 < num5; num4++)
            {
                if (mChar.isMine &&
                    array4[num4].name == "treasureBox" &&
                    mChar.hasSkill(0x7b))
                    array3.Add(array4[num4]);
                if (array3.length > 0)
                    gameGui.displayTreasure(array3, mChar.chaAdjust(5));
                // Distance is measured from mPos, the position sent with the RPC, using Math.vFlat
                // on the offset. Comparing squared lengths against num2 squared avoids a square
                // root, and only items strictly inside the radius are revealed.
                var vector = Math.vFlat(mPos - array4[num4].transform.position);
                if (!(vector.sqrMagnitude >= num2*num2))
                {
                    // Treasure boxes are not made visible here. The owner sends TreasureFound
                    // instead, and DontRequireReceiver keeps the call from erroring when no script
                    // handles it.
                    if (array4[num4].name == "treasureBox")
                    {
                        if (mChar.isMine)
                            array4[num4].SendMessage("TreasureFound",
                                SendMessageOptions.DontRequireReceiver);
                    }
                    else if (array4[num4].name == "mirageOrb")
                    {
                        // Orbs that have their own visibility flag are revealed through that
                        // component; if the component is missing, they stay unchanged.
                        var batMirageOrb = (Bat_mirageOrb) array4[num4].GetComponent(typeof(Bat_mirageOrb));
                        if (batMirageOrb)
                            batMirageOrb.isVisible = true;
                    }
                    else if (array4[num4].name == "skyOrb")
                    {
                        var skyBugSkyOrb = (SkyBug_skyOrb) array4[num4].GetComponent(typeof(SkyBug_skyOrb));
                        if (skyBugSkyOrb)
                            skyBugSkyOrb.isVisible = true;
                    }
                    else
                    {
                        // Any other item gets its own renderer enabled, if it has one, and then
                        // every Renderer found by GetComponentsInChildren.
                        if (array4[num4].renderer)
                            array4[num4].renderer.enabled = true;
                        Component[] componentsInChildren = array4[num4].GetComponentsInChildren(typeof(Renderer));
                        var num6 = 0;
                        var array5 = componentsInChildren;
                        for (var num7 = array5.Length; num6 < num7; num6++)
                            ((Renderer) componentsInChildren[num6]).enabled = true;
                    }
                }
            }
        }
    }

    /// <summary>
    /// Spawns the treasure hunt effect at firePos, the position sent with the RPC; the other
    /// arguments are not read.
    /// </summary>
    public virtual void RPC_treasureHunt(Vector3 firePos, Vector3 fireDir, int tID, int sLv)
    {
        if (!treasureHuntEffect) treasureHuntEffect = (GameObject) Resources.Load("GameAssets/Characters/Heroes/Cat/Effects/treasureHunt", typeof(GameObject));
        if (treasureHuntEffect)
            Instantiate(treasureHuntEffect, firePos, Quaternion.identity);
        else Debug.LogError("Cannot find treasureHunt Effect");
    }

    /// <summary>
    /// Each enumerator-returning RPC only builds a nested generator from its arguments and this
    /// Cat, then returns that generator's enumerator. The skill's work happens as the enumerator is
    /// advanced.
    /// </summary>
    public virtual System.Collections.IEnumerator RPC_luckyCard(Vector3 mPos, Vector3 tDir, int tID, int sLv) =>
        new Cat.LuckyCardGenerator(mPos, tDir, tID, sLv, this).GetEnumerator();

    /// <summary>
    /// luckyCard_hit is instantiated directly, with no load or null check, so the field has to be
    /// assigned before this runs; Unity's Instantiate throws on a null original.
    /// </summary>
    public virtual void RPC_luckyCard_hit(Vector3 hitPos, Vector3 hitDir, int tID) => 
        Instantiate(luckyCard_hit, hitPos, transform_0.rotation);

    public virtual System.Collections.IEnumerator RPC_fateDraw(Vector3 mPos, Vector3 tDir, int tID, int sLv) => 
        new Cat.FateDrawGenerator(mPos, tDir, sLv, this).GetEnumerator();

    public virtual System.Collections.IEnumerator RPC_powerShuffle(Vector3 mPos, Vector3 tDir, int tID, int sLv) => 
        new Cat.PowerShuffleGenerator(mPos, tDir, sLv, this).GetEnumerator();

    /// <summary>
    /// lifeGamble and skillGamble pass only position, direction and this Cat; sLv and tID are not
    /// forwarded.
    /// </summary>
    public virtual System.Collections.IEnumerator RPC_lifeGamble(Vector3 mPos, Vector3 tDir, int tID, int sLv) => 
        new Cat.LifeGambleGenerator(mPos, tDir, this).GetEnumerator();

    /// <summary>
    /// The heal and hit variants spawn through mChar.createEffect at the caster's own position and
    /// rotation, and ignore hitPos.
    /// </summary>
    public virtual void RPC_lifeGamble_heal(Vector3 hitPos, Vector3 hitDir, int tID)
    {
        if (!lifeGambleHealEffect) lifeGambleHealEffect = (GameObject) Resources.Load("GameAssets/Characters/Heroes/Cat/Effects/lifeGamble_heal", typeof(GameObject));
        if (lifeGambleHealEffect)
            mChar.createEffect(lifeGambleHealEffect, transform_0.position, transform_0.rotation);
        else Debug.LogError("Cannot find lifeGamble_heal Effect");
    }

    public virtual void RPC_lifeGamble_hit(Vector3 hitPos, Vector3 hitDir, int tID)
    {
        if (!lifeGambleHitEffect) lifeGambleHitEffect = (GameObject) Resources.Load("GameAssets/Characters/Heroes/Cat/Effects/lifeGamble_hit", typeof(GameObject));
        if (lifeGambleHitEffect)
            mChar.createEffect(lifeGambleHitEffect, transform_0.position, transform_0.rotation);
        else Debug.LogError("Cannot find lifeGamble_hit Effect");
    }

    public virtual System.Collections.IEnumerator RPC_skillGamble(Vector3 mPos, Vector3 tDir, int tID, int sLv) => 
        new Cat.SkillGambleGenerator(mPos, tDir, this).GetEnumerator();

    public virtual void RPC_skillGamble_heal(Vector3 hitPos, Vector3 hitDir, int tID)
    {
        if (!skillGambleHealEffect) skillGambleHealEffect = (GameObject) Resources.Load("GameAssets/Characters/Heroes/Cat/Effects/skillGamble_heal", typeof(GameObject));
        if (skillGambleHealEffect)
            mChar.createEffect(skillGambleHealEffect, transform_0.position, transform_0.rotation);
        else Debug.LogError("Cannot find skillGamble_heal Effect");
    }

    public virtual void RPC_skillGamble_hit(Vector3 hitPos, Vector3 hitDir, int tID)
    {
        if (!skillGambleHitEffect) skillGambleHitEffect = (GameObject) Resources.Load("GameAssets/Characters/Heroes/Cat/Effects/skillGamble_hit", typeof(GameObject));
        if (skillGambleHitEffect)
            mChar.createEffect(skillGambleHitEffect, transform_0.position, transform_0.rotation);
        else Debug.LogError("Cannot find skillGamble_hit Effect");
    }

    /// <summary>
    /// Starts the evenOdds timeout, lasting agiAdjust(90f), before spawning the effect, so the
    /// timeout is set even when the effect fails to load.
    /// </summary>
    public virtual void RPC_evenOdds(Vector3 hitPos, Vector3 hitDir, int tID)
    {
        mChar.addTimeOut("evenOdds",
            mChar.agiAdjust(90f));
        if (!evenOddsHitEffect) evenOddsHitEffect = (GameObject) Resources.Load("GameAssets/Characters/Heroes/Cat/Effects/evenOdds_hit", typeof(GameObject));
        if (evenOddsHitEffect)
            mChar.createEffect(evenOddsHitEffect, transform_0.position, transform_0.rotation);
        else Debug.LogError("Cannot find evenOdds_hit Effect");
    }

    public virtual System.Collections.IEnumerator RPC_luckyDice(Vector3 mPos, Vector3 tDir, int tID, int sLv) => 
        new Cat.LuckyDiceGenerator(mPos, tDir, sLv, this).GetEnumerator();

    public virtual void RPC_luckyDice_hit(Vector3 hitPos, Vector3 hitDir, int tID)
    {
        // Uses the pummel hit prefab from the Panda hero's effect folder, cached in
        // pummelHitEffect, and spawns it at hitPos with the caster's rotation.
        if (!pummelHitEffect) pummelHitEffect = (GameObject) Resources.Load("GameAssets/Characters/Heroes/Panda/Effects/pummel_hit", typeof(GameObject));
        if (pummelHitEffect)
            Instantiate(pummelHitEffect, hitPos, transform_0.rotation);
        else Debug.LogError("Cannot find luckyDice_hit effect");
    }

    public virtual System.Collections.IEnumerator RPC_doubleDown(Vector3 mPos, Vector3 tDir, int tID, int sLv) => 
        new Cat.DoubleDownGenerator(mPos, tDir, sLv, this).GetEnumerator();


    public virtual System.Collections.IEnumerator RPC_twoPair(Vector3 mPos, Vector3 tDir, int tID, int sLv) => 
        new Cat.TwoPairRoutine(mPos, tDir, tID, sLv, this).GetEnumerator();

    /// <summary>
    /// Spawns the hit effect half a unit above the caster. When actor number tID resolves to a
    /// GameObject in PhotonClient.ActorNrList, it also spawns one half a unit above that object.
    /// </summary>
    public virtual void RPC_twoPair_hit(Vector3 hitPos, Vector3 tDir, int tID)
    {
        if (!twoPairHitEffect) twoPairHitEffect = (GameObject) Resources.Load("GameAssets/Characters/Heroes/Cat/Effects/twoPair_hit", typeof(GameObject));
        if (twoPairHitEffect)
        {
            Instantiate(twoPairHitEffect, transform_0.position + 0.5f * Vector3.up, Quaternion.identity);
            // The local named gameObject hides the component's gameObject property for the rest of
            // this method.
            var data = PhotonClient.ActorNrList[tID];
            if (!(data is GameObject))
                data = RuntimeServices.Coerce(data, typeof(GameObject));
            var gameObject = (GameObject) data;
            // A null or destroyed entry fails Unity's bool conversion, so in that case only the
            // caster's effect appears.
            if (gameObject)
                Instantiate(twoPairHitEffect,
                    gameObject.transform.position + 0.5f * Vector3.up,
                    Quaternion.identity);
        }
    }

    public virtual System.Collections.IEnumerator RPC_copycat(Vector3 mPos, Vector3 tDir, int tID, int sLv) => 
        new Cat.CopycatRoutine(mPos, tDir, tID, sLv, this).GetEnumerator();

    /// <summary>
    /// Follows the same pattern as twoPair_hit, but both effects sit a full unit above their
    /// positions.
    /// </summary>
    public virtual void RPC_copycat_hit(Vector3 hitPos, Vector3 tDir, int tID)
    {
        if (!copycatHitEffect) copycatHitEffect = (GameObject) Resources.Load("GameAssets/Characters/Heroes/Cat/Effects/copycat_hit", typeof(GameObject));
        if (copycatHitEffect)
        {
            Instantiate(copycatHitEffect, transform_0.position + Vector3.up,
                Quaternion.identity);
            var data = PhotonClient.ActorNrList[tID];
            if (!(data is GameObject))
                data = RuntimeServices.Coerce(data, typeof(GameObject));
            var gameObject = (GameObject) data;
            if (gameObject)
                Instantiate(copycatHitEffect, gameObject.transform.position + Vector3.up,
                    Quaternion.identity);
        }
    }

    public virtual System.Collections.IEnumerator RPC_damageRoulette(Vector3 mPos, Vector3 tDir, int tID, int sLv) => 
        new Cat.DamageRouletteRoutine(sLv, this).GetEnumerator();

    /// <summary>
    /// The checks are ordered so the later skill wins: with 0x108 the level is 2 whether or not
    /// 0x107 is also held, and with neither it is 0.
    /// </summary>
    public virtual int getNineLivesLv()
    {
        var num = 0;
        if (mChar.hasSkill(0x107)) num = 1;
        if (mChar.hasSkill(0x108)) num = 2;
        return num;
    }

    public virtual System.Collections.IEnumerator RPC_nineLives(Vector3 mPos, Vector3 tDir, int tID, int sLv) => 
        new Cat.NineLivesRoutine(mPos, tDir, this).GetEnumerator();

    /// <summary>
    /// sLv is passed through as the arcade level; tDir and tID are dropped.
    /// </summary>
    public virtual System.Collections.IEnumerator RPC_grandCasinoArcade(Vector3 mPos, Vector3 tDir, int tID, int sLv) => 
        new Cat.GrandCasinoArcadeRoutine(mPos, sLv, this).GetEnumerator();

    /// <summary>
    /// Only hitLv 1, 2, 3 and 7 have effects; any other value spawns nothing and logs nothing. Each
    /// effect appears 4.5 units above the caster, using the caster's rotation.
    /// </summary>
    public virtual void RPC_grandCasinoArcade_hit(Vector3 hitPos, Vector3 hitDir, int hitLv)
    {
        switch (hitLv)
        {
            case 1:
                if (!grandCasinoArcadeHit1Effect) grandCasinoArcadeHit1Effect = (GameObject) Resources.Load("GameAssets/Characters/Heroes/Cat/Effects/grandCasinoArcade_hit1", typeof(GameObject));
                if (grandCasinoArcadeHit1Effect)
                    Instantiate(grandCasinoArcadeHit1Effect, transform_0.position + 4.5f * Vector3.up,
                        transform_0.rotation);
                else Debug.LogError("Cannot find grandCasinoArcade_hit1 Effect");
                break;
            case 2:
                if (!grandCasinoArcadeHit2Effect) grandCasinoArcadeHit2Effect = (GameObject) Resources.Load("GameAssets/Characters/Heroes/Cat/Effects/grandCasinoArcade_hit2", typeof(GameObject));
                if (grandCasinoArcadeHit2Effect)
                    Instantiate(grandCasinoArcadeHit2Effect, transform_0.position + 4.5f * Vector3.up,
                        transform_0.rotation);
                else Debug.LogError("Cannot find grandCasinoArcade_hit2 Effect");
                break;
            case 3:
                if (!grandCasinoArcadeHit3Effect) grandCasinoArcadeHit3Effect = (GameObject) Resources.Load("GameAssets/Characters/Heroes/Cat/Effects/grandCasinoArcade_hit3", typeof(GameObject));
                if (grandCasinoArcadeHit3Effect)
                    Instantiate(grandCasinoArcadeHit3Effect, transform_0.position + 4.5f * Vector3.up,
                        transform_0.rotation);
                else Debug.LogError("Cannot find grandCasinoArcade_hit3 Effect");
                break;
            case 7:
                if (!grandCasinoArcadeHit7Effect) grandCasinoArcadeHit7Effect = (GameObject) Resources.Load("GameAssets/Characters/Heroes/Cat/Effects/grandCasinoArcade_hit7", typeof(GameObject));
                if (grandCasinoArcadeHit7Effect)
                    Instantiate(grandCasinoArcadeHit7Effect, transform_0.position + 4.5f * Vector3.up,
                        transform_0.rotation);
                else Debug.LogError("Cannot find grandCasinoArcade_hit7 Effect");
                break;
        }
    }

    public virtual System.Collections.IEnumerator RPC_flyingDagger(Vector3 mPos, Vector3 tDir, int tID, int sLv) => 
        new Cat.FlyingDaggerGenerator(mPos, tDir, tID, sLv, this).GetEnumerator();

    /// <summary>
    /// The flyingDagger, forwardLunge, reverseThrust, disarm, bleed, hiddenBlade and backStab hit
    /// handlers all spawn at hitPos. flyingDagger keeps the caster's rotation, while the others use
    /// the identity rotation.
    /// </summary>
    public virtual void RPC_flyingDagger_hit(Vector3 hitPos, Vector3 hitDir, int hitID)
    {
        if (!flyingDaggerHitEffect) flyingDaggerHitEffect = (GameObject) Resources.Load("GameAssets/Characters/Heroes/Cat/Effects/flyingDagger_hit", typeof(GameObject));
        if (flyingDaggerHitEffect)
            Instantiate(flyingDaggerHitEffect, hitPos, transform_0.rotation);
        else Debug.LogError("Cannot find flyingDagger_hit gameObject");
    }

    public virtual System.Collections.IEnumerator RPC_forwardLunge(Vector3 mPos, Vector3 tDir, int tID, int sLv) => 
        new Cat.ForwardLungeGenerator(mPos, tDir, sLv, this).GetEnumerator();

    public virtual void RPC_forwardLunge_hit(Vector3 hitPos, Vector3 hitDir, int hitID)
    {
        if (!forwardLungeHitEffect) forwardLungeHitEffect = (GameObject) Resources.Load("GameAssets/Characters/Heroes/Cat/Effects/forwardLunge_hit", typeof(GameObject));
        if (forwardLungeHitEffect)
            Instantiate(forwardLungeHitEffect, hitPos, Quaternion.identity);
        else Debug.LogError("Cannot find forwardLunge_hit Effect");
    }

    public virtual System.Collections.IEnumerator RPC_reverseThrust(Vector3 mPos, Vector3 tDir, int tID, int sLv) => 
        new Cat.ReverseThrustGenerator(mPos, tDir, sLv, this).GetEnumerator();

    public virtual void RPC_reverseThrust_hit(Vector3 hitPos, Vector3 hitDir, int hitID)
    {
        if (!reverseThrustHitEffect) reverseThrustHitEffect = (GameObject) Resources.Load("GameAssets/Characters/Heroes/Cat/Effects/reverseThrust_hit", typeof(GameObject));
        if (reverseThrustHitEffect)
            Instantiate(reverseThrustHitEffect, hitPos, Quaternion.identity);
        else Debug.LogError("Cannot find reverseThrust_hit Effect");
    }

    public virtual System.Collections.IEnumerator RPC_backflip(Vector3 mPos, Vector3 tDir, int tID, int sLv) => 
        new Cat.BackflipRoutine(mPos, tDir, sLv, this).GetEnumerator();

    public virtual System.Collections.IEnumerator RPC_heartRipper1(Vector3 mPos, Vector3 tDir, int tID, int sLv) => 
        new Cat.HeartRipper1Routine(mPos, tDir, tID, sLv, this).GetEnumerator();

    public virtual System.Collections.IEnumerator RPC_heartRipper2(Vector3 mPos, Vector3 tDir, int tID, int sLv) => 
        new Cat.HeartRipper2Generator(mPos, tDir, tID, sLv, this).GetEnumerator();

    /// <summary>
    /// Returns the highest hidden blade tier held, checking from the top: 0x1b1 gives 5, 0x14e
    /// gives 4, 0x14d gives 3, 0x14c gives 2, 0x14b gives 1, and none gives 0.
    /// </summary>
    public virtual int getHiddenBladeLv()
    {
        int num = !mChar.hasSkill(0x1b1) ? (!mChar.hasSkill(0x14e) ? (!mChar.hasSkill(0x14d) ? (!mChar.hasSkill(0x14c) ? (!mChar.hasSkill(0x14b) ? 0 : 1) : 2) : 3) : 4) : 5;
        return num;
    }

    /// <summary>
    /// Damage is ten per tier before talAdjust: tier 3 passes 30, and tier 0 passes 0.
    /// </summary>
    public virtual int getHiddenBladeDmg()
    {
        int hiddenBladeLv = getHiddenBladeLv();
        return mChar.talAdjust(10 * hiddenBladeLv);
    }

    /// <summary>
    /// Spawns the hit effect at hitPos, then may play one of two voice lines under the shared voice
    /// rule.
    /// </summary>
    public virtual void RPC_hiddenBlade_hit(Vector3 hitPos, Vector3 hitDir, int hitID)
    {
        if (!hiddenBladeHitEffect) hiddenBladeHitEffect = (GameObject) Resources.Load("GameAssets/Characters/Heroes/Cat/Effects/hiddenBlade_hit", typeof(GameObject));
        if (hiddenBladeHitEffect)
            Instantiate(hiddenBladeHitEffect, hitPos, Quaternion.identity);
        else Debug.LogError("Cannot find hiddenBlade_hit Effect");
        // The voice cooldown in hiddenBladeVoiceTime is 3 seconds. It is reset even if voices are disabled, so
        // that case consumes the window as well.
        if (!(Time.time <= hiddenBladeVoiceTime))
        {
            hiddenBladeVoiceTime = Time.time + 3f;
            if (PlayerPrefs.GetInt("pvoice", 1) != 0 &&
                (mChar.isMine || (Game.mGameType > 4 && Game.mTeam == mChar.mOriginalLayer - 7)))
            {
                // Picks one of the two clips with even odds; remote heroes play at 0.75 volume.
                if (Random.Range(0, 2) == 0)
                {
                    if (!hiddenBladeVoice1) hiddenBladeVoice1 = (AudioClip) Resources.Load("GameAssets/Characters/Heroes/Cat/Voices/hiddenBlade1", typeof(AudioClip));
                    if (hiddenBladeVoice1)
                        audio.PlayOneShot(hiddenBladeVoice1, !mChar.isMine ? 0.75f : 1f);
                    else Debug.LogError("Cannot find  hiddenBlade1 voice");
                }
                else
                {
                    if (!hiddenBladeVoice2) hiddenBladeVoice2 = (AudioClip) Resources.Load("GameAssets/Characters/Heroes/Cat/Voices/hiddenBlade2", typeof(AudioClip));
                    if (hiddenBladeVoice2)
                        audio.PlayOneShot(hiddenBladeVoice2, !mChar.isMine ? 0.75f : 1f);
                    else Debug.LogError("Cannot find  hiddenBlade2 voice");
                }
            }
        }
    }

    public virtual System.Collections.IEnumerator RPC_disarm(Vector3 mPos, Vector3 tDir, int tID, int sLv) => 
        new Cat.DisarmGenerator(mPos, tDir, tID, sLv, this).GetEnumerator();

    public virtual void RPC_disarm_hit(Vector3 hitPos, Vector3 hitDir, int hitID)
    {
        if (!disarmHitEffect) disarmHitEffect = (GameObject) Resources.Load("GameAssets/Characters/Heroes/Cat/Effects/disarm_hit", typeof(GameObject));
        if (disarmHitEffect)
            Instantiate(disarmHitEffect, hitPos, Quaternion.identity);
        else Debug.LogError("Cannot find disarm_hit Effect");
    }

    public virtual System.Collections.IEnumerator RPC_bleed(Vector3 mPos, Vector3 tDir, int tID, int sLv) => 
        new Cat.BleedGenerator(mPos, tDir, tID, sLv, this).GetEnumerator();

    public virtual void RPC_bleed_hit(Vector3 hitPos, Vector3 hitDir, int hitID)
    {
        if (!bleedHitEffect) bleedHitEffect = (GameObject) Resources.Load("GameAssets/Characters/Heroes/Cat/Effects/bleed_hit", typeof(GameObject));
        if (bleedHitEffect)
            Instantiate(bleedHitEffect, hitPos, Quaternion.identity);
        else Debug.LogError("Cannot find bleed_hit Effect");
    }

    public virtual System.Collections.IEnumerator RPC_moonBlade(Vector3 mPos, Vector3 tDir, int tID, int sLv) => 
        new Cat.MoonBladeGenerator(mPos, tDir, sLv, this).GetEnumerator();

    public virtual System.Collections.IEnumerator RPC_moonStorm(Vector3 mPos, Vector3 tDir, int tID, int sLv) => 
        new Cat.MoonStormRoutine(mPos, tDir, sLv, this).GetEnumerator();

    public virtual System.Collections.IEnumerator RPC_deltaStrike(Vector3 mPos, Vector3 tDir, int tID, int sLv) => 
        new Cat.DeltaStrikeGenerator(mPos, tDir, sLv, this).GetEnumerator();

    /// <summary>
    /// deltaStrike_hit is used without lazy loading or a null check, like luckyCard_hit.
    /// </summary>
    public virtual void RPC_deltaStrike_hit(Vector3 hitPos, Vector3 hitDir, int hitID) =>
        Instantiate(deltaStrike_hit, hitPos, Quaternion.identity);
    
    public virtual void RPC_backStab_hit(Vector3 hitPos, Vector3 hitDir, int hitID)
    {
        if (!backStabHitEffect) backStabHitEffect = (GameObject) Resources.Load("GameAssets/Characters/Heroes/Cat/Effects/backStab_hit", typeof(GameObject));
        if (backStabHitEffect)
            Instantiate(backStabHitEffect, hitPos, Quaternion.identity);
        else Debug.LogError("Cannot find backStab_hit Effect");
    }

    /// <summary>
    /// The finishing blow and swiftPace RPCs take no skill level.
    /// </summary>
    public virtual System.Collections.IEnumerator RPC_finishingBlow1(Vector3 mPos, Vector3 tDir, int tID) => 
        new Cat.FinishingBlow1Generator(mPos, tDir, tID, this).GetEnumerator();

    public virtual System.Collections.IEnumerator RPC_finishingBlow2(Vector3 mPos, Vector3 tDir, int tID) => 
        new Cat.FinishingBlow2Generator(mPos, tDir, tID, this).GetEnumerator();

    public virtual System.Collections.IEnumerator RPC_swiftPace(Vector3 mPos, Vector3 tDir, int tID) => 
        new Cat.SwiftPaceRoutine(mPos, tDir, this).GetEnumerator();
    
    /// <summary>
    /// Adds bonus damage to a hit target that carries disarm or bleed statuses. This happens only
    /// on the owning client, only when the caster has skill 0x1bb, and only while mChar is present.
    /// </summary>
    public virtual void OpenWound(GameObject hitObject)
    {
        if (mChar && mChar.isMine && mChar.hasSkill(0x1bb))
        {
            var characterControl = (CharacterControl) hitObject.GetComponent(typeof(CharacterControl));
            // A hit object without a CharacterControl is ignored.
            if (characterControl)
            {
                // Damage is 30 per combined status level: disarm level 1 plus bleed level 2 gives
                // 90. With neither status the value is 0, and nothing happens.
                var num = 30 *
                          (characterControl.getStatusLv("disarm") +
                           characterControl.getStatusLv("bleed"));
                if (num > 0)
                {
                    // 443 is passed as the first argument of the effect damage call, with the
                    // caster's actor number as source.
                    characterControl.RPC_AddEffectDamage(443, num, 0, 0, Vector3.zero,
                        mChar.ActorNr);
                    // The red flash and the on-screen message are throttled to once per 0.1
                    // seconds, while the damage itself is applied on every qualifying hit.
                    if (!(Time.time <= openWoundFlashTime))
                    {
                        openWoundFlashTime = Time.time + 0.1f;
                        var cameraEffect = (CameraEffect) Camera.main.
                            gameObject.GetComponent(typeof(CameraEffect));
                        cameraEffect.AddColorRamp("redRamp", "burstMask",
                            1f, new Vector4(0f, 0.1f, 0f, 0.1f));
                        Camera.main.SendMessage("newGameMessage", "OpenWound!");
                    }
                }
            }
        }
    }
    // The coroutine classes named above, each running the method that holds its body.
    internal sealed class TwoPairRoutine : Routine { public TwoPairRoutine(Vector3 mPos, Vector3 tDir, int tID, int sLv, Cat self_) : base(self_.twoPair(mPos, tDir, tID, sLv)) {} }
    /// <summary>
    /// Each Routine subclass calls its body method in the base constructor call, passing the RPC
    /// arguments through with this Cat as self_.
    /// </summary>
    internal sealed class CopycatRoutine : Routine { public CopycatRoutine(Vector3 mPos, Vector3 tDir, int tID, int sLv, Cat self_) : base(self_.copycat(mPos, tDir, tID, sLv)) {} }
    /// <summary>
    /// damageRoulette_ability receives only the level; the RPC's position, direction and target are
    /// not forwarded.
    /// </summary>
    internal sealed class DamageRouletteRoutine : Routine { public DamageRouletteRoutine(int sLv, Cat self_) : base(self_.damageRoulette_ability(sLv)) {} }
    internal sealed class NineLivesRoutine : Routine { public NineLivesRoutine(Vector3 mPos, Vector3 tDir, Cat self_) : base(self_.nineLives_ability(mPos, tDir)) {} }
    /// <summary>
    /// grandCasinoArcade_ability receives the cast position and level; the direction is not
    /// forwarded.
    /// </summary>
    internal sealed class GrandCasinoArcadeRoutine : Routine { public GrandCasinoArcadeRoutine(Vector3 mPos, int sLv, Cat self_) : base(self_.grandCasinoArcade_ability(mPos, sLv)) {} }
    internal sealed class BackflipRoutine : Routine { public BackflipRoutine(Vector3 mPos, Vector3 tDir, int sLv, Cat self_) : base(self_.backflip(mPos, tDir, sLv)) {} }
    internal sealed class HeartRipper1Routine : Routine { public HeartRipper1Routine(Vector3 mPos, Vector3 tDir, int tID, int sLv, Cat self_) : base(self_.heartRipper2(mPos, tDir, tID, sLv)) {} }
    internal sealed class MoonStormRoutine : Routine { public MoonStormRoutine(Vector3 mPos, Vector3 tDir, int sLv, Cat self_) : base(self_.castMoonStorm(mPos, tDir, sLv)) {} }
    internal sealed class SwiftPaceRoutine : Routine { public SwiftPaceRoutine(Vector3 mPos, Vector3 tDir, Cat self_) : base(self_.swiftPace(mPos, tDir)) {} }
}
