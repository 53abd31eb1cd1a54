/*
 * Three timed hero skills (honor, shield rush and flying shield) are each built as a generator
 * class whose enumerator is a hand-written state machine: `MoveNext` switches on `_state`, does
 * one step and calls `Yield` with the next state and a `WaitForSeconds` delay. Every routine class
 * stores its constructor arguments and hands them to a new enumerator on each `GetEnumerator`
 * call, so every enumeration begins again at state 0. State 0 sets `actionState` to "attack" and
 * `myCommand` to the skill name, registers a timeout, snaps and turns the character, and plays the
 * animation and maybe a voice line. Each later state first checks that both values still match and
 * ends the sequence if not. The last state restores "standby" and moves to state 1, which only
 * returns false. Honor and shield rush apply effects to other characters only when `mChar.isMine`.
 */
using UnityEngine;
using System.Collections;
using Boo.Lang;

public partial class Whale : MonoBehaviour
{
	internal sealed partial class HonorRoutine : GenericGenerator< WaitForSeconds >
	{
		internal sealed partial class HonorEnumerator : GenericGeneratorEnumerator< WaitForSeconds >, System.Collections.IEnumerator
		{
			/// <summary>
			/// Honor timeline: state 0 yields 0.3 s to state 2 (sound), then 0.2 s to state 3
			/// (speed zeroed), then 0.5 s to state 4 (back to standby), about 1.0 s in all. Any
			/// state after 0 returns false without further steps if `actionState` or `myCommand`
			/// has been changed by another action, so that action cancels the rest.
			/// </summary>
			public override bool MoveNext()
			{
				switch ( _state )
				{
					case 1:
						// State 1 is set by `YieldDefault(1)` at the end and finishes the
						// enumeration.
						return false;
					case 2:
						if ( self.mChar.actionState != "attack" || self.mChar.myCommand != "honor" ) return false;
						// The clip is loaded once and cached on the Whale, so later casts skip
						// `Resources.Load`; if loading fails, an error is logged and the sequence
						// continues.
						if ( !self.honorSound ) self.honorSound = (AudioClip)Resources.Load( "GameAssets/Characters/Heroes/Whale/Sounds/honor", typeof( AudioClip ) );
						if ( self.honorSound ) self.audio.PlayOneShot( self.honorSound, 2.0f );
						else Debug.LogError( "Cannot find honor_fx sound" );
						return Yield( 3, new WaitForSeconds( 0.2f ) );
					case 3:
						if ( self.mChar.actionState != "attack" || self.mChar.myCommand != "honor" ) return false;
						// Speed is set to zero again here, 0.5 s into the cast, and stays so
						// through the final 0.5 s wait.
						self.mChar.moveSpeed = 0.0f;
						return Yield( 4, new WaitForSeconds( 0.5f ) );
					case 4:
						// Standby is restored only if honor is still the current action. Otherwise
						// the state is left as another action set it, and the method returns false
						// without moving to state 1.
						if ( self.mChar.actionState == "attack" && self.mChar.myCommand == "honor" )
						{
							self.mChar.actionState = "standby";
							self.mChar.actionTime = Time.time;
							self.mChar.myCommand = "none";
							self.mChar.nPosition = self.transform.position;
							YieldDefault( 1 );
						}
						return false;
					case 0:
					default:
						self.mChar.actionState = "attack";
						self.mChar.actionTime = Time.time;
						self.mChar.myCommand = "honor";
						// The honor timeout is 60 passed through `agiAdjust`.
						self.mChar.addTimeOut( "honor", self.mChar.agiAdjust( 60.0f ) );
						self.transform.position = position;
						// The character is placed at the cast position and looks along
						// `Math.vFlat` of the given direction, measured from that position.
						self.transform.LookAt( position + Math.vFlat( direction ) );
						self.PlayAnimation( "cast3", 0.2f );
						self.animation.wrapMode = WrapMode.Once;
						self.mChar.vMovement = self.transform.forward;
						self.mChar.moveSpeed = 0.0f;
						// A voice line needs the "pvoice" preference to be nonzero (unset counts
						// as 1). The character must also be this client's own, or `Game.mGameType`
						// must be above 4 with `Game.mTeam` equal to `mOriginalLayer` - 7. The
						// integer `Random.Range(0, 2)` excludes its maximum, so it returns 0 or 1
						// and each of the two voices has a 50% chance.
						if ( PlayerPrefs.GetInt( "pvoice", 1 ) != 0 ) if ( self.mChar.isMine || Game.mGameType > 4 && Game.mTeam == self.mChar.mOriginalLayer - 7 ) if ( Random.Range( 0, 1 + 1 ) == 0 )
								{
									if ( !self.honor1Voice ) self.honor1Voice = (AudioClip)Resources.Load( "GameAssets/Characters/Heroes/Whale/Voices/honor1", typeof( AudioClip ) );
									// Voices of characters that are not this client's own play at
									// 0.75 volume, and its own at 1.0.
									if ( self.honor1Voice ) self.audio.PlayOneShot( self.honor1Voice, !self.mChar.isMine ? 0.75f : 1.0f );
									else Debug.LogError( "Cannot find honor1 voice" );
								}
								else
								{
									if ( !self.honor2Voice ) self.honor2Voice = (AudioClip)Resources.Load( "GameAssets/Characters/Heroes/Whale/Voices/honor2", typeof( AudioClip ) );
									if ( self.honor2Voice ) self.audio.PlayOneShot( self.honor2Voice, !self.mChar.isMine ? 0.75f : 1.0f );
									else Debug.LogError( "Cannot find honor2 voice" );
								}
						// The screen warp is added only for the local player's object. It assumes
						// a `CameraEffect` component on the main camera.
						if ( self.gameObject == Game.mPlayer )
						{
							cameraEffect = (CameraEffect)Camera.main.gameObject.GetComponent( typeof( CameraEffect ) );
							cameraEffect.AddScreenWarp( 0.1f, "ringMask", 2.0f, new Vector4( 0.4f, 0.1f, 0.0f, 0.2f ) );
						}
						if ( self.mChar.isMine )
						{
							// The ally mask holds only this object's layer bit; for example, layer
							// 9 gives 512.
							allyMask = 1 << self.gameObject.layer;
							// Allies are searched around the character with both extents scaled by
							// `rangeMod`.
							allies = Damage.FindAreaTarget( self.transform.position, 15.0f * self.mChar.rangeMod, 3.0f * self.mChar.rangeMod, allyMask );
							allyEnum = UnityScript.Lang.UnityRuntimeServices.GetEnumerator( allies );
							while ( allyEnum.MoveNext() )
							{
								object m = allyEnum.Current;
								// The list elements are untyped, so anything not already a
								// `GameObject` is coerced before the cast.
								if ( !( m is GameObject ) ) m = Boo.Lang.Runtime.RuntimeServices.Coerce( m, typeof( GameObject ) );
								ally = (GameObject)m;
								allyControl = (CharacterControl)ally.GetComponent( typeof( CharacterControl ) );
								UnityScript.Lang.UnityRuntimeServices.Update( allyEnum, ally );
								// Each ally in range gets the "honor" status at `skillLevel`, with
								// `chaAdjust(12)` as its value and this character's `ActorNr` as
								// the source.
								allyControl.RPC_AddStatus( "honor", skillLevel, self.mChar.chaAdjust( 12 ), 0, self.mChar.ActorNr );
							}
							// The enemy mask is the constant mask minus this object's own layer
							// bit.
							enemyMask = 130816 - ( 1 << self.gameObject.layer );
							// The enemy radius grows with skill level. For example, level 2 gives
							// 18 + 12 = 30, with a fixed second extent of 6.
							enemies = Damage.FindAreaTarget( self.transform.position, 18 + 6 * skillLevel, 6.0f, enemyMask );
							enemyEnum = UnityScript.Lang.UnityRuntimeServices.GetEnumerator( enemies );
							while ( enemyEnum.MoveNext() )
							{
								object o = enemyEnum.Current;
								if ( !( o is GameObject ) ) o = Boo.Lang.Runtime.RuntimeServices.Coerce( o, typeof( GameObject ) );
								enemy = (GameObject)o;
								enemyControl = (CharacterControl)enemy.GetComponent( typeof( CharacterControl ) );
								UnityScript.Lang.UnityRuntimeServices.Update( enemyEnum, enemy );
								// The damage value is floor((skillLevel × 0.5 + 0.5) × cha), plus
								// 500 if the caster has skill 412. For example, level 3 with cha
								// 40 gives floor(2.0 × 40) = 80, or 580 with the skill. Targets
								// without a `CharacterControl` are skipped.
								if ( enemyControl ) enemyControl.RPC_AddDamage( -1, 0, 0, Mathf.FloorToInt( ( skillLevel * 0.5f + 0.5f ) * self.mChar.cha ) + ( !self.mChar.hasSkill( 412 ) ? 0 : 500 ), Vector3.zero, self.mChar.ActorNr );
							}
						}
						// The first wait, 0.3 s, is followed by the sound step.
						return Yield( 2, new WaitForSeconds( 0.3f ) );
				}
			}
		}
	}
	/// <summary>
	/// The class holds the skill arguments and creates a new enumerator from them each time it is
	/// enumerated.
	/// </summary>
	[ System.Serializable ]
	internal sealed class ShieldRushRoutine : GenericGenerator< WaitForSeconds >
	{
		internal Vector3 mPos;
		internal Vector3 tDir;
		internal int sLv;
		internal Whale self_;
		public ShieldRushRoutine( Vector3 mPos, Vector3 tDir, int sLv, Whale self_ )
		{
			this.mPos = mPos;
			this.tDir = tDir;
			this.sLv = sLv;
			this.self_ = self_;
		}
		
		public override System.Collections.Generic.IEnumerator< WaitForSeconds > GetEnumerator()
		{
			return new ShieldRushEnumerator( mPos, tDir, sLv, self_ );
		}
		
		[ System.Serializable ]
		internal sealed class ShieldRushEnumerator : GenericGeneratorEnumerator< WaitForSeconds >, System.Collections.IEnumerator
		{
			/// <summary>
			/// The loop variables are fields rather than locals so that they persist across
			/// `MoveNext` calls.
			/// </summary>
			internal int mask;
			internal UnityScript.Lang.Array targets;
			internal Vector3 hitPoint;
			internal Vector3 pushDir;
			internal GameObject target;
			internal System.Collections.IEnumerator targetIter;
			internal Vector3 mPos;
			internal Vector3 tDir;
			internal int sLv;
			internal Whale self_;
			public ShieldRushEnumerator( Vector3 mPos, Vector3 tDir, int sLv, Whale self_ )
			{
				this.mPos = mPos;
				this.tDir = tDir;
				this.sLv = sLv;
				this.self_ = self_;
			}
			
			/// <summary>
			/// Shield rush timeline: state 0 yields 0.2 s to state 2 (dash starts), then 0.1 s to
			/// state 3 (hit check), 0.1 s to state 4 (dash stops) and 0.2 s to state 5 (standby).
			/// Each state from 2 to 4 ends the sequence if `actionState` or `myCommand` no longer
			/// matches.
			/// </summary>
			public override bool MoveNext()
			{
				switch ( _state )
				{
					case 1:
						return false;
					case 2:
						if ( self_.mChar.actionState != "attack" || self_.mChar.myCommand != "shieldRush" ) return false;
						// The dash speed scales with level. For example, `sLv` 3 gives 18, held
						// for the 0.2 s until state 4 sets it to zero.
						self_.mChar.moveSpeed = sLv * 6;
						if ( !self_.shieldRushRingEffect ) self_.shieldRushRingEffect = (GameObject)Resources.Load( "GameAssets/Characters/Heroes/Whale/Effects/shieldRush_ring", typeof( GameObject ) );
						// The ring effect spawns at the centre of the collider bounds with the
						// character's rotation. A missing asset is only logged.
						if ( self_.shieldRushRingEffect ) self_.mChar.createEffect( self_.shieldRushRingEffect, self_.collider.bounds.center, self_.transform.rotation );
						else Debug.Log( "Cannot find shieldRush_ring Effect" );
						return Yield( 3, new WaitForSeconds( 0.1f ) );
					case 3:
						if ( self_.mChar.actionState != "attack" || self_.mChar.myCommand != "shieldRush" ) return false;
						if ( self_.mChar.isMine )
						{
							mask = 130816 - ( 1 << self_.gameObject.layer );
							// Targets are collected in a rectangle ahead along
							// `transform.forward`, and all four extents are multiplied by
							// `rangeMod`.
							targets = Damage.FindRecTarget( self_.transform.position, self_.transform.forward, 1.0f * self_.mChar.rangeMod, 1.0f * self_.mChar.rangeMod, 2.0f * self_.mChar.rangeMod, 3.0f * self_.mChar.rangeMod, mask );
							hitPoint = new Vector3();
							pushDir = new Vector3();
							targetIter = UnityScript.Lang.UnityRuntimeServices.GetEnumerator( targets );
							while ( targetIter.MoveNext() )
							{
								object t = targetIter.Current;
								if ( !( t is GameObject ) ) t = Boo.Lang.Runtime.RuntimeServices.Coerce( t, typeof( GameObject ) );
								target = (GameObject)t;
								// Each target is pushed horizontally away from the Whale, along
								// the normalized `vFlat` of the offset.
								pushDir = Math.vFlat( target.transform.position - self_.transform.position ).normalized;
								UnityScript.Lang.UnityRuntimeServices.Update( targetIter, target );
								// The hit uses id 222 + `sLv` and damage (int)(0.5 × `sLv` × def +
								// `talAdjust`(10 × `sLv`)). For example, `sLv` 2 with def 30 gives
								// 30 plus `talAdjust(20)`. The other values are 10 × `sLv`, 0 and
								// twice the push direction. A nonzero result counts as a landed
								// hit.
								if ( self_.mChar.hit( 222 + sLv, target, (int)( 0.5f * sLv * self_.mChar.def + self_.mChar.talAdjust( 10 * sLv ) ), 10 * sLv, 0, 2.0f * pushDir ) != 0 )
								{
									// The hit point is the target's flattened bounds centre,
									// raised to the Whale's height plus 1.
									hitPoint = Math.vFlat( target.collider.bounds.center ) + new Vector3( 0.0f, self_.transform.position.y + 1.0f, 0.0f );
									UnityScript.Lang.UnityRuntimeServices.Update( targetIter, target );
									// The hit handler runs locally first, and then the same name
									// and arguments are passed to `ActionEvent`.
									self_.RPC_shieldRush_hit( hitPoint, pushDir, 0 );
									self_.ActionEvent( "RPC_shieldRush_hit", hitPoint, pushDir, 0 );
									// Each landed hit adds 1 to `sp`, so three targets hit add 3.
									self_.mChar.sp = self_.mChar.sp + 1;
								}
							}
						}
						return Yield( 4, new WaitForSeconds( 0.1f ) );
					case 4:
						if ( self_.mChar.actionState != "attack" || self_.mChar.myCommand != "shieldRush" ) return false;
						self_.mChar.moveSpeed = 0.0f;
						return Yield( 5, new WaitForSeconds( 0.2f ) );
					case 5:
						// Standby is restored only if shield rush is still current. For characters
						// that are not this client's own, `nPosition`, `oPosition` and
						// `nDirection` are also set to the current transform.
						if ( self_.mChar.actionState == "attack" && self_.mChar.myCommand == "shieldRush" )
						{
							self_.mChar.actionState = "standby";
							self_.mChar.actionTime = Time.time;
							self_.mChar.myCommand = "none";
							if ( !self_.mChar.isMine )
							{
								self_.mChar.nPosition = self_.transform.position;
								self_.mChar.oPosition = self_.transform.position;
								self_.mChar.nDirection = self_.transform.forward;
							}
						}
						// Unlike honor, this moves to state 1 whether or not the action was still
						// current.
						YieldDefault( 1 );
						return false;
					case 0:
					default:
						self_.mChar.actionState = "attack";
						self_.mChar.actionTime = Time.time;
						self_.mChar.myCommand = "shieldRush";
						// The timeout shrinks with `getKnightOfTheDeepLv` before `agiAdjust`:
						// level 0 gives 45, 1 gives 30 and 2 gives 15.
						self_.mChar.addTimeOut( "shieldRush", self_.mChar.agiAdjust( 45 - 15 * self_.getKnightOfTheDeepLv() ) );
						self_.transform.position = mPos;
						self_.transform.LookAt( mPos + Math.vFlat( tDir ) );
						self_.PlayAnimation( "shieldRush", 0.2f );
						self_.animation.wrapMode = WrapMode.Once;
						self_.mChar.vMovement = self_.transform.forward;
						self_.mChar.moveSpeed = 0.0f;
						if ( PlayerPrefs.GetInt( "pvoice", 1 ) != 0 ) if ( self_.mChar.isMine || Game.mGameType > 4 && Game.mTeam == self_.mChar.mOriginalLayer - 7 ) if ( Random.Range( 0, 1 + 1 ) == 0 )
								{
									if ( !self_.shieldRush1Voice ) self_.shieldRush1Voice = (AudioClip)Resources.Load( "GameAssets/Characters/Heroes/Whale/Voices/shieldRush1", typeof( AudioClip ) );
									if ( self_.shieldRush1Voice ) self_.audio.PlayOneShot( self_.shieldRush1Voice, !self_.mChar.isMine ? 0.75f : 1.0f );
									else Debug.LogError( "Cannot find shieldRush1 voice" );
								}
								else
								{
									if ( !self_.shieldRush2Voice ) self_.shieldRush2Voice = (AudioClip)Resources.Load( "GameAssets/Characters/Heroes/Whale/Voices/shieldRush2", typeof( AudioClip ) );
									if ( self_.shieldRush2Voice ) self_.audio.PlayOneShot( self_.shieldRush2Voice, !self_.mChar.isMine ? 0.75f : 1.0f );
									else Debug.LogError( "Cannot find shieldRush2 voice" );
								}
						return Yield( 2, new WaitForSeconds( 0.2f ) );
				}
			}
		}
	}
	/// <summary>
	/// Like the shield rush routine, this class stores its arguments and builds a new enumerator on
	/// each enumeration.
	/// </summary>
	[ System.Serializable ]
	internal sealed class FlyingShieldRoutine : GenericGenerator< WaitForSeconds >
	{
		internal Vector3 mPos;
		internal Vector3 tDir;
		internal int sLv;
		internal Whale self_;
		public FlyingShieldRoutine( Vector3 mPos, Vector3 tDir, int sLv, Whale self_ )
		{
			this.mPos = mPos;
			this.tDir = tDir;
			this.sLv = sLv;
			this.self_ = self_;
		}
		
		public override System.Collections.Generic.IEnumerator< WaitForSeconds > GetEnumerator()
		{
			return new FlyingShieldEnumerator( mPos, tDir, sLv, self_ );
		}
		
		[ System.Serializable ]
		internal sealed class FlyingShieldEnumerator : GenericGeneratorEnumerator< WaitForSeconds >, System.Collections.IEnumerator
		{
			internal GameObject effect;
			internal Transform shieldTransform;
			internal Whale_flyingShield flyingShield;
			/// <summary>
			/// The weapon renderers are kept in a field so that state 3 re-enables the same set
			/// that state 2 hid.
			/// </summary>
			internal Component[] weaponRenderers;
			internal MeshRenderer hiddenRenderer;
			internal MeshRenderer shownRenderer;
			internal int hideIndex;
			internal Component[] hideList;
			internal int hideCount;
			internal int showIndex;
			internal Component[] showList;
			internal int showCount;
			internal Vector3 mPos;
			internal Vector3 tDir;
			internal int sLv;
			internal Whale self_;
			public FlyingShieldEnumerator( Vector3 mPos, Vector3 tDir, int sLv, Whale self_ )
			{
				this.mPos = mPos;
				this.tDir = tDir;
				this.sLv = sLv;
				this.self_ = self_;
			}
			
			/// <summary>
			/// Flying shield timeline: state 0 yields 0.5 s to state 2 (shield thrown, weapon
			/// hidden), then 1.0 s to state 3 (weapon shown), then 0.2 s to state 4 (standby).
			/// State 3 has no action check, so once state 2 has hidden the weapon it is always
			/// shown again.
			/// </summary>
			public override bool MoveNext()
			{
				switch ( _state )
				{
					case 1:
						return false;
					case 2:
						if ( self_.mChar.actionState != "attack" || self_.mChar.myCommand != "flyingShield" ) return false;
						if ( !self_.flyingShieldEffect ) self_.flyingShieldEffect = (GameObject)Resources.Load( "GameAssets/Characters/Heroes/Whale/Effects/flyingShield", typeof( GameObject ) );
						if ( self_.flyingShieldEffect )
						{
							// The effect's rotation is the character's rotation followed by an
							// Euler(270, 90, 0) offset.
							effect = self_.mChar.createEffect( self_.flyingShieldEffect, self_.transform.position, self_.transform.rotation * Quaternion.Euler( 270.0f, 90.0f, 0.0f ) );
							if ( effect )
							{
								// The thrown shield is the child named "flyingShield". It is given
								// the owner and `sLv` through `Init`. Each lookup is null-checked,
								// so a missing piece skips initialisation without an error.
								shieldTransform = effect.transform.Find( "flyingShield" );
								if ( shieldTransform )
								{
									flyingShield = (Whale_flyingShield)shieldTransform.GetComponent( typeof( Whale_flyingShield ) );
									if ( flyingShield ) flyingShield.Init( self_.gameObject, sLv );
								}
							}
						}
						else Debug.Log( "Cannot find flyingShield Effect" );
						// This runs even when the effect asset is missing, so the weapon is hidden
						// in either case.
						weaponRenderers = self_.mChar.mWep1.GetComponentsInChildren( typeof( MeshRenderer ) );
						hideIndex = 0;
						hideList = weaponRenderers;
						hideCount = hideList.Length;
						// `GetComponentsInChildren(Type)` returns `Component[]`, so each element
						// is cast to `MeshRenderer` before it is disabled.
						for (; hideIndex < hideCount; hideIndex++) ( (MeshRenderer)hideList[hideIndex] ).enabled = false;
						return Yield( 3, new WaitForSeconds( 1.0f ) );
					case 3:
						showIndex = 0;
						showList = weaponRenderers;
						showCount = showList.Length;
						for (; showIndex < showCount; showIndex++) ( (MeshRenderer)showList[showIndex] ).enabled = true;
						return Yield( 4, new WaitForSeconds( 0.2f ) );
					case 4:
						// Same ending as shield rush: standby and, for characters that are not
						// this client's own, a position and direction sync, then state 1
						// unconditionally.
						if ( self_.mChar.actionState == "attack" && self_.mChar.myCommand == "flyingShield" )
						{
							self_.mChar.actionState = "standby";
							self_.mChar.actionTime = Time.time;
							self_.mChar.myCommand = "none";
							if ( !self_.mChar.isMine )
							{
								self_.mChar.nPosition = self_.transform.position;
								self_.mChar.oPosition = self_.transform.position;
								self_.mChar.nDirection = self_.transform.forward;
							}
						}
						YieldDefault( 1 );
						return false;
					case 0:
					default:
						self_.mChar.actionState = "attack";
						self_.mChar.actionTime = Time.time;
						self_.mChar.myCommand = "flyingShield";
						// Same timeout formula as shield rush: 45 − 15 × `getKnightOfTheDeepLv`,
						// then `agiAdjust`.
						self_.mChar.addTimeOut( "flyingShield", self_.mChar.agiAdjust( 45 - 15 * self_.getKnightOfTheDeepLv() ) );
						self_.transform.position = mPos;
						self_.transform.LookAt( mPos + Math.vFlat( tDir ) );
						self_.PlayAnimation( "flyingShield", 0.2f );
						self_.animation.wrapMode = WrapMode.Once;
						self_.mChar.vMovement = self_.transform.forward;
						self_.mChar.moveSpeed = 0.0f;
						if ( PlayerPrefs.GetInt( "pvoice", 1 ) != 0 ) if ( self_.mChar.isMine || Game.mGameType > 4 && Game.mTeam == self_.mChar.mOriginalLayer - 7 ) if ( Random.Range( 0, 1 + 1 ) == 0 )
								{
									if ( !self_.flyingShield1Voice ) self_.flyingShield1Voice = (AudioClip)Resources.Load( "GameAssets/Characters/Heroes/Whale/Voices/flyingShield1", typeof( AudioClip ) );
									if ( self_.flyingShield1Voice ) self_.audio.PlayOneShot( self_.flyingShield1Voice, !self_.mChar.isMine ? 0.75f : 1.0f );
									else Debug.LogError( "Cannot find flyingShield1 voice" );
								}
								else
								{
									if ( !self_.flyingShield2Voice ) self_.flyingShield2Voice = (AudioClip)Resources.Load( "GameAssets/Characters/Heroes/Whale/Voices/flyingShield2", typeof( AudioClip ) );
									if ( self_.flyingShield2Voice ) self_.audio.PlayOneShot( self_.flyingShield2Voice, !self_.mChar.isMine ? 0.75f : 1.0f );
									else Debug.LogError( "Cannot find flyingShield2 voice" );
								}
						// The shield is thrown 0.5 s after the cast begins.
						return Yield( 2, new WaitForSeconds( 0.5f ) );
				}
			}
		}
	}
	[ System.Serializable ]
	internal sealed partial class SwallowRoutine : GenericGenerator< WaitForSeconds >
	{
		internal Vector3 mPos;
		internal Vector3 tDir;
		internal int tID;
		internal int sLv;
		internal Whale self_;
		/// <summary>
		/// The routine stores the swallow arguments, including the target id `tID`, for each new
		/// enumerator.
		/// </summary>
		public SwallowRoutine( Vector3 mPos, Vector3 tDir, int tID, int sLv, Whale self_ )
		{
			this.mPos = mPos;
			this.tDir = tDir;
			this.tID = tID;
			this.sLv = sLv;
			this.self_ = self_;
		}
		
		public override System.Collections.Generic.IEnumerator< WaitForSeconds > GetEnumerator()
		{
			return new SwallowEnumerator( mPos, tDir, tID, sLv, self_ );
		}
		
		[ System.Serializable ]
		internal sealed partial class SwallowEnumerator : GenericGeneratorEnumerator< WaitForSeconds >, System.Collections.IEnumerator
		{
			/// <summary>
			/// The swallow enumerator keeps its pull and target state in fields so that it persists
			/// between steps.
			/// </summary>
			internal GameObject pulledTarget;
			internal CharacterControl pulledControl;
			internal int pullTicks;
			internal Vector3 pullForce;
			internal int pulledLayerMask;
			internal UnityScript.Lang.Array targets;
			internal GameObject target;
			internal int swallowDuration;
			internal System.Collections.IEnumerator targetEnum;
			internal Vector3 position;
			internal Vector3 direction;
			internal int targetId;
			internal int skillLevel;
			internal Whale self;
			/// <summary>
			/// The constructor parameters are stored under the names `position`, `direction`,
			/// `targetId`, `skillLevel` and `self`.
			/// </summary>
			public SwallowEnumerator( Vector3 mPos, Vector3 tDir, int tID, int sLv, Whale self_ )
			{
				position = mPos;
				direction = tDir;
				targetId = tID;
				skillLevel = sLv;
				self = self_;
			}
		}
	}

	internal sealed partial class HonorRoutine
	{
		/// <summary>
		/// These fields hold the honor arguments that `HonorEnumerator` reads through its own
		/// copies.
		/// </summary>
		internal Vector3 position;
		internal Vector3 direction;
		internal int skillLevel;
		internal Whale self;

		public HonorRoutine( Vector3 mPos, Vector3 tDir, int sLv, Whale self_ )
		{
			position = mPos;
			direction = tDir;
			skillLevel = sLv;
			self = self_;
		}

		/// <summary>
		/// A new `HonorEnumerator` is built on each call, so every enumeration starts at state 0.
		/// </summary>
		public override System.Collections.Generic.IEnumerator< WaitForSeconds > GetEnumerator()
		{
			return new HonorEnumerator( position, direction, skillLevel, self );
		}

		internal sealed partial class HonorEnumerator
		{
			/// <summary>
			/// These fields keep honor's camera reference and search results alive across the
			/// `MoveNext` steps above.
			/// </summary>
			internal CameraEffect cameraEffect;
			internal int allyMask;
			internal UnityScript.Lang.Array allies;
			internal GameObject ally;
			internal CharacterControl allyControl;
			internal System.Collections.IEnumerator allyEnum;
			internal int enemyMask;
			internal UnityScript.Lang.Array enemies;
			internal GameObject enemy;
			internal CharacterControl enemyControl;
			internal System.Collections.IEnumerator enemyEnum;
			internal Vector3 position;
			internal Vector3 direction;
			internal int skillLevel;
			internal Whale self;

			public HonorEnumerator( Vector3 mPos, Vector3 tDir, int sLv, Whale self_ )
			{
				position = mPos;
				direction = tDir;
				skillLevel = sLv;
				self = self_;
			}
		}
	}
}
