/*
 * Coroutine state machines for the Sheep hero's attacks and support skills. Each generator copies
 * its constructor arguments into a fresh enumerator, whose MoveNext moves through numbered states
 * and yields WaitForSeconds delays between them. The routines read and write the shared
 * owner.mChar action fields (actionState, myCommand, actionTime, nPosition), and a routine that
 * finds them changed by another action stops without resetting them. Animations, effects and
 * voices run on every copy of the character, while target searches, damage, status changes and hit
 * RPCs run only where owner.mChar.isMine is true. Clips and effect prefabs are loaded through
 * Resources.Load on first use and cached in owner fields.
 */
using UnityEngine;
using System.Collections;
using UnityScript.Lang;
using Rand = UnityEngine.Random;
using Boo.Lang;

public partial class Sheep : MonoBehaviour
{
  internal sealed partial class  BookBashGenerator : GenericGenerator<WaitForSeconds>
  {
    /// <summary>
    /// Spot the sheep is snapped to when the bash starts; it is copied unchanged into each
    /// enumerator that GetEnumerator builds.
    /// </summary>
    internal Vector3 position;
    
    /// <summary>
    /// Facing for the bash: the character looks at position plus Math.vFlat of this vector.
    /// </summary>
    internal Vector3 direction;
    
    /// <summary>
    /// Character whose mChar, transform, animation and audio every step of the bash works on.
    /// </summary>
    internal Sheep owner;
    
    public BookBashGenerator( Vector3  mPos,  Vector3  tDir,  Sheep  self_) : base()
    {
      position = mPos;
      direction = tDir;
      owner = self_;
      
    }
    
    /// <summary>
    /// Each call returns a new enumerator at state 0, so one generator can start the same bash
    /// again with the same arguments.
    /// </summary>
    public  override  System.Collections.Generic.IEnumerator<WaitForSeconds> GetEnumerator()
    {
      return new BookBashEnumerator(position, direction, owner);
    }
    
    internal sealed partial class  BookBashEnumerator : GenericGeneratorEnumerator<WaitForSeconds>, System.Collections.IEnumerator
    {
      /// <summary>
      /// Chooses the bash clip. Rand.Range(0, 3) on ints gives 0, 1 or 2: 1 picks bookBash1, 2
      /// picks bookBash2, and 0 falls through to bookBash3.
      /// </summary>
      internal int variant;
      
      /// <summary>
      /// Mask for the hit search, rebuilt on each hit pass from the owner's current layer.
      /// </summary>
      internal int layerMask;
      
      /// <summary>
      /// Targets returned by Damage.FindRecTarget in the hit step.
      /// </summary>
      internal Array targets;
      
      /// <summary>
      /// Damage for one pass, computed once before the loop, so every target in that pass takes the
      /// same value.
      /// </summary>
      internal int damage;
      
      internal GameObject target;
      
      /// <summary>
      /// Point on the target's bounds nearest a spot 1.5 units above the sheep; it is passed to the
      /// hit RPC as the impact point.
      /// </summary>
      internal Vector3 hitPoint;
      
      internal System.Collections.IEnumerator targetEnumerator;
      
      internal Vector3 position;
      
      internal Vector3 direction;
      
      internal Sheep owner;
      
      public BookBashEnumerator( Vector3  mPos,  Vector3  tDir,  Sheep  self_) : base()
      {
        position = mPos;
        direction = tDir;
        owner = self_;
        
      }
      
      /// <summary>
      /// State 0 starts the attack and waits 0.3 s. State 2 checks that the attack is still this
      /// bash, deals hits on the owning client and waits 0.2 s. State 3 returns the character to
      /// standby. A false return at any point ends the coroutine, and case 1 is the finished state.
      /// </summary>
      public  override   bool  MoveNext()
      {
        
        switch (_state)
        {
          case 0:
          default:
            // Marks the character as attacking with command bookBash; states 2 and 3 compare
            // against these values to tell whether another action has interrupted.
            owner.mChar.actionState = "attack";
            owner.mChar.actionTime = Time.time;
            owner.mChar.myCommand = "bookBash";
            owner.transform_0.position = position;
            owner.transform_0.LookAt(position + Math.vFlat(direction));
            // Rewinds the animations so the chosen bash clip starts from its first frame, even if
            // that clip was already playing.
            owner.animation.Rewind();
            variant = Rand.Range(0, 3);
            if (variant == 1)
            {
              owner.PlayAnimation("bookBash1", 0.0F);
              if (!owner.bookBashRing1Effect)
              {
                // Loaded once and cached on the owner, so later bashes skip the load. A missing
                // asset only logs an error, and the bash goes on.
                owner.bookBashRing1Effect = ((GameObject) Resources.Load("GameAssets/Characters/Heroes/Sheep/Effects/bookBash_ring1", typeof(GameObject)));
              }
              if (owner.bookBashRing1Effect)
              {
                owner.mChar.createEffect(owner.bookBashRing1Effect, owner.transform_0.position, owner.transform_0.rotation);
              }
              else
              {
                Debug.LogError("Cannot find bookBash_ring1 Effect");
              }
              // Shared voice cooldown on bookBashVoiceTime. Variant 2 re-arms it for 1 s, the others for 2
              // s, so voices don't overlap during quick chains.
              if (!(Time.time > owner.bookBashVoiceTime))
              {
              }
              else
              {
                owner.bookBashVoiceTime = Time.time + 2.0F;
                // The pvoice preference defaults to 1, and only an explicit 0 mutes hero voices.
                // The cooldown above is re-armed even when muted, because the timestamp is set
                // before this check.
                if (PlayerPrefs.GetInt("pvoice", 1) == 0)
                {
                }
                else
                {
                  // The voice plays for the local owner, or when Game.mGameType is above 4 and
                  // Game.mTeam equals the owner's mOriginalLayer minus 7; other copies stay
                  // silent.
                  if (!(owner.mChar.isMine || Game.mGameType > 4 && Game.mTeam == owner.mChar.mOriginalLayer - 7))
                  {
                  }
                  else
                  {
                    if (!owner.bookBash1Voice)
                    {
                      owner.bookBash1Voice = ((AudioClip) Resources.Load("GameAssets/Characters/Heroes/Sheep/Voices/bookBash1", typeof(AudioClip)));
                    }
                    if (owner.bookBash1Voice)
                    {
                      // The player's own character speaks at full volume and other characters at
                      // 0.75.
                      owner.audio.PlayOneShot(owner.bookBash1Voice, !owner.mChar.isMine ? 0.75F : 1.0F);
                    }
                    else
                    {
                      Debug.LogError("Cannot find bookBash1 voice");
                    }
                  }
                }
              }
            }
            else
            {
              if (variant == 2)
              {
                // Same steps as variant 1 but with the bookBash2 assets; only the voice cooldown
                // length differs.
                owner.PlayAnimation("bookBash2", 0.0F);
                if (!owner.bookBashRing2Effect)
                {
                  owner.bookBashRing2Effect = ((GameObject) Resources.Load("GameAssets/Characters/Heroes/Sheep/Effects/bookBash_ring2", typeof(GameObject)));
                }
                if (owner.bookBashRing2Effect)
                {
                  owner.mChar.createEffect(owner.bookBashRing2Effect, owner.transform_0.position, owner.transform_0.rotation);
                }
                else
                {
                  Debug.LogError("Cannot find bookBash_ring2 Effect");
                }
                if (!(Time.time > owner.bookBashVoiceTime))
                {
                }
                else
                {
                  owner.bookBashVoiceTime = Time.time + 1.0F;
                  if (PlayerPrefs.GetInt("pvoice", 1) == 0)
                  {
                  }
                  else
                  {
                    if (!(owner.mChar.isMine || Game.mGameType > 4 && Game.mTeam == owner.mChar.mOriginalLayer - 7))
                    {
                    }
                    else
                    {
                      if (!owner.bookBash2Voice)
                      {
                        owner.bookBash2Voice = ((AudioClip) Resources.Load("GameAssets/Characters/Heroes/Sheep/Voices/bookBash2", typeof(AudioClip)));
                      }
                      if (owner.bookBash2Voice)
                      {
                        owner.audio.PlayOneShot(owner.bookBash2Voice, !owner.mChar.isMine ? 0.75F : 1.0F);
                      }
                      else
                      {
                        Debug.LogError("Cannot find bookBash2 voice");
                      }
                    }
                  }
                }
              }
              else
              {
                // Variant 0 ends up here and uses the bookBash3 assets.
                owner.PlayAnimation("bookBash3", 0.0F);
                if (!owner.bookBashRing3Effect)
                {
                  owner.bookBashRing3Effect = ((GameObject) Resources.Load("GameAssets/Characters/Heroes/Sheep/Effects/bookBash_ring3", typeof(GameObject)));
                }
                if (owner.bookBashRing3Effect)
                {
                  owner.mChar.createEffect(owner.bookBashRing3Effect, owner.transform_0.position, owner.transform_0.rotation);
                }
                else
                {
                  Debug.LogError("Cannot find bookBash_ring3 Effect");
                }
                if (!(Time.time > owner.bookBashVoiceTime))
                {
                }
                else
                {
                  owner.bookBashVoiceTime = Time.time + 2.0F;
                  if (PlayerPrefs.GetInt("pvoice", 1) == 0)
                  {
                  }
                  else
                  {
                    if (!(owner.mChar.isMine || Game.mGameType > 4 && Game.mTeam == owner.mChar.mOriginalLayer - 7))
                    {
                    }
                    else
                    {
                      if (!owner.bookBash3Voice)
                      {
                        owner.bookBash3Voice = ((AudioClip) Resources.Load("GameAssets/Characters/Heroes/Sheep/Voices/bookBash3", typeof(AudioClip)));
                      }
                      if (owner.bookBash3Voice)
                      {
                        owner.audio.PlayOneShot(owner.bookBash3Voice, !owner.mChar.isMine ? 0.75F : 1.0F);
                      }
                      else
                      {
                        Debug.LogError("Cannot find bookBash3 voice");
                      }
                    }
                  }
                }
              }
            }
            // WrapMode.Once plays the clip a single time instead of looping it.
            owner.animation.wrapMode = WrapMode.Once;
            // Sets the movement vector to the current facing with zero speed, so the sheep holds
            // its place during the swing.
            owner.mChar.vMovement = owner.transform_0.forward;
            owner.mChar.moveSpeed = 0.0F;
            // The next MoveNext resumes in state 2 after 0.3 s.
            return Yield(2, new WaitForSeconds(0.3F));
          case 1:
            return false;
          case 2:
            // If another action replaced the attack state or command during the wait, the routine
            // stops here and leaves those fields to that action.
            if (owner.mChar.actionState != "attack")
            {
              return false;
            }
            if (owner.mChar.myCommand != "bookBash")
            {
              return false;
            }
            // Only the owning client searches and deals damage; remote copies go straight to the
            // 0.2 s wait.
            if (!owner.mChar.isMine)
            {
            }
            else
            {
              // The fixed mask minus the bit for the owner's layer. When that bit is set in the
              // fixed value, this drops the owner's own layer from the search.
              layerMask = 130816 - (1 << owner.gameObject.layer);
              targets = Damage.FindRecTarget(owner.transform_0.position, owner.transform_0.forward, 1.0F, 1.0F, 2.0F, 2.0F, layerMask);
              // Example: atk 100 with talAdjust(10) returning 6 gives (int)(50 + 6) = 56 before
              // getCritPlus. The cast truncates, so atk 101 gives 56.5, which becomes 56.
              damage = owner.getCritPlus((int) (0.5F * (float) owner.mChar.atk + (float) owner.mChar.talAdjust(10)));
              targetEnumerator = UnityRuntimeServices.GetEnumerator(targets);
              while (targetEnumerator.MoveNext())
              {
                object current = targetEnumerator.Current;
                // Entries that are not already GameObjects are converted through Boo's runtime
                // coercion before the cast.
                if (!(current is GameObject))
                {
                  current = Boo.Lang.Runtime.RuntimeServices.Coerce(current, typeof(GameObject));
                }
                target = ((GameObject) current);
                // A zero result from hit means no hit landed. The impact effect, RPC, on-hit
                // coroutine and sp gain happen only for nonzero results.
                if (owner.mChar.hit(434, target, damage, 3, 0, 0.5F * owner.transform_0.forward) == 0)
                {
                }
                else
                {
                  hitPoint = target.collider.ClosestPointOnBounds(owner.transform_0.position + 1.5F * Vector3.up);
                  UnityRuntimeServices.Update(targetEnumerator, target);
                  // Plays the hit locally, then sends the same arguments through ActionEvent under
                  // the RPC's name.
                  owner.RPC_bookBash_hit(hitPoint, owner.transform_0.forward, 0);
                  owner.ActionEvent("RPC_bookBash_hit", hitPoint, owner.transform_0.forward, 0);
                  owner.StartCoroutine_Auto(owner.onNormalAttackHit(target));
                  UnityRuntimeServices.Update(targetEnumerator, target);
                  // Adds one sp per target hit, so a bash that lands on three targets adds 3.
                  owner.mChar.sp = owner.mChar.sp + 1;
                }
              }
            }
            // State 3 follows after 0.2 s, even when nothing was hit.
            return Yield(3, new WaitForSeconds(0.2F));
          case 3:
            if (owner.mChar.actionState != "attack")
            {
            }
            else
            {
              // Resets to standby only if this bash still owns the action state. After the reset,
              // state 1 makes any later MoveNext end.
              if (!(owner.mChar.myCommand != "bookBash"))
              {
                owner.mChar.actionState = "standby";
                owner.mChar.actionTime = Time.time;
                owner.mChar.myCommand = "none";
                owner.mChar.nPosition = owner.transform_0.position;
                YieldDefault(1);
              }
            }
            return false;
        }
      }
    }
  }
  /// <summary>
  /// Generator for the worldEncarta cast; targetId is the actor that receives the status.
  /// </summary>
  [System.Serializable]
  internal sealed class  WorldEncartaCastGenerator : GenericGenerator<WaitForSeconds>
  {
    internal Vector3 position;
    
    internal Vector3 direction;
    
    /// <summary>
    /// Actor number looked up in PhotonClient.ActorNrList. A value of 0 skips the lookup, so only
    /// the animation, voice and cast effect play.
    /// </summary>
    internal int targetId;
    
    internal Sheep owner;
    
    /// <summary>
    /// Stores the arguments for each enumerator built by GetEnumerator.
    /// </summary>
    public WorldEncartaCastGenerator( Vector3  mPos,  Vector3  tDir,  int  tID,  Sheep  self_) : base()
    {
      position = mPos;
      direction = tDir;
      targetId = tID;
      owner = self_;
      
    }
    
    public  override  System.Collections.Generic.IEnumerator<WaitForSeconds> GetEnumerator()
    {
      return new WorldEncartaEnumerator(position, direction, targetId, owner);
    }
    
    [System.Serializable]
    internal sealed class  WorldEncartaEnumerator : GenericGeneratorEnumerator<WaitForSeconds>, System.Collections.IEnumerator
    {
      internal GameObject target;
      
      internal CharacterControl targetControl;
      
      internal Vector3 position;
      
      internal Vector3 direction;
      
      internal int targetId;
      
      internal Sheep owner;
      
      public WorldEncartaEnumerator( Vector3  mPos,  Vector3  tDir,  int  tID,  Sheep  self_) : base()
      {
        position = mPos;
        direction = tDir;
        targetId = tID;
        owner = self_;
        
      }
      
      /// <summary>
      /// On entry the routine needs actionState "attack" with myCommand "cast", set by the caller
      /// before it starts; otherwise it ends at once. It then takes the command as worldEncarta,
      /// waits 0.5 s, and returns to standby if nothing else has taken over.
      /// </summary>
      public  override   bool  MoveNext()
      {
        
        switch (_state)
        {
          case 0:
          default:
            if (owner.mChar.actionState != "attack")
            {
              return false;
            }
            if (owner.mChar.myCommand != "cast")
            {
              return false;
            }
            owner.mChar.actionState = "attack";
            owner.mChar.actionTime = Time.time;
            // From here on the command is worldEncarta, which state 2 checks before it resets.
            owner.mChar.myCommand = "worldEncarta";
            owner.transform_0.position = position;
            owner.transform_0.LookAt(position + Math.vFlat(direction));
            owner.PlayAnimation("cast3", 0.2F);
            owner.animation.wrapMode = WrapMode.Once;
            if (PlayerPrefs.GetInt("pvoice", 1) == 0)
            {
            }
            else
            {
              if (!(owner.mChar.isMine || Game.mGameType > 4 && Game.mTeam == owner.mChar.mOriginalLayer - 7))
              {
              }
              else
              {
                // Rand.Range(0, 2) gives 0 or 1, which picks one of the two voice lines.
                if (Rand.Range(0, 2) == 0)
                {
                  if (!owner.worldEncarta1Voice)
                  {
                    owner.worldEncarta1Voice = ((AudioClip) Resources.Load("GameAssets/Characters/Heroes/Sheep/Voices/worldEncarta1", typeof(AudioClip)));
                  }
                  if (owner.worldEncarta1Voice)
                  {
                    owner.audio.PlayOneShot(owner.worldEncarta1Voice, !owner.mChar.isMine ? 0.75F : 1.0F);
                  }
                  else
                  {
                    Debug.LogError("Cannot find worldEncarta1 voice");
                  }
                }
                else
                {
                  if (!owner.worldEncarta2Voice)
                  {
                    owner.worldEncarta2Voice = ((AudioClip) Resources.Load("GameAssets/Characters/Heroes/Sheep/Voices/worldEncarta2", typeof(AudioClip)));
                  }
                  if (owner.worldEncarta2Voice)
                  {
                    owner.audio.PlayOneShot(owner.worldEncarta2Voice, !owner.mChar.isMine ? 0.75F : 1.0F);
                  }
                  else
                  {
                    Debug.LogError("Cannot find worldEncarta2 voice");
                  }
                }
              }
            }
            if (owner.castEffect1)
            {
              // castEffect1 is not loaded here; if it is unset, no cast effect appears. The
              // rotation applies Euler(270, 90, 0) on top of the sheep's facing.
              owner.mChar.createEffect(owner.castEffect1, owner.transform_0.position, owner.transform_0.rotation * Quaternion.Euler(270.0F, 90.0F, 0.0F));
            }
            // Cleared before the lookup, so when targetId is 0 both stay null and the target
            // branch is skipped.
            target = null;
            targetControl = null;
            if (targetId != 0)
            {
              // Entries that are not GameObjects go through Boo coercion before the cast.
              object found = PhotonClient.ActorNrList[targetId];
              if (!(found is GameObject))
              {
                found = Boo.Lang.Runtime.RuntimeServices.Coerce(found, typeof(GameObject));
              }
              target = ((GameObject) found);
            }
            if (target)
            {
              targetControl = ((CharacterControl) target.GetComponent(typeof(CharacterControl)));
            }
            // The ring effect appears on every client; only the owner also grants the status and
            // starts the periodic damage.
            if (targetControl)
            {
              if (!owner.worldEncartaRingEffect)
              {
                owner.worldEncartaRingEffect = ((GameObject) Resources.Load("GameAssets/Characters/Heroes/Sheep/Effects/worldEncarta_ring", typeof(GameObject)));
              }
              if (owner.worldEncartaRingEffect)
              {
                // The ring is created through the target's own createEffect, at the target's
                // position and rotation.
                targetControl.createEffect(owner.worldEncartaRingEffect, target.transform.position, target.transform.rotation);
              }
              else
              {
                Debug.LogError("Cannot find worldEncarta_ring effect");
              }
              if (!owner.mChar.isMine)
              {
              }
              else
              {
                // The status is added with the owner's ActorNr as its last argument. The tick
                // routine compares the target's getStatusID("worldEncarta") against that same
                // ActorNr on every tick.
                owner.getFreeCast("worldEncarta", 5);
                targetControl.RPC_AddStatus("worldEncarta", 5, owner.mChar.chaAdjust(9), owner.mChar.atk, owner.mChar.ActorNr);
                owner.StartCoroutine_Auto(owner.OnWorldEncarta(targetId));
              }
            }
            // State 2 runs 0.5 s later.
            return Yield(2, new WaitForSeconds(0.5F));
          case 1:
            return false;
          case 2:
            // Same hand-back to standby as the bash: it happens only if the attack state and the
            // worldEncarta command are still in place.
            if (owner.mChar.actionState != "attack")
            {
            }
            else
            {
              if (!(owner.mChar.myCommand != "worldEncarta"))
              {
                owner.mChar.actionState = "standby";
                owner.mChar.actionTime = Time.time;
                owner.mChar.myCommand = "none";
                owner.mChar.nPosition = owner.transform_0.position;
                YieldDefault(1);
              }
            }
            return false;
        }
      }
    }
  }
  /// <summary>
  /// Generator for periodic area damage around the actor given by targetId.
  /// </summary>
  [System.Serializable]
  internal sealed class  OnWorldEncartaGenerator : GenericGenerator<WaitForSeconds>
  {
    internal int targetId;
    
    internal Sheep owner;
    
    public OnWorldEncartaGenerator( int  tID,  Sheep  self_) : base()
    {
      targetId = tID;
      owner = self_;
      
    }
    
    public  override  System.Collections.Generic.IEnumerator<WaitForSeconds> GetEnumerator()
    {
      // Each call returns a new tick enumerator at state 0 for the same actor.
      return new WorldEncartaTickEnumerator(targetId, owner);
    }
    
    [System.Serializable]
    internal sealed class  WorldEncartaTickEnumerator : GenericGeneratorEnumerator<WaitForSeconds>, System.Collections.IEnumerator
    {
      /// <summary>
      /// Target object and its CharacterControl are resolved once in state 0 and checked again on
      /// every tick.
      /// </summary>
      internal GameObject target;
      
      internal CharacterControl targetControl;
      
      internal int layerMask;
      
      internal Array victims;
      
      internal GameObject victim;
      
      internal Vector3 hitPoint;
      
      internal System.Collections.IEnumerator victimEnumerator;
      
      internal int targetId;
      
      internal Sheep owner;
      
      public WorldEncartaTickEnumerator( int  tID,  Sheep  self_) : base()
      {
        targetId = tID;
        owner = self_;
        
      }
      
      /// <summary>
      /// State 0 resolves the target and falls through to the shared tick, while state 2 only
      /// checks that the target still exists. Each tick deals area damage and yields 0.5 s back to
      /// state 2. Ticks therefore repeat every 0.5 s until the status check or a missing target
      /// ends the routine.
      /// </summary>
      public  override   bool  MoveNext()
      {
        
        switch (_state)
        {
          case 0:
          default:
            // Non-owners end at once, because damage comes only from the owning client.
            if (!owner.mChar.isMine)
            {
              YieldDefault(1);
              return false;
            }
            object found = PhotonClient.ActorNrList[targetId];
            if (!(found is GameObject))
            {
              found = Boo.Lang.Runtime.RuntimeServices.Coerce(found, typeof(GameObject));
            }
            target = ((GameObject) found);
            // Unity's bool conversion is false for a missing or destroyed object, so if no
            // GameObject is found for the actor the routine ends.
            if (!target)
            {
              return false;
            }
            targetControl = ((CharacterControl) target.GetComponent(typeof(CharacterControl)));
            if (!targetControl)
            {
              return false;
            }
            break;
          case 1:
            return false;
          case 2:
            // The target or its component may be destroyed during the 0.5 s wait; either case ends
            // the ticks.
            if (!target || !targetControl)
            {
              return false;
            }
            break;
        }
        // Ticks go on only while getStatusID("worldEncarta") on the target equals this owner's
        // ActorNr; any other value ends the routine.
        if (targetControl.getStatusID("worldEncarta") != owner.mChar.ActorNr)
        {
          YieldDefault(1);
          return false;
        }
        layerMask = 130816 - (1 << owner.gameObject.layer);
        // The area search is centred on the target, not on the sheep, and uses the same layer-mask
        // rule as the bash.
        victims = Damage.FindAreaTarget(target.transform.position, 2.0F, 2.0F, layerMask);
        victimEnumerator = UnityRuntimeServices.GetEnumerator(victims);
        while (victimEnumerator.MoveNext())
        {
          object current = victimEnumerator.Current;
          if (!(current is GameObject))
          {
            current = Boo.Lang.Runtime.RuntimeServices.Coerce(current, typeof(GameObject));
          }
          victim = ((GameObject) current);
          // Damage is half the status value, floored: a value of 37 gives 18. The push direction
          // points from the target out to each victim.
          if (owner.mChar.hit(444, victim, Mathf.FloorToInt(0.5F * (float) targetControl.getStatusValue("worldEncarta")), 1, 0, (victim.transform.position - target.transform.position).normalized) == 0)
          {
          }
          else
          {
            // Impact point is the victim's bounds point nearest a spot 1.5 units above the target.
            hitPoint = victim.collider.ClosestPointOnBounds(target.transform.position + 1.5F * Vector3.up);
            UnityRuntimeServices.Update(victimEnumerator, victim);
            // The hit RPC carries the sheep's forward vector, not the direction used for the hit
            // itself.
            owner.RPC_worldEncarta_hit(hitPoint, owner.transform_0.forward, 0);
            owner.ActionEvent("RPC_worldEncarta_hit", hitPoint, owner.transform_0.forward, 0);
          }
        }
        return Yield(2, new WaitForSeconds(0.5F));
      }
    }
  }
  /// <summary>
  /// Support skill that uses Wolf voice assets and the Wolf type level. It strikes up to six
  /// victims from one area search, one every 0.2 s.
  /// </summary>
  [System.Serializable]
  internal sealed class  ObsidianFangGenerator : GenericGenerator<WaitForSeconds>
  {
    internal Sheep owner;
    
    public ObsidianFangGenerator( Sheep  self_) : base()
    {
      owner = self_;
      
    }
    
    public  override  System.Collections.Generic.IEnumerator<WaitForSeconds> GetEnumerator()
    {
      // Each call returns a new enumerator at state 0.
      return new ObsidianFangEnumerator(owner);
    }
    
    [System.Serializable]
    internal sealed class  ObsidianFangEnumerator : GenericGeneratorEnumerator<WaitForSeconds>, System.Collections.IEnumerator
    {
      /// <summary>
      /// Effective skill level: the Wolf type level clamped to 0..60, then averaged down toward the
      /// sheep's own Lv when it is higher.
      /// </summary>
      internal int level;
      
      internal CameraEffect cameraEffect;
      
      internal int layerMask;
      
      internal Array victims;
      
      /// <summary>
      /// Counts the victims processed so far; it scales the damage and caps the strikes at six.
      /// </summary>
      internal int hitCount;
      
      internal GameObject victim;
      
      internal Vector3 hitPoint;
      
      internal Vector3 hitDirection;
      
      internal System.Collections.IEnumerator victimEnumerator;
      
      internal Sheep owner;
      
      public ObsidianFangEnumerator( Sheep  self_) : base()
      {
        owner = self_;
        
      }
      
      /// <summary>
      /// State 0 sets the timeout, plays a voice and prepares the search. State 2 resumes the
      /// victim loop where the last yield left it, because victimEnumerator is a field. Each pass
      /// through the loop handles one victim and yields 0.2 s, and the routine ends once the
      /// enumerator runs out.
      /// </summary>
      public  override   bool  MoveNext()
      {
        
        switch (_state)
        {
          case 0:
          default:
            // The timeout is added on every copy of the character, before the isMine check.
            owner.mChar.addTimeOut("obsidianFang", 600.0F);
            if (PlayerPrefs.GetInt("pvoice", 1) == 0)
            {
            }
            else
            {
              if (!(owner.mChar.isMine || Game.mGameType > 4 && Game.mTeam == owner.mChar.mOriginalLayer - 7))
              {
              }
              else
              {
                if (Rand.Range(0, 2) == 0)
                {
                  if (!owner.obsidianFang1Voice)
                  {
                    owner.obsidianFang1Voice = ((AudioClip) Resources.Load("GameAssets/Characters/Heroes/Wolf/Voices/obsidianFang1", typeof(AudioClip)));
                  }
                  if (owner.obsidianFang1Voice)
                  {
                    owner.audio.PlayOneShot(owner.obsidianFang1Voice, !owner.mChar.isMine ? 0.75F : 1.0F);
                  }
                  else
                  {
                    Debug.LogError("Cannot find obsidianFang1 voice");
                  }
                }
                else
                {
                  if (!owner.obsidianFang2Voice)
                  {
                    owner.obsidianFang2Voice = ((AudioClip) Resources.Load("GameAssets/Characters/Heroes/Wolf/Voices/obsidianFang2", typeof(AudioClip)));
                  }
                  if (owner.obsidianFang2Voice)
                  {
                    owner.audio.PlayOneShot(owner.obsidianFang2Voice, !owner.mChar.isMine ? 0.75F : 1.0F);
                  }
                  else
                  {
                    Debug.LogError("Cannot find obsidianFang2 voice");
                  }
                }
              }
            }
            if (!owner.mChar.isMine)
            {
              YieldDefault(1);
              return false;
            }
            // The clamp keeps the base level in 0..60 whatever getTypeLv returns.
            level = Mathf.Clamp(CharacterData.getTypeLv("Wolf"), 0, 60);
            if (level > owner.mChar.Lv)
            {
              // Example: Wolf level 50 with own Lv 30 gives floor(0.5 × 80) = 40. Wolf level 20
              // with Lv 30 stays 20.
              level = Mathf.FloorToInt(0.5F * (float) (level + owner.mChar.Lv));
            }
            // A level of 0 or below logs an error and ends the routine without any strikes.
            if (!(level > 0))
            {
              UnityEngine.Debug.LogError("Support Skill Error");
              YieldDefault(1);
              return false;
            }
            // The camera component may be absent; it is tested before use in the hit branch.
            cameraEffect = ((CameraEffect) ((Component) Camera.main).gameObject.GetComponent(typeof(CameraEffect)));
            layerMask = 130816 - (1 << owner.gameObject.layer);
            victims = Damage.FindAreaTarget(owner.transform_0.position, 24.0F, 4.0F, layerMask);
            hitCount = 0;
            victimEnumerator = UnityRuntimeServices.GetEnumerator(victims);
            break;
          case 1:
            return false;
          case 2:
            break;
        }
        while (victimEnumerator.MoveNext())
        {
          object current = victimEnumerator.Current;
          if (!(current is GameObject))
          {
            current = Boo.Lang.Runtime.RuntimeServices.Coerce(current, typeof(GameObject));
          }
          victim = ((GameObject) current);
          // Victims after the sixth are passed over by the loop without a yield, so the routine
          // then ends at once.
          if (hitCount < 6)
          {
            // Damage grows per victim: at level 40 the first takes (int)(0.5 × 40 × 5) = 100 and
            // the sixth takes 0.5 × 40 × 10 = 200. hitCount also rises for victims where hit
            // returns 0.
            if (owner.mChar.hit(171, victim, (int) (0.5F * (float) level * (float) (5 + hitCount)), 0, 0, Vector3.zero) == 0)
            {
            }
            else
            {
              hitPoint = new Vector3();
              // Victims without a collider use a point one unit above their position.
              if (victim.collider)
              {
                hitPoint = victim.collider.bounds.center;
                UnityRuntimeServices.Update(victimEnumerator, victim);
              }
              else
              {
                hitPoint = victim.transform.position + Vector3.up;
                UnityRuntimeServices.Update(victimEnumerator, victim);
              }
              // Each hit gets a random direction inside the unit sphere for its effect.
              hitDirection = Rand.insideUnitSphere;
              owner.RPC_obsidianFang_hit(hitPoint, hitDirection, 0);
              owner.ActionEvent("RPC_obsidianFang_hit", hitPoint, hitDirection, 0);
              if (!cameraEffect)
              {
              }
              else
              {
                // The colour ramp plays only when the sheep is the local player's object.
                if (((Component) owner).gameObject != Game.mPlayer)
                {
                }
                else
                {
                  cameraEffect.AddColorRamp("whiteRamp", "zoomMask", 1.0F, new Vector4(0.07F, 0.0F, 0.03F, 0.0F));
                }
              }
            }
            hitCount++;
            return Yield(2, new WaitForSeconds(0.2F));
          }
        }
        // All victims have been processed, so the routine is marked finished.
        YieldDefault(1);
        return false;
      }
    }
  }
  /// <summary>
  /// Support skill that uses Cat assets: a 0.2 s windup, then one hit on the actor given by
  /// targetId, scaled by level and by distance.
  /// </summary>
  [System.Serializable]
  internal sealed class  AssassinateGenerator : GenericGenerator<WaitForSeconds>
  {
    internal int targetId;
    
    internal Sheep owner;
    
    public AssassinateGenerator( int  tID,  Sheep  self_) : base()
    {
      targetId = tID;
      owner = self_;
      
    }
    
    public  override  System.Collections.Generic.IEnumerator<WaitForSeconds> GetEnumerator()
    {
      // Each call returns a new enumerator at state 0.
      return new AssassinateEnumerator(targetId, owner);
    }
    
    [System.Serializable]
    internal sealed class  AssassinateEnumerator : GenericGeneratorEnumerator<WaitForSeconds>, System.Collections.IEnumerator
    {
      internal GameObject target;
      
      internal CameraEffect cameraEffect;
      
      internal int level;
      
      /// <summary>
      /// 40 minus the distance to the target, clamped to 10..40, so closer targets take more
      /// damage.
      /// </summary>
      internal float distanceFactor;
      
      internal CharacterControl targetControl;
      
      internal int targetId;
      
      internal Sheep owner;
      
      public AssassinateEnumerator( int  tID,  Sheep  self_) : base()
      {
        targetId = tID;
        owner = self_;
        
      }
      
      /// <summary>
      /// State 0 sets the timeout, plays a voice and flashes the screen. State 2, 0.2 s later,
      /// shows the hit effect on every copy and deals damage on the owner's client.
      /// </summary>
      public  override   bool  MoveNext()
      {
        
        switch (_state)
        {
          case 0:
          default:
            owner.mChar.addTimeOut("assassinate", 600.0F);
            if (PlayerPrefs.GetInt("pvoice", 1) == 0)
            {
            }
            else
            {
              if (!(owner.mChar.isMine || Game.mGameType > 4 && Game.mTeam == owner.mChar.mOriginalLayer - 7))
              {
              }
              else
              {
                if (Rand.Range(0, 2) == 0)
                {
                  if (!owner.assassinate1Voice)
                  {
                    owner.assassinate1Voice = ((AudioClip) Resources.Load("GameAssets/Characters/Heroes/Cat/Voices/assassinate1", typeof(AudioClip)));
                  }
                  if (owner.assassinate1Voice)
                  {
                    owner.audio.PlayOneShot(owner.assassinate1Voice, !owner.mChar.isMine ? 0.75F : 1.0F);
                  }
                  else
                  {
                    Debug.LogError("Cannot find assassinate1 voice");
                  }
                }
                else
                {
                  if (!owner.assassinate2Voice)
                  {
                    owner.assassinate2Voice = ((AudioClip) Resources.Load("GameAssets/Characters/Heroes/Cat/Voices/assassinate2", typeof(AudioClip)));
                  }
                  if (owner.assassinate2Voice)
                  {
                    owner.audio.PlayOneShot(owner.assassinate2Voice, !owner.mChar.isMine ? 0.75F : 1.0F);
                  }
                  else
                  {
                    Debug.LogError("Cannot find assassinate2 voice");
                  }
                }
              }
            }
            // With no target actor, the routine ends right after the timeout and voice.
            if (targetId == 0)
            {
              YieldDefault(1);
              return false;
            }
            object found = PhotonClient.ActorNrList[targetId];
            if (!(found is GameObject))
            {
              found = Boo.Lang.Runtime.RuntimeServices.Coerce(found, typeof(GameObject));
            }
            target = ((GameObject) found);
            if (target)
            {
              // The red ramp plays only when the local player is the sheep or the target.
              if (((Component) owner).gameObject != Game.mPlayer && target != Game.mPlayer)
              {
              }
              else
              {
                cameraEffect = ((CameraEffect) ((Component) Camera.main).gameObject.GetComponent(typeof(CameraEffect)));
                cameraEffect.AddColorRamp("redRamp", "none", 1.0F, new Vector4(0.1F, 0.1F, 0.0F, 0.0F));
              }
            }
            return Yield(2, new WaitForSeconds(0.2F));
          case 1:
            return false;
          case 2:
            if (target)
            {
              if (!owner.assassinateHitEffect)
              {
                owner.assassinateHitEffect = ((GameObject) Resources.Load("GameAssets/Characters/Heroes/Cat/Effects/assassinate_hit", typeof(GameObject)));
              }
              if (owner.assassinateHitEffect)
              {
                // Spawned with Object.Instantiate at the centre of the target's collider, not
                // through createEffect.
                Object.Instantiate(owner.assassinateHitEffect, target.collider.bounds.center, Quaternion.identity);
              }
              else
              {
                Debug.LogError("Cannot find assassinate_hit Effect");
              }
            }
            // Damage needs the owning client and a living sheep (hp above 0).
            if (owner.mChar.isMine && owner.mChar.hp > 0)
            {
              // Same level rule as obsidianFang, but based on the Cat type level.
              level = Mathf.Clamp(CharacterData.getTypeLv("Cat"), 0, 60);
              if (level > owner.mChar.Lv)
              {
                level = Mathf.FloorToInt(0.5F * (float) (level + owner.mChar.Lv));
              }
              if (!(level > 0 && target))
              {
                UnityEngine.Debug.LogError("Support Skill Error");
              }
              else
              {
                // Example: a target 5 units away gives 35; at 35 units the value is 5, raised to
                // 10; at 0 units it is 40.
                distanceFactor = Mathf.Clamp(40.0F - (target.transform.position - owner.transform_0.position).magnitude, 10.0F, 40.0F);
                targetControl = ((CharacterControl) target.GetComponent(typeof(CharacterControl)));
                if (targetControl)
                {
                  // Capped at half the target's mhp. At level 40 and distance 5 the damage is 0.5
                  // × 40 × 35 = 700, cut to 500 for a target with mhp 1000. The hit result is not
                  // checked.
                  owner.mChar.hit(175, target, (int) Mathf.Min(0.5F * (float) level * distanceFactor, 0.5F * (float) targetControl.mhp), 0, 0, Vector3.zero);
                }
              }
            }
            YieldDefault(1);
            return false;
        }
      }
    }
  }
  [System.Serializable]
  internal sealed partial class  MineWalkerGenerator : GenericGenerator<WaitForSeconds>
  {
    /// <summary>
    /// Sheep whose shepHighFive routine this generator runs.
    /// </summary>
    internal Sheep owner;
    
    public MineWalkerGenerator( Sheep  self_) : base()
    {
      owner = self_;
      
    }
    
    public  override  System.Collections.Generic.IEnumerator<WaitForSeconds> GetEnumerator()
    {
      // Each call returns a new enumerator, which starts its own shepHighFive run.
      return new MineWalkerEnumerator(owner);
    }
    
    [System.Serializable]
    internal sealed partial class  MineWalkerEnumerator : GenericGeneratorEnumerator<WaitForSeconds>, System.Collections.IEnumerator
    {
      internal int abtv;
      
      internal int abtw;
      
      internal int abtx;
      
      internal Array abty;
      
      internal int abtz;
      
      internal GameObject abua;
      
      internal int abub;
      
      /// <summary>
      /// The inner routine is created on the first MoveNext and kept, so later calls resume it.
      /// </summary>
      internal System.Collections.IEnumerator mineWalkerRoutine;
      
      internal Sheep owner;
      
      public MineWalkerEnumerator( Sheep  self_) : base()
      {
        owner = self_;
        
      }
      
      /// <summary>
      /// The mine walker body is shepHighFive; each step of it is passed on as this routine's
      /// step.
      /// </summary>
      public  override   bool  MoveNext()
      {
        if (mineWalkerRoutine == null) mineWalkerRoutine = owner.shepHighFive();
        if (!mineWalkerRoutine.MoveNext()) return false;
        // Each step is yielded with state 2. A Current that is not a WaitForSeconds comes through
        // the as cast as null.
        return Yield(2, mineWalkerRoutine.Current as WaitForSeconds);
      }
    }
  }
}
