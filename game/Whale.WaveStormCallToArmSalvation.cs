/*
 * Runs four Whale hero actions as Unity coroutines, each started with a position and direction, or
 * a skill level, or both. Each one claims the shared mChar state by setting actionState to
 * "attack" and its own myCommand, plays an animation and a randomly chosen voice, then waits.
 * After each wait it checks that the state is still its own before going on, so any other code
 * that changes actionState or myCommand in the meantime cancels the rest. Damage and statuses are
 * applied only when mChar.isMine, while effects and sounds play on every copy. Assets load from
 * Resources on first use and are cached in fields.
 */
using UnityEngine;
using System.Collections;
using UnityScript.Lang;

public partial class Whale : MonoBehaviour
{
  /// <summary>
  /// Wave attack, reshaped by skill 443. After 0.7 s it hits each target found around the Whale
  /// once, with damage that falls off with distance, and returns to standby 0.3 s later.
  /// </summary>
  public IEnumerator W1c(Vector3 mPos, Vector3 tDir, int sLv)
  {
    // These three fields act as the ownership token that every later check compares against
    // "attack" and "whaleWave".
    mChar.actionState = "attack";
    mChar.actionTime = Time.time;
    mChar.myCommand = "whaleWave";

    // Registers a timeout under the same command name, with its length passed through agiAdjust.
    mChar.addTimeOut("whaleWave", mChar.agiAdjust(60f));

    transform.position = mPos;
    transform.LookAt(transform.position + Math.vFlat(tDir));
    animation.Rewind();

    // Skill 443 swaps the animation here and the effect after the wait, and later raises search
    // radius, damage and the sTime value.
    if (mChar.hasSkill(443)) PlayAnimation("divingWave", 0.2f);
    else PlayAnimation("malStorm", 0.2f);
    animation.wrapMode = WrapMode.Once;

    mChar.vMovement = transform.forward;
    mChar.moveSpeed = 0f;

    // The voice plays only when the pvoice preference is nonzero, and only for the locally owned
    // character or, when Game.mGameType > 4, for one whose mOriginalLayer minus 7 equals
    // Game.mTeam.
    if (PlayerPrefs.GetInt("pvoice", 1) != 0) if (mChar.isMine || (Game.mGameType > 4 && Game.mTeam == mChar.mOriginalLayer - 7))
    {
      // Range(0, 2) returns 0 or 1, so each of the two clips has an even chance.
      if (UnityEngine.Random.Range(0, 2) == 0)
      {
        if (!whaleWave1Voice) whaleWave1Voice = (AudioClip) Resources.Load("GameAssets/Characters/Heroes/Whale/Voices/whaleWave1", typeof(AudioClip));
        // Voices from characters owned by other clients play at 0.75 volume.
        if (whaleWave1Voice) audio.PlayOneShot(whaleWave1Voice, !mChar.isMine ? 0.75f : 1f);
        else Debug.LogError("Cannot find whaleWave1 voice");
      }
      else
      {
        if (!whaleWave2Voice) whaleWave2Voice = (AudioClip) Resources.Load("GameAssets/Characters/Heroes/Whale/Voices/whaleWave2", typeof(AudioClip));
        if (whaleWave2Voice) audio.PlayOneShot(whaleWave2Voice, !mChar.isMine ? 0.75f : 1f);
        else Debug.LogError("Cannot find whaleWave2 voice");
      }
    }
    yield return new WaitForSeconds(0.7f);

    // Runs only if nothing replaced the action during the 0.7 s wait; otherwise the effect, the
    // hits and the standby reset are all skipped.
    if (mChar.actionState == "attack" && mChar.myCommand == "whaleWave")
    {
      // Shakes the camera only on the client whose player object is this Whale.
      if (gameObject == Game.mPlayer) Camera.main.SendMessage("AddCamereShake", 1);

      if (mChar.hasSkill(443)) {
        if (!divingWaveEffect) divingWaveEffect = (GameObject) Resources.Load("GameAssets/Characters/Heroes/Whale/Effects/divingWave", typeof(GameObject));
        if (divingWaveEffect) mChar.createEffect(divingWaveEffect, transform.position, transform.rotation);
        else Debug.Log("Cannot find divingWave Effect");
      } else {
        if (!whaleWaveEffect) whaleWaveEffect = (GameObject) Resources.Load("GameAssets/Characters/Heroes/Whale/Effects/whaleWave", typeof(GameObject));
        if (whaleWaveEffect) mChar.createEffect(whaleWaveEffect, transform.position, transform.rotation);
        else Debug.Log("Cannot find WhaleWave Effect");
      }

      /* ============= Generate Mechanics ============= */
      if (mChar.isMine) {
        // Subtracts the bit for this object's own layer from the fixed mask before the area
        // search.
        int layerMask = 130816 - (1 << gameObject.layer);
        // The second argument is 6, or 9 with skill 443, and the third is 3 scaled by rangeMod.
        Array enemies = Damage.FindAreaTarget(transform.position, 6 + (!mChar.hasSkill(443) ? 0 : 3), 3f * mChar.rangeMod, layerMask);
        foreach (GameObject enemy in enemies)
        {
          Vector3 diff = enemy.transform.position - transform.position;
          // Falls linearly by 5% per metre. A target 4 m away gets 1 - 0.2 = 0.8.
          float scale = 1f - 0.05f*diff.magnitude; /* DAMAGE MODIFIER */
          // The truncated weight*(0.5 + 0.5*sLv) goes through talAdjust and then the scale. With
          // weight 40 and sLv 2, 40*1.5 = 60 goes into talAdjust, and at 4 m the result times 0.8
          // is rounded up.
          int dmg = Mathf.CeilToInt(mChar.talAdjust((int) (mChar.weight*(0.5f + sLv*0.5f)))*scale);
          int sTime = sLv*5;
          if (mChar.hasSkill(443)){
            // Skill 443 multiplies both values by 1.5 and rounds down, so 25 damage becomes 37 and
            // an sTime of 10 becomes 15.
            dmg = Mathf.FloorToInt(1.5f*dmg);
            sTime = Mathf.FloorToInt(1.5f*sTime);
          }

          // Pushes the target away from the Whale along the flat offset at 0.35 strength. The id
          // passed is 340 plus the skill level.
          int dResult = mChar.hit(340+sLv, enemy, dmg, sTime, 0, 0.35f*diff.normalized);
          // Adds one sp for each hit that returns a nonzero result.
          if (dResult != 0) mChar.sp++;
        }
      }

      yield return new WaitForSeconds(0.3f);
    }

    if (mChar.actionState == "attack" && mChar.myCommand == "whaleWave")
    {
      // Clears the action only if it still belongs to this coroutine, so it never overwrites an
      // action that took over during a wait.
      mChar.actionState = "standby";
      mChar.actionTime = Time.time;
      mChar.myCommand = "none";

      // Copies not owned here reset their position and direction fields to where the action left
      // the transform.
      if (!mChar.isMine)
      {
        mChar.nPosition = transform.position;
        mChar.oPosition = transform.position;
        mChar.nDirection = transform.forward;
      }
    }
  }

  /// <summary>
  /// Storm attack. After 0.7 s it runs four pulses, each hitting targets and then spawning three
  /// bolts 0.1 s apart, for about 2.0 s in all counting the final 0.1 s wait.
  /// </summary>
  public IEnumerator W2a(Vector3 mPos, Vector3 tDir, int sLv)
  {
    /* Basic */
    mChar.actionState = "attack";
    mChar.actionTime = Time.time;
    mChar.myCommand = "malStorm";
    mChar.addTimeOut("malStorm", mChar.agiAdjust(60f));

    transform.position = mPos;
    transform.LookAt(transform.position + Math.vFlat(tDir));

    animation.Rewind();
    // With skill 443 the animation is divingStorm; without it, it is malStorm.
    if (mChar.hasSkill(443)) PlayAnimation("divingStorm", 0.2f); else PlayAnimation("malStorm", 0.2f);
    animation.wrapMode = WrapMode.Once;

    mChar.vMovement = transform.forward;
    mChar.moveSpeed = 0f;

    if (PlayerPrefs.GetInt("pvoice", 1) != 0) if (mChar.isMine || (Game.mGameType > 4 && Game.mTeam == mChar.mOriginalLayer - 7))
    {
      if (UnityEngine.Random.Range(0, 2) == 0)
      {
        if (!malStorm1Voice) malStorm1Voice = (AudioClip) Resources.Load("GameAssets/Characters/Heroes/Whale/Voices/malStorm1", typeof(AudioClip));
        if (malStorm1Voice) audio.PlayOneShot(malStorm1Voice, !mChar.isMine ? 0.75f : 1f);
        else Debug.LogError("Cannot find malStorm1 voice");
      }
      else
      {
        if (!malStorm2Voice) malStorm2Voice = (AudioClip) Resources.Load("GameAssets/Characters/Heroes/Whale/Voices/malStorm2", typeof(AudioClip));
        if (malStorm2Voice) audio.PlayOneShot(malStorm2Voice, !mChar.isMine ? 0.75f : 1f);
        else Debug.LogError("Cannot find malStorm2 voice");
      }
    }
    yield return new WaitForSeconds(0.7f);

    // Skips the storm entirely if the action was replaced during the opening wait.
    if (mChar.actionState == "attack" && mChar.myCommand == "malStorm")
    {
      if (gameObject == Game.mPlayer) Camera.main.SendMessage("AddCamereShake", 1f);

      if (!malStormEffect) malStormEffect = (GameObject) Resources.Load("GameAssets/Characters/Heroes/Whale/Effects/malStorm", typeof(GameObject));
      if (malStormEffect) mChar.createEffect(malStormEffect, transform.position, transform.rotation);
      else Debug.LogError("Cannot find malStorm effect");

      // Four pulses. The owning client repeats the area search each time, so targets entering or
      // leaving are picked up between pulses.
      for (int i = 0; i < 4; ++i)
      {
        /* ============= Generate Mechanics ============= */
        if (mChar.isMine) {
          int layerMask = 130816 - (1 << gameObject.layer);
          Array enemies = Damage.FindAreaTarget(transform.position, 8 + (!mChar.hasSkill(443) ? 0 : 4), 5f * mChar.rangeMod, layerMask); /* find enemies in range: SEARCH radius is 8 meters, EFFECT radius is 5 meters */
          // Each pulse deals talAdjust(20*sLv + 10), so sLv 3 gives talAdjust(70). Skill 443
          // raises that by 1.5x, rounded down, and sets the value passed after it to 2.
          int dmg = mChar.talAdjust(20 * sLv + 10);
          int sLength = 1;
          if (mChar.hasSkill(443)){
            dmg = Mathf.FloorToInt(1.5f*dmg);
            sLength = 2;
          }
          foreach (GameObject enemy in enemies)
          {
            // Every target found takes the same damage each pulse, with no distance scaling or
            // push.
            mChar.hit(342 + sLv, enemy, dmg, sLength, 0, Vector3.zero);
          }
        }

        for (int j = 0; j < 3; ++j)
        {
          yield return new WaitForSeconds(0.1f);
          // Leaving here skips the standby reset below, leaving the state to whatever action took
          // over.
          if (mChar.actionState != "attack" || mChar.myCommand != "malStorm") yield break;
          createMalstormBolt();
        }
      }
      // Trailing wait after the last bolt, before the action is released.
      yield return new WaitForSeconds(0.1f);
    }

    if (mChar.actionState == "attack" && mChar.myCommand == "malStorm")
    {
      mChar.actionState = "standby";
      mChar.actionTime = Time.time;
      mChar.myCommand = "none";

      if (!mChar.isMine)
      {
        mChar.nPosition = transform.position;
        mChar.oPosition = transform.position;
        mChar.nDirection = transform.forward;
      }
    }
  }

  /// <summary>
  /// Teleport cast. It only proceeds if the state is already "attack" with command "cast". After
  /// 0.5 s it shows a ring at the old spot, moves to mPos, shows a ring there and hits targets
  /// around the new position.
  /// </summary>
  public IEnumerator W3(Vector3 mPos, Vector3 tDir)
  {
    if (mChar.actionState != "attack" || mChar.myCommand != "cast") yield break;
    // The ring is loaded before the wait, so a missing asset is caught before either spawn and is
    // only logged.
    if (!callToArmRingEffect) callToArmRingEffect = (GameObject) Resources.Load("GameAssets/Characters/Heroes/Whale/Effects/callToArm_ring", typeof(GameObject));
    mChar.actionState = "attack";
    mChar.actionTime = Time.time;
    mChar.myCommand = "callToArm";

    PlayAnimation("cast3", 0.2f);
    animation.wrapMode = WrapMode.Once;

    mChar.vMovement = transform.forward;
    mChar.moveSpeed = 0f;

    if (PlayerPrefs.GetInt("pvoice", 1) != 0) if (mChar.isMine || (Game.mGameType > 4 && Game.mTeam == mChar.mOriginalLayer - 7))
    {
      if (UnityEngine.Random.Range(0, 2) == 0)
      {
        if (!callToArm1Voice) callToArm1Voice = (AudioClip) Resources.Load("GameAssets/Characters/Heroes/Whale/Voices/callToArm1", typeof(AudioClip));
        if (callToArm1Voice) audio.PlayOneShot(callToArm1Voice, !mChar.isMine ? 0.75f : 1f);
        else Debug.LogError("Cannot find callToArm1 voice");
      }
      else
      {
        if (!callToArm2Voice) callToArm2Voice = (AudioClip) Resources.Load("GameAssets/Characters/Heroes/Whale/Voices/callToArm2", typeof(AudioClip));
        if (callToArm2Voice) audio.PlayOneShot(callToArm2Voice, !mChar.isMine ? 0.75f : 1f);
        else Debug.LogError("Cannot find callToArm2 voice");
      }
    }


    // The cast2 sound plays in addition to the voice and without the pvoice check.
    if (!cast2Sound) cast2Sound = (AudioClip) Resources.Load("GameAssets/Characters/Heroes/Whale/Sounds/cast2", typeof(AudioClip));
    if (cast2Sound) audio.PlayOneShot(cast2Sound);
    else Debug.Log("Cannot find cast_fx sound");

    if (gameObject == Game.mPlayer) {
      CameraEffect cameraEffect = (CameraEffect) Camera.main.gameObject.GetComponent(typeof(CameraEffect));
      // Screen warp appears only for the local player's own Whale.
      cameraEffect.AddScreenWarp(0.1f, "ringMask", 2.0f, new Vector4(0.4f, 0.1f, 0, 0.2f));
    }

    yield return new WaitForSeconds(0.5f);

    if (mChar.actionState == "attack" && mChar.myCommand == "callToArm")
    {
      // The first ring marks the position before the move; the second, after the move, marks the
      // arrival point.
      if (callToArmRingEffect) Instantiate(callToArmRingEffect, transform.position, transform.rotation);
      else Debug.LogError("Cannot find callToArm_ring effect");

      // The move happens only if the cast survived the 0.5 s wait.
      transform.position = mPos;
      transform.LookAt(mPos + Math.vFlat(tDir));

      if (callToArmRingEffect) Instantiate(callToArmRingEffect, transform.position, transform.rotation);
      else Debug.LogError("Cannot find callToArm_ring effect");

      /* ============= Generate Mechanics ============= */
      if (mChar.isMine) {
        int layerMask = 130816 - (1 << gameObject.layer);
        // Fixed 12 and 3 values, with no rangeMod or skill-level scaling.
        Array enemies = Damage.FindAreaTarget(transform.position, 12f, 3f, layerMask); /* find enemies in range: SEARCH radius is 12 meters, EFFECT radius is 3 meters */
        foreach (GameObject enemy in enemies)
        {
          // Every target takes talAdjust(30), with 10 and 10 passed as the next two values and no
          // push.
          mChar.hit(361, enemy, mChar.talAdjust(30), 10, 10, Vector3.zero);
        }
      }

      yield return new WaitForSeconds(0.5f);
    }

    // Only nPosition is refreshed on release, and it is refreshed on every copy, not only on
    // non-owned ones.
    if (mChar.actionState != "attack") yield break;
    if (mChar.myCommand != "callToArm") yield break;

    mChar.actionState = "standby";
    mChar.actionTime = Time.time;
    mChar.myCommand = "none";
    mChar.nPosition = transform.position;
  }

  /// <summary>
  /// Ally buff cast. It also requires the prior state "attack"/"cast". After 0.5 s it shows a ring
  /// and, on the owning client, adds a "salvation" status to sibling player objects, then releases
  /// the action 0.5 s later.
  /// </summary>
  public IEnumerator W4(int sLv)
  {
    if (mChar.actionState != "attack" || mChar.myCommand != "cast") yield break;

    mChar.actionState = "attack";
    mChar.actionTime = Time.time;
    mChar.myCommand = "salvation";

    PlayAnimation("cast3", 0.2f);
    animation.wrapMode = WrapMode.Once;

    if (gameObject == Game.mPlayer) {
      CameraEffect cameraEffect = (CameraEffect) Camera.main.gameObject.GetComponent(typeof(CameraEffect));
      cameraEffect.AddScreenWarp(0.1f, "ringMask", 2.0f, new Vector4(0.4f, 0.1f, 0, 0.2f));
    }

    if (PlayerPrefs.GetInt("pvoice", 1) != 0) if (mChar.isMine || (Game.mGameType > 4 && Game.mTeam == mChar.mOriginalLayer - 7))
    {
      if (UnityEngine.Random.Range(0, 2) == 0)
      {
        if (!salvation1Voice) salvation1Voice = (AudioClip) Resources.Load("GameAssets/Characters/Heroes/Whale/Voices/salvation1", typeof(AudioClip));
        if (salvation1Voice) audio.PlayOneShot(salvation1Voice, !mChar.isMine ? 0.75f : 1f);
        else Debug.LogError("Cannot find salvation1 voice");
      }
      else
      {
        if (!salvation2Voice) salvation2Voice = (AudioClip) Resources.Load("GameAssets/Characters/Heroes/Whale/Voices/salvation2", typeof(AudioClip));
        if (salvation2Voice) audio.PlayOneShot(salvation2Voice, !mChar.isMine ? 0.75f : 1f);
        else Debug.LogError("Cannot find salvation2 voice");
      }
    }

    if (!cast2Sound) cast2Sound = (AudioClip) Resources.Load("GameAssets/Characters/Heroes/Whale/Sounds/cast2", typeof(AudioClip));
    if (cast2Sound) audio.PlayOneShot(cast2Sound);
    else Debug.Log("Cannot find cast_fx sound");

    yield return new WaitForSeconds(0.5f);

    if (mChar.actionState != "attack" || mChar.myCommand != "salvation") yield break;
    // Movement stops only after the cast survives the wait, unlike the attacks, which stop it at
    // the start.
    mChar.moveSpeed = 0f;

    if (!salvationRingEffect) salvationRingEffect = (GameObject) Resources.Load("GameAssets/Characters/Heroes/Whale/Effects/salvation_ring", typeof(GameObject));
    if (salvationRingEffect) mChar.createEffect(salvationRingEffect, transform.position, transform.rotation);
    else Debug.LogError("Cannot find salvation_ring effect");

    if (mChar.isMine) {
      // Allies are found as the other children of this object's parent. Without a parent, no
      // status is applied.
      Transform p = gameObject.transform.parent;
      if (p) {
        foreach (Transform t in p) {/* check if == player */
          // Skips this Whale itself and any sibling not tagged "Player".
          if (t.gameObject != gameObject && t.tag == "Player") {
          CharacterControl cControl = (CharacterControl) t.gameObject.GetComponent(typeof(CharacterControl));
          // Skips siblings that have no CharacterControl or have hp at or below 0. Passes sLv and
          // chaAdjust(sLv*2 + 2), so sLv 3 sends chaAdjust(8), together with this character's
          // ActorNr.
          if (cControl && cControl.hp > 0) cControl.RPC_AddStatus("salvation", sLv, mChar.chaAdjust(sLv*2+2), 0, mChar.ActorNr);
          }
        }
      }
    }

    yield return new WaitForSeconds(0.5f);

    // Released only if still the current action, and this does not undo statuses already sent.
    if (mChar.actionState == "attack" && mChar.myCommand == "salvation")
    {
      mChar.actionState = "standby";
      mChar.actionTime = Time.time;
      mChar.myCommand = "none";

      mChar.nPosition = transform.position;
    }
  }
}
