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
			/// Each resume re-checks that the hero is still in the "attack" state with command
			/// "honor"; if anything else has changed the state meanwhile, the routine stops without
			/// touching it.
			/// </summary>
			public override bool MoveNext()
			{
				switch ( _state )
				{
					case 1:
						return false;
					case 2:
						if ( acji.mChar.actionState != "attack" || acji.mChar.myCommand != "honor" ) return false;
						if ( !acji.audioClip_21 ) acji.audioClip_21 = (AudioClip)Resources.Load( "GameAssets/Characters/Heroes/Whale/Sounds/honor", typeof( AudioClip ) );
						if ( acji.audioClip_21 ) acji.audio.PlayOneShot( acji.audioClip_21, 2.0f );
						else Debug.LogError( "Cannot find honor_fx sound" );
						return Yield( 3, new WaitForSeconds( 0.2f ) );
					case 3:
						if ( acji.mChar.actionState != "attack" || acji.mChar.myCommand != "honor" ) return false;
						// The hero is stopped here, 0.2 s after the swing sound.
						acji.mChar.moveSpeed = 0.0f;
						return Yield( 4, new WaitForSeconds( 0.5f ) );
					case 4:
						if ( acji.mChar.actionState == "attack" && acji.mChar.myCommand == "honor" )
						{
							acji.mChar.actionState = "standby";
							acji.mChar.actionTime = Time.time;
							acji.mChar.myCommand = "none";
							acji.mChar.nPosition = acji.transform.position;
							// Parks the generator in its finished state so any further MoveNext
							// returns false.
							YieldDefault( 1 );
						}
						return false;
					case 0:
					default:
						acji.mChar.actionState = "attack";
						acji.mChar.actionTime = Time.time;
						acji.mChar.myCommand = "honor";
						// The cooldown is registered when the cast starts, so it runs even if the
						// action is cut short later.
						acji.mChar.addTimeOut( "honor", acji.mChar.agiAdjust( 60.0f ) );
						acji.transform.position = acjf;
						// Facing is flattened so the hero turns only around the vertical axis.
						acji.transform.LookAt( acjf + Math.vFlat( acjg ) );
						acji.PlayAnimation( "cast3", 0.2f );
						acji.animation.wrapMode = WrapMode.Once;
						acji.mChar.vMovement = acji.transform.forward;
						acji.mChar.moveSpeed = 0.0f;
						// A voice plays only if the "pvoice" setting is on (default 1) and the
						// hero is the player's own or on the player's team when the game type is
						// above 4. Random.Range with ints excludes the upper bound, so 0..1 gives
						// an even split between the two lines.
						if ( PlayerPrefs.GetInt( "pvoice", 1 ) != 0 ) if ( acji.mChar.isMine || Game.mGameType > 4 && Game.mTeam == acji.mChar.mOriginalLayer - 7 ) if ( Random.Range( 0, 1 + 1 ) == 0 )
								{
									if ( !acji.audioClip_22 ) acji.audioClip_22 = (AudioClip)Resources.Load( "GameAssets/Characters/Heroes/Whale/Voices/honor1", typeof( AudioClip ) );
									// Voices from other clients play at 0.75 volume and the
									// player's own at full volume.
									if ( acji.audioClip_22 ) acji.audio.PlayOneShot( acji.audioClip_22, !acji.mChar.isMine ? 0.75f : 1.0f );
									else Debug.LogError( "Cannot find honor1 voice" );
								}
								else
								{
									if ( !acji.audioClip_23 ) acji.audioClip_23 = (AudioClip)Resources.Load( "GameAssets/Characters/Heroes/Whale/Voices/honor2", typeof( AudioClip ) );
									if ( acji.audioClip_23 ) acji.audio.PlayOneShot( acji.audioClip_23, !acji.mChar.isMine ? 0.75f : 1.0f );
									else Debug.LogError( "Cannot find honor2 voice" );
								}
						// The screen warp is shown only on the local player's own hero.
						if ( acji.gameObject == Game.mPlayer )
						{
							aciu = (CameraEffect)Camera.main.gameObject.GetComponent( typeof( CameraEffect ) );
							aciu.AddScreenWarp( 0.1f, "ringMask", 2.0f, new Vector4( 0.4f, 0.1f, 0.0f, 0.2f ) );
						}
						// Only the owning client picks targets and sends the RPCs, so each hit and
						// status is applied once and not by every peer.
						if ( acji.mChar.isMine )
						{
							// Allies are found on the hero's own layer alone, so the buff only
							// reaches that side.
							aciv = 1 << acji.gameObject.layer;
							aciw = Damage.FindAreaTarget( acji.transform.position, 15.0f * acji.mChar.rangeMod, 3.0f * acji.mChar.rangeMod, aciv );
							aciz = UnityScript.Lang.UnityRuntimeServices.GetEnumerator( aciw );
							while ( aciz.MoveNext() )
							{
								object m = aciz.Current;
								if ( !( m is GameObject ) ) m = Boo.Lang.Runtime.RuntimeServices.Coerce( m, typeof( GameObject ) );
								acix = (GameObject)m;
								aciy = (CharacterControl)acix.GetComponent( typeof( CharacterControl ) );
								UnityScript.Lang.UnityRuntimeServices.Update( aciz, acix );
								// No null check on the component here, so every object on the
								// hero's layer inside the area must carry a CharacterControl.
								aciy.RPC_AddStatus( "honor", acjh, acji.mChar.chaAdjust( 12 ), 0, acji.mChar.ActorNr );
							}
							// 130816 is the layer mask for layers 8 through 16. Subtracting the
							// hero's own layer bit leaves only the other layers, so the damage
							// pass never hits the hero's own side.
							acja = 130816 - ( 1 << acji.gameObject.layer );
							acjb = Damage.FindAreaTarget( acji.transform.position, 18 + 6 * acjh, 6.0f, acja );
							acje = UnityScript.Lang.UnityRuntimeServices.GetEnumerator( acjb );
							while ( acje.MoveNext() )
							{
								object o = acje.Current;
								if ( !( o is GameObject ) ) o = Boo.Lang.Runtime.RuntimeServices.Coerce( o, typeof( GameObject ) );
								acjc = (GameObject)o;
								acjd = (CharacterControl)acjc.GetComponent( typeof( CharacterControl ) );
								UnityScript.Lang.UnityRuntimeServices.Update( acje, acjc );
								// Damage grows with skill level: at level 2 and cha 100 it is
								// floor((1 + 0.5) * 100) = 150, plus 500 more when skill 412 is
								// present. The null check on the component skips area hits that
								// have no CharacterControl.
								if ( acjd ) acjd.RPC_AddDamage( -1, 0, 0, Mathf.FloorToInt( ( acjh * 0.5f + 0.5f ) * acji.mChar.cha ) + ( !acji.mChar.hasSkill( 412 ) ? 0 : 500 ), Vector3.zero, acji.mChar.ActorNr );
							}
						}
						return Yield( 2, new WaitForSeconds( 0.3f ) );
				}
			}
		}
	}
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
			
			public override bool MoveNext()
			{
				switch ( _state )
				{
					case 1:
						return false;
					case 2:
						if ( self_.mChar.actionState != "attack" || self_.mChar.myCommand != "shieldRush" ) return false;
						// The dash speed scales with level, e.g. level 3 gives a speed of 18, and
						// case 4 sets it back to zero after the hit window.
						self_.mChar.moveSpeed = sLv * 6;
						if ( !self_.gameObject_11 ) self_.gameObject_11 = (GameObject)Resources.Load( "GameAssets/Characters/Heroes/Whale/Effects/shieldRush_ring", typeof( GameObject ) );
						if ( self_.gameObject_11 ) self_.mChar.createEffect( self_.gameObject_11, self_.collider.bounds.center, self_.transform.rotation );
						else Debug.Log( "Cannot find shieldRush_ring Effect" );
						return Yield( 3, new WaitForSeconds( 0.1f ) );
					case 3:
						if ( self_.mChar.actionState != "attack" || self_.mChar.myCommand != "shieldRush" ) return false;
						if ( self_.mChar.isMine )
						{
							mask = 130816 - ( 1 << self_.gameObject.layer );
							// The hit box follows the hero's current position and facing, taken
							// 0.1 s into the dash, not the cast position.
							targets = Damage.FindRecTarget( self_.transform.position, self_.transform.forward, 1.0f * self_.mChar.rangeMod, 1.0f * self_.mChar.rangeMod, 2.0f * self_.mChar.rangeMod, 3.0f * self_.mChar.rangeMod, mask );
							hitPoint = new Vector3();
							pushDir = new Vector3();
							targetIter = UnityScript.Lang.UnityRuntimeServices.GetEnumerator( targets );
							while ( targetIter.MoveNext() )
							{
								object t = targetIter.Current;
								if ( !( t is GameObject ) ) t = Boo.Lang.Runtime.RuntimeServices.Coerce( t, typeof( GameObject ) );
								target = (GameObject)t;
								// The push is flattened to the ground plane and normalized, then
								// doubled in the hit call, so knockback never lifts a target.
								pushDir = Math.vFlat( target.transform.position - self_.transform.position ).normalized;
								UnityScript.Lang.UnityRuntimeServices.Update( targetIter, target );
								// Damage is 0.5 * sLv * def plus the talent bonus. For example,
								// level 2 with def 40 gives 40 before the talent part. A nonzero
								// result means the hit landed.
								if ( self_.mChar.hit( 222 + sLv, target, (int)( 0.5f * sLv * self_.mChar.def + self_.mChar.talAdjust( 10 * sLv ) ), 10 * sLv, 0, 2.0f * pushDir ) != 0 )
								{
									hitPoint = Math.vFlat( target.collider.bounds.center ) + new Vector3( 0.0f, self_.transform.position.y + 1.0f, 0.0f );
									UnityScript.Lang.UnityRuntimeServices.Update( targetIter, target );
									// The hit effect runs locally and is also sent through
									// ActionEvent, so other clients show it too.
									self_.RPC_shieldRush_hit( hitPoint, pushDir, 0 );
									self_.ActionEvent( "RPC_shieldRush_hit", hitPoint, pushDir, 0 );
									// Each landed hit gives one sp, so hitting several targets in
									// one rush gives several points.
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
						if ( self_.mChar.actionState == "attack" && self_.mChar.myCommand == "shieldRush" )
						{
							self_.mChar.actionState = "standby";
							self_.mChar.actionTime = Time.time;
							self_.mChar.myCommand = "none";
							// Remote copies snap their network position and facing to where the
							// rush ended, so interpolation does not pull them back toward the
							// start point.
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
						self_.mChar.myCommand = "shieldRush";
						// The cooldown drops 15 per Knight of the Deep level before the agi
						// adjustment: from 45 down to 15 at level 2, and to 0 or below at level 3
						// or more.
						self_.mChar.addTimeOut( "shieldRush", self_.mChar.agiAdjust( 45 - 15 * self_.getKnightOfTheDeepLv() ) );
						// The cast snaps to the sent position and flattened direction, so every
						// client starts the move from the same place.
						self_.transform.position = mPos;
						self_.transform.LookAt( mPos + Math.vFlat( tDir ) );
						self_.PlayAnimation( "shieldRush", 0.2f );
						self_.animation.wrapMode = WrapMode.Once;
						self_.mChar.vMovement = self_.transform.forward;
						self_.mChar.moveSpeed = 0.0f;
						if ( PlayerPrefs.GetInt( "pvoice", 1 ) != 0 ) if ( self_.mChar.isMine || Game.mGameType > 4 && Game.mTeam == self_.mChar.mOriginalLayer - 7 ) if ( Random.Range( 0, 1 + 1 ) == 0 )
								{
									if ( !self_.audioClip_24 ) self_.audioClip_24 = (AudioClip)Resources.Load( "GameAssets/Characters/Heroes/Whale/Voices/shieldRush1", typeof( AudioClip ) );
									if ( self_.audioClip_24 ) self_.audio.PlayOneShot( self_.audioClip_24, !self_.mChar.isMine ? 0.75f : 1.0f );
									else Debug.LogError( "Cannot find shieldRush1 voice" );
								}
								else
								{
									if ( !self_.audioClip_25 ) self_.audioClip_25 = (AudioClip)Resources.Load( "GameAssets/Characters/Heroes/Whale/Voices/shieldRush2", typeof( AudioClip ) );
									if ( self_.audioClip_25 ) self_.audio.PlayOneShot( self_.audioClip_25, !self_.mChar.isMine ? 0.75f : 1.0f );
									else Debug.LogError( "Cannot find shieldRush2 voice" );
								}
						return Yield( 2, new WaitForSeconds( 0.2f ) );
				}
			}
		}
	}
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
			
			public override bool MoveNext()
			{
				switch ( _state )
				{
					case 1:
						return false;
					case 2:
						if ( self_.mChar.actionState != "attack" || self_.mChar.myCommand != "flyingShield" ) return false;
						if ( !self_.gameObject_13 ) self_.gameObject_13 = (GameObject)Resources.Load( "GameAssets/Characters/Heroes/Whale/Effects/flyingShield", typeof( GameObject ) );
						if ( self_.gameObject_13 )
						{
							// The effect is rotated by (270, 90, 0) against the hero's facing to
							// line the thrown shield up with the throw direction.
							effect = self_.mChar.createEffect( self_.gameObject_13, self_.transform.position, self_.transform.rotation * Quaternion.Euler( 270.0f, 90.0f, 0.0f ) );
							if ( effect )
							{
								shieldTransform = effect.transform.Find( "flyingShield" );
								if ( shieldTransform )
								{
									flyingShield = (Whale_flyingShield)shieldTransform.GetComponent( typeof( Whale_flyingShield ) );
									// The projectile gets the owner and skill level so it can
									// attribute its own hits.
									if ( flyingShield ) flyingShield.Init( self_.gameObject, sLv );
								}
							}
						}
						else Debug.Log( "Cannot find flyingShield Effect" );
						// The weapon meshes are hidden while the shield is in flight. They are
						// shown again after 1 s even if the action has been cancelled, since case
						// 3 does not check the state.
						weaponRenderers = self_.mChar.mWep1.GetComponentsInChildren( typeof( MeshRenderer ) );
						hideIndex = 0;
						hideList = weaponRenderers;
						hideCount = hideList.Length;
						// Every child of mWep1 found here must be a MeshRenderer, because the cast
						// does not check.
						for (; hideIndex < hideCount; hideIndex++) ( (MeshRenderer)hideList[hideIndex] ).enabled = false;
						return Yield( 3, new WaitForSeconds( 1.0f ) );
					case 3:
						showIndex = 0;
						showList = weaponRenderers;
						showCount = showList.Length;
						// This reuses the array captured when hiding, so renderers added in
						// between are left alone.
						for (; showIndex < showCount; showIndex++) ( (MeshRenderer)showList[showIndex] ).enabled = true;
						return Yield( 4, new WaitForSeconds( 0.2f ) );
					case 4:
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
						self_.mChar.addTimeOut( "flyingShield", self_.mChar.agiAdjust( 45 - 15 * self_.getKnightOfTheDeepLv() ) );
						self_.transform.position = mPos;
						self_.transform.LookAt( mPos + Math.vFlat( tDir ) );
						self_.PlayAnimation( "flyingShield", 0.2f );
						self_.animation.wrapMode = WrapMode.Once;
						self_.mChar.vMovement = self_.transform.forward;
						self_.mChar.moveSpeed = 0.0f;
						if ( PlayerPrefs.GetInt( "pvoice", 1 ) != 0 ) if ( self_.mChar.isMine || Game.mGameType > 4 && Game.mTeam == self_.mChar.mOriginalLayer - 7 ) if ( Random.Range( 0, 1 + 1 ) == 0 )
								{
									if ( !self_.audioClip_26 ) self_.audioClip_26 = (AudioClip)Resources.Load( "GameAssets/Characters/Heroes/Whale/Voices/flyingShield1", typeof( AudioClip ) );
									if ( self_.audioClip_26 ) self_.audio.PlayOneShot( self_.audioClip_26, !self_.mChar.isMine ? 0.75f : 1.0f );
									else Debug.LogError( "Cannot find flyingShield1 voice" );
								}
								else
								{
									if ( !self_.audioClip_27 ) self_.audioClip_27 = (AudioClip)Resources.Load( "GameAssets/Characters/Heroes/Whale/Voices/flyingShield2", typeof( AudioClip ) );
									if ( self_.audioClip_27 ) self_.audio.PlayOneShot( self_.audioClip_27, !self_.mChar.isMine ? 0.75f : 1.0f );
									else Debug.LogError( "Cannot find flyingShield2 voice" );
								}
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
			internal GameObject ackw;
			internal CharacterControl ackx;
			internal int acky;
			internal Vector3 ackz;
			internal int acla;
			internal UnityScript.Lang.Array aclb;
			internal GameObject aclc;
			internal int acld;
			internal System.Collections.IEnumerator acle;
			internal Vector3 aclf;
			internal Vector3 aclg;
			internal int aclh;
			internal int acli;
			internal Whale aclj;
			public SwallowEnumerator( Vector3 mPos, Vector3 tDir, int tID, int sLv, Whale self_ )
			{
				aclf = mPos;
				aclg = tDir;
				aclh = tID;
				acli = sLv;
				aclj = self_;
			}
		}
	}

	internal sealed partial class HonorRoutine
	{
		internal Vector3 aciq;
		internal Vector3 acir;
		internal int acis;
		internal Whale acit;

		public HonorRoutine( Vector3 mPos, Vector3 tDir, int sLv, Whale self_ )
		{
			aciq = mPos;
			acir = tDir;
			acis = sLv;
			acit = self_;
		}

		public override System.Collections.Generic.IEnumerator< WaitForSeconds > GetEnumerator()
		{
			return new HonorEnumerator( aciq, acir, acis, acit );
		}

		internal sealed partial class HonorEnumerator
		{
			internal CameraEffect aciu;
			internal int aciv;
			internal UnityScript.Lang.Array aciw;
			internal GameObject acix;
			internal CharacterControl aciy;
			internal System.Collections.IEnumerator aciz;
			internal int acja;
			internal UnityScript.Lang.Array acjb;
			internal GameObject acjc;
			internal CharacterControl acjd;
			internal System.Collections.IEnumerator acje;
			internal Vector3 acjf;
			internal Vector3 acjg;
			internal int acjh;
			internal Whale acji;

			public HonorEnumerator( Vector3 mPos, Vector3 tDir, int sLv, Whale self_ )
			{
				acjf = mPos;
				acjg = tDir;
				acjh = sLv;
				acji = self_;
			}
		}
	}
}
