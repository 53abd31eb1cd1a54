using UnityEngine; // Importa el espacio de nombres para usar funcionalidades de Unity.
using System.Collections; // Importa el espacio de nombres para usar colecciones.
using System.Collections.Generic; // Importa el espacio de nombres para usar colecciones genéricas.
using Boo.Lang; // Importa el espacio de nombres para usar funcionalidades del lenguaje Boo.
using UnityScript.Lang; // Importa el espacio de nombres para usar el tipo Array de UnityScript.

public partial class Chameleon : MonoBehaviour {
	
	/// <summary>
	/// This runs on every client. The effect, projectile and attack are built locally everywhere,
	/// while charge bookkeeping happens only on the owner.
	/// </summary>
	public virtual void RPC_clearArrow_fire(Vector3 firePos, Vector3 fireDir, int tID) { // Método para disparar una flecha de despeje.
		// The prefab is loaded once and cached in the field. Later calls reuse it unless it is
		// destroyed.
		if(!clearArrowPrefab) clearArrowPrefab = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Chameleon/Effects/clearArrow"); // Carga el efecto de la flecha.
		if(clearArrowPrefab){ // Verifica si el efecto fue cargado.
			statusClass mStatus; // Variable para almacenar el estado del personaje.
			int fatalStrikeLv = 0; // Nivel del estado de "fatalStrike".
			int farReachLv = getFarReachLv(); // Obtiene el nivel de alcance.
			GameObject nObject = (GameObject)Object.Instantiate(clearArrowPrefab, firePos, Quaternion.LookRotation(fireDir)); // Instancia la flecha en la posición y dirección especificadas.
			ProjectileControl mProjectile = (ProjectileControl)nObject.GetComponent(typeof(ProjectileControl)); // Obtiene el componente ProjectileControl de la flecha.
			mProjectile.Init(mChar.ActorNr); // Inicializa el proyectil con el ID del actor.
			// The arrow's lifetime grows by 0.1 for each far-reach level and is scaled by
			// rangeMod. For example, level 2 with rangeMod 1 gives (0.4 + 0.2) * 1 = 0.6.
			mProjectile.life = (0.4f + 0.1f * farReachLv) * mChar.rangeMod; // Configura la vida del proyectil.
			Chameleon_nAttack mAttack = (Chameleon_nAttack)nObject.GetComponent(typeof(Chameleon_nAttack)); // Obtiene el ataque del personaje.
			if(mAttack){ // Verifica si el ataque fue encontrado.
				mChar.getStatusLv("poisonArrow"); // Obtiene el nivel del estado de "poisonArrow".
				// fatalStrikeLv stays 0 when the prefab has no Chameleon_nAttack. In that case the
				// charge below is not consumed.
				fatalStrikeLv = mChar.getStatusLv("fatalStrike"); // Obtiene el nivel del estado de "fatalStrike".
				mAttack.Init(this.gameObject, fatalStrikeLv, 1); // Inicializa el ataque con los niveles obtenidos.
			}
			// Only the owner consumes a fatalStrike charge, so one shot costs one charge no matter
			// how many clients run the RPC.
			if(mChar.isMine && fatalStrikeLv > 0){ // Verifica si el personaje es el jugador y tiene fatalStrike.
				mStatus = mChar.getStatus("fatalStrike"); // Obtiene el estado del personaje.
				if(mStatus != null){ // Verifica si el estado no es nulo.
					mStatus.sValue = mStatus.sValue - 1; // Reduce el valor del estado.
					// The status is removed only when the value reaches exactly 0.
					if(mStatus.sValue == 0.0) mChar.removeStatus("fatalStrike"); // Elimina el estado si el valor llega a 0.
				}
			}
		} else Debug.LogError("Cannot find clearArrow Effect"); // Muestra un error si el efecto no fue cargado.
	}
	
	public virtual IEnumerator RPC_finalEntrapment_cast(Vector3 mPos, Vector3 tDir, int tID, int sLv) { // Método para lanzar un hechizo de captura final.
		return new FinalEntrapmentRoutine(tID, sLv, this).GetEnumerator();
#if CHAMELEON_REPEAT // repeat of RPC_finalEntrapment_cast; built from FinalEntrapmentRoutine in Chameleon.VenomAndTormentRoutines.cs
		int Point = mChar.getStatusLv("vanish"); // Obtiene el nivel del estado "vanish".
		// The caster's actor number stays in BindingList for one second, and is then removed on
		// every client that ran this cast.
		BindingList.Add(mChar.ActorNr); // Añade el ID del actor a la lista de ligaduras.
		// Only the owner shifts the vanish status, because a status change on other clients would
		// be duplicated.
		if(mChar.isMine) mChar.moveStatus("vanish", 0.25f); // Mueve el estado "vanish" si el personaje es el jugador.
		yield return new WaitForSeconds(1.0f); // Espera 1 segundo.
		BindingList.Remove(mChar.ActorNr); // Remueve el ID del actor de la lista de ligaduras.
#endif
	}
	
	public virtual void RPC_finalEntrapment_hit(Vector3 hitPos, Vector3 hitDir, int mDuration, int sLv) { // Método para gestionar el impacto del hechizo de captura final.
		// Destroying the previous effect first keeps at most one entrapment effect per hero alive
		// at a time.
		if(finalEntrapmentObject) Destroy(finalEntrapmentObject); // Elimina el efecto previo del hechizo.
		if(!finalEntrapmentPrefab) finalEntrapmentPrefab = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Chameleon/Effects/finalEntrapment"); // Carga el efecto del hechizo.
		if(finalEntrapmentPrefab){ // Verifica si el efecto fue cargado.
			finalEntrapmentObject = (GameObject)Instantiate(finalEntrapmentPrefab, hitPos, Quaternion.identity); // Instancia el efecto en la posición de impacto.
			EffectControl tEffect; // Variable para almacenar el control del efecto.
			if(finalEntrapmentObject){ // Verifica si el efecto fue instanciado.
				tEffect = (EffectControl)finalEntrapmentObject.GetComponent(typeof(EffectControl)); // Obtiene el componente EffectControl del efecto.
				// The duration received over the network becomes the effect's lifetime.
				if(tEffect) tEffect.life = mDuration; // Configura la duración del efecto.
			}
			Array tArray = Damage.FindAreaTarget(hitPos, 8.0f, 8.0f, 130816); // Busca objetivos en un área determinada.
			foreach(GameObject tObject in tArray){ // Itera a través de los objetivos encontrados.
				CharacterControl mChar = (CharacterControl)tObject.GetComponent(typeof(CharacterControl)); // Obtiene el control del personaje objetivo.
				// Only characters controlled on this client run their position event. This way
				// each player reacts once, on their own machine.
				if(mChar && mChar.isMine) mChar.PositionEvent(); // Llama al evento de posición si el personaje es del jugador.
			}
		} else Debug.LogError("Cannot find finalEntrapment_hit Effect"); // Muestra un error si el efecto no fue cargado.
	}
	
	/// <summary>
	/// Only the owner starts targeting. Other clients just end the coroutine.
	/// </summary>
	public virtual IEnumerator RPC_tormentRain(Vector3 mPos, Vector3 tDir, int tID, int sLv) { // Método para lanzar una lluvia de tormenta.
		return new TormentRainRoutine(mPos, tDir, this).GetEnumerator();
#if CHAMELEON_REPEAT // repeat of RPC_tormentRain; built from TormentRainRoutine in Chameleon.VenomAndTormentRoutines.cs
		if(mChar.isMine){ // Verifica si el personaje es el jugador.
			yield return StartCoroutine(CastSkillOnCursor(mPos, tDir, "tormentRain_fire")); // Lanza la habilidad "tormentRain_fire".
		}
		yield break; // Finaliza la coroutine.
#endif
	}
	
	public virtual IEnumerator RPC_tormentRain_fire(Vector3 hitPos, Vector3 hitDir, int hitID) { // Método para disparar la lluvia de tormenta.
		return new TormentRainFireRoutine(hitPos, hitDir, this).GetEnumerator();
#if CHAMELEON_REPEAT // repeat of RPC_tormentRain_fire; built from TormentRainFireRoutine in Chameleon.VenomAndTormentRoutines.cs
		if(!tormentRain_fire) tormentRain_fire = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Chameleon/Effects/tormentRain_fire"); // Carga el efecto de la lluvia.
		if(tormentRain_fire){ // Verifica si el efecto fue cargado.
			GameObject nObject = (GameObject)Instantiate(tormentRain_fire, hitPos, Quaternion.identity); // Instancia el efecto en la posición del impacto.
			TormentRain mTormentRain = (TormentRain)nObject.GetComponent(typeof(TormentRain)); // Obtiene el componente TormentRain.
			if(mTormentRain) mTormentRain.Init(this.gameObject); // Inicializa la lluvia de tormenta con el objeto que la lanzó.
		} else Debug.LogError("Cannot find tormentRain_fire Effect"); // Muestra un error si el efecto no fue cargado.
		yield break; // Finaliza la coroutine.
#endif
	}

	public virtual IEnumerator RPC_fatalStrike(Vector3 mPos, Vector3 tDir, int tID, int sLv) { // Método para lanzar un golpe fatal.
		return new FatalStrikeGenerator(mPos, tDir, sLv, this).GetEnumerator();
#if CHAMELEON_REPEAT // repeat of RPC_fatalStrike; built from FatalStrikeGenerator (Chameleon.VenomAndTormentRoutines.cs), fatalStrike in Chameleon.Strides.cs
		if(mChar.isMine){ // Verifica si el personaje es el jugador.
			yield return StartCoroutine(CastSkillPoison(tDir, "fatalStrike")); // Lanza la habilidad "fatalStrike".
		}
		yield break; // Finaliza la coroutine.
#endif
	}

	public virtual int getCriticalPlusLv() { // Método para obtener el nivel de críticos adicionales.
		// The highest owned skill from 314 down to 311 sets the level, whether or not the lower
		// ones are owned. For example, owning only 313 gives 3.
		return mChar.hasSkill(314) ? 4 : mChar.hasSkill(313) ? 3 : mChar.hasSkill(312) ? 2 : mChar.hasSkill(311) ? 1 : 0; // Devuelve el nivel de críticos adicionales según las habilidades del personaje.
	}
	
	public virtual void RPC_criticalPlus_hit(Vector3 hitPos, Vector3 hitDir, int hitID) { // Método para gestionar el impacto de críticos adicionales.
		if(!criticalPlusHitPrefab) criticalPlusHitPrefab = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Chameleon/Effects/criticalPlus_hit"); // Carga el efecto de críticos adicionales.
		if(criticalPlusHitPrefab) Object.Instantiate(criticalPlusHitPrefab, hitPos, transform.rotation); // Instancia el efecto en la posición del impacto.
		else Debug.LogError("Cannot find criticalPlus_hit Effect"); // Muestra un error si el efecto no fue cargado.
	}
	
	public virtual IEnumerator RPC_leftStride(Vector3 mPos, Vector3 tDir, int tID, int sLv) { // Método para avanzar lateralmente hacia la izquierda.
		return leftStride(mPos, tDir, tID, sLv);
#if CHAMELEON_REPEAT // repeat of RPC_leftStride; built from leftStride in Chameleon.Strides.cs
		if(mChar.isMine){ // Verifica si el personaje es el jugador.
			yield return StartCoroutine(Teleport(mPos, tDir, "strideLeft", "doubleStrideLeft", sLv)); // Lanza la habilidad "leftStride".
		}
		yield break; // Finaliza la coroutine.
#endif
	}
	
#if CHAMELEON_REPEAT // repeats of strideLeft and doubleStrideLeft; built from Chameleon.Strides.cs
	public override IEnumerator strideLeft(Vector3 tPos) { // Método para avanzar lateralmente a la izquierda.
		mChar.SendMessage("collision_In", "tpFloor_Left"); // Envía el mensaje de colisión interna.
		yield return StartCoroutine(mChar.collision_out(tPos)); // Lleva al personaje a una posición específica.
	}
	
	/// <summary>
	/// Sending collision_In twice before collision_out is what makes this stride the double
	/// version. The single stride sends it once.
	/// </summary>
	public override IEnumerator doubleStrideLeft(Vector3 tPos) { // Método para avanzar lateralmente a la izquierda dos veces.
		mChar.SendMessage("collision_In", "tpFloor_Left"); // Envía el mensaje de colisión interna.
		mChar.SendMessage("collision_In", "tpFloor_Left"); // Envía el mensaje de colisión interna.
		yield return StartCoroutine(mChar.collision_out(tPos)); // Lleva al personaje a una posición específica.
	}
#endif

	public virtual IEnumerator RPC_rightStride(Vector3 mPos, Vector3 tDir, int tID, int sLv) { // Método para avanzar lateralmente hacia la derecha.
		if(mChar.isMine){ // Verifica si el personaje es el jugador.
			yield return StartCoroutine(Teleport(mPos, tDir, "strideRight", "doubleStrideRight", sLv)); // Lanza la habilidad "rightStride".
		}
		yield break; // Finaliza la coroutine.
	}
	
	public virtual IEnumerator strideRight(Vector3 tPos) { // Método para avanzar lateralmente a la derecha.
		mChar.SendMessage("collision_In", "tpFloor_Right"); // Envía el mensaje de colisión interna.
		yield return StartCoroutine(mChar.collision_out(tPos)); // Lleva al personaje a una posición específica.
	}
	
	public virtual IEnumerator doubleStrideRight(Vector3 tPos) { // Método para avanzar lateralmente a la derecha dos veces.
		mChar.SendMessage("collision_In", "tpFloor_Right"); // Envía el mensaje de colisión interna.
		mChar.SendMessage("collision_In", "tpFloor_Right"); // Envía el mensaje de colisión interna.
		yield return StartCoroutine(mChar.collision_out(tPos)); // Lleva al personaje a una posición específica.
	}

	public virtual IEnumerator RPC_campFire_cast(Vector3 mPos, Vector3 tDir, int tID, int sLv) { // Método para lanzar una hoguera.
		// The cast position is converted into a grid cell on an 8x8 layout. For example, mPos.x =
		// 97.56 and mPos.z = 0 give X = floor(0.5 * 30.5 / 2) = floor(7.625) = 7, and Y = 7 as
		// well.
		Point desPoint = new Point { X = Mathf.FloorToInt(0.5f * (mPos.x - 97.56f + 30.5f) / 2.0f), Y = Mathf.FloorToInt(0.5f * (mPos.z + 30.5f) / 2.0f) }; // Calcula la posición deseada para la hoguera.
		// X holds the skill level and Y holds the row-major cell index Y*8 + X. For the cell (7,
		// 7) above, that index is 63.
		Point campFireGrid = new Point { X = sLv, Y = (desPoint.Y * 8) + desPoint.X }; // Calcula la posición de la hoguera en la cuadrícula.
		// Only indices 1 through 63 go on. Cell index 0, and any position that maps to a negative
		// or overflowing index, ends the coroutine without casting.
		if(campFireGrid.Y > 0 && campFireGrid.Y < 64){ // Verifica si la posición está dentro de la cuadrícula.
			// This index is the transpose of the one checked above, X*8 + Y. It is the value that
			// is sent to other clients and stored in MultiCamp.
			int Y = (desPoint.X * 8) + desPoint.Y; // Calcula el valor de Y.
			// The entry key packs level and cell into one number, level*100 + index. For example,
			// level 2 at index 63 gives 263, so the index must stay below 100 for keys not to
			// collide.
			MultiCamp.Add(campFireGrid.X * 100 + Y); // Añade la hoguera a la lista de hogueras.
			if(mChar.isMine){ // Verifica si el personaje es el jugador.
				// Only the owning client broadcasts the create call, so every client spawns
				// exactly one fire per cast. The call passes the transposed index in the tDir
				// slot, and it arrives as tID.
				mChar.RPC_mCast("campFire_create", RPCMode.All, mPos, Y, sLv); // Llama al método RPC para crear la hoguera.
				mChar.myState = eMyState.Idle; // Cambia el estado del personaje a inactivo.
				mChar.moveState = eMoveState.Idle; // Cambia el estado de movimiento del personaje a inactivo.
				mChar.mySkill.Action("universal"); // Realiza una acción universal.
			}
			// The key stays in MultiCamp for one second after the cast, on every client that ran
			// this coroutine.
			yield return new WaitForSeconds(1.0f); // Espera 1 segundo.
			// A level-1 entry is not removed. Its slot is overwritten with -1, so list positions
			// and the list length stay the same. All other levels drop their key.
			if(campFireGrid.X == 1) MultiCamp.Set(MultiCamp.IndexOf(campFireGrid.X * 100 + Y), -1); // Cambia el estado de la hoguera a inactiva.
			else MultiCamp.Remove(campFireGrid.X * 100 + Y); // Remueve la hoguera de la lista.
		} else yield break; // Finaliza la coroutine si la posición no es válida.
	}
	
	public virtual void RPC_campFire_create(Vector3 mPos, Vector3 tDir, int tID, int sLv) { // Método para gestionar la creación de una hoguera.
		if(!campFirePrefab || campFirePrefab.name != "campFire" + sLv) campFirePrefab = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Chameleon/Effects/campFire" + sLv); // Carga el efecto de la hoguera.
		if(campFirePrefab){ // Verifica si el efecto fue cargado.
			// A fixed Euler rotation is applied, ignoring the cast direction.
			GameObject nObject = (GameObject)Instantiate(campFirePrefab, mPos, Quaternion.Euler(270, 90, 0)); // Instancia el efecto de la hoguera.
			Chameleon_campFire mCampFire = (Chameleon_campFire)nObject.GetComponent(typeof(Chameleon_campFire)); // Obtiene el componente Chameleon_campFire.
			// tID here carries the cell index sent by the campFire cast.
			if(mCampFire) mCampFire.Init(this.gameObject, tID); // Inicializa la hoguera con el objeto que la creó.
			// The spawned object is renamed so that code can find it by the fixed name "campFire",
			// whatever the prefab is called.
			nObject.name = "campFire"; // Renombra el objeto de la hoguera.
		} else Debug.LogError("Cannot find campFire1 Effect"); // Muestra un error si el efecto no fue cargado.
	}

	public virtual IEnumerator RPC_bloodBurn(Vector3 mPos, Vector3 tDir, int tID, int sLv) { // Método para lanzar un ataque de sangre ardiente.
		if(mChar.isMine){ // Verifica si el personaje es el jugador.
			// The cast string carries the skill level after "multiCast|16|", so the level travels
			// with the cast.
			yield return StartCoroutine(CastSkillOnCursor(mPos, tDir, "bloodBurn", 3.0f, "multiCast|16|" + sLv, "")); // Lanza la habilidad "bloodBurn".
		}
		yield break; // Finaliza la coroutine.
	}
	
	public virtual IEnumerator RPC_slayer(Vector3 mPos, Vector3 tDir, int tID, int sLv) { // Método para lanzar un ataque de cazador.
		return Start_slayer(mPos, tDir, tID, sLv);
#if CHAMELEON_REPEAT // repeat of RPC_slayer; built from Start_slayer in Chameleon.Slayer.cs
		if(mChar.isMine){ // Verifica si el personaje es el jugador.
			yield return StartCoroutine(CastSkillOnCursor(mPos, tDir, "slayer_fire")); // Lanza la habilidad "slayer_fire".
		}
		yield break; // Finaliza la coroutine.
#endif
	}
	
	public virtual IEnumerator RPC_slayer_fire(Vector3 mPos, Vector3 tDir, int tID, int sLv) { // Método para disparar un ataque de cazador.
		return Instantiate_Slayer_Spread(mPos, tDir, tID, sLv);
#if CHAMELEON_REPEAT // repeat of RPC_slayer_fire; built from Instantiate_Slayer_Spread in Chameleon.Slayer.cs
		if(!Slayer) Slayer = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Chameleon/Effects/Slayer"); // Carga el efecto de cazador.
		if(Slayer){ // Verifica si el efecto fue cargado.
			GameObject nObject = (GameObject)Instantiate(Slayer, mPos, Quaternion.identity); // Instancia el efecto de cazador en la posición del personaje.
			Chameleon_slayer slayer = (Chameleon_slayer)nObject.GetComponent(typeof(Chameleon_slayer)); // Obtiene el componente Chameleon_slayer.
			if(slayer) slayer.Init(gameObject); // Inicializa el ataque de cazador con el objeto que lo lanzó.
		} else Debug.LogError("Cannot find Slayer Effect"); // Muestra un error si el efecto no fue cargado.
		yield break; // Finaliza la coroutine.
#endif
	}
	
	public virtual int getImprovedSlayerLv() { // Método para obtener el nivel de mejora de cazador.
		// Each level requires all the lower skills in the chain. For example, owning 351 and 353
		// but not 352 gives 1.
		return mChar.hasSkill(351) ? (mChar.hasSkill(352) ? (mChar.hasSkill(353) ? (mChar.hasSkill(354) ? 4 : 3) : 2) : 1) : 0; // Devuelve el nivel de mejora de cazador según las habilidades del personaje.
	}
	
	public virtual IEnumerator RPC_allSlayer(Vector3 mPos, Vector3 tDir, int tID, int sLv) { // Método para lanzar un ataque de cazador total.
		return Start_allSlayer(mPos, tDir, sLv);
#if CHAMELEON_REPEAT // repeat of RPC_allSlayer; built from Start_allSlayer in Chameleon.Slayer.cs
		if(mChar.isMine){ // Verifica si el personaje es el jugador.
			yield return StartCoroutine(CastSkillOnCursor(mPos, tDir, "allSlayer_fire", 3.0f, "", "multiCast|17|" + sLv)); // Lanza la habilidad "allSlayer_fire".
		}
		yield break; // Finaliza la coroutine.
#endif
	}
	
	public virtual IEnumerator RPC_allSlayer_fire(Vector3 mPos, Vector3 tDir, int tID, int sLv) { // Método para disparar un ataque de cazador total.
		return new AllSlayerFireGenerator(mPos, tDir, sLv, this).GetEnumerator();
#if CHAMELEON_REPEAT // repeat of RPC_allSlayer_fire; built from AllSlayerFireGenerator in Chameleon.AllSlayerRoutines.cs
		// Only levels 1 to 4 spawn anything. Any other sLv passes through without an effect or an
		// error.
		if(sLv == 1){ // Verifica el nivel del ataque.
			if(!nShortSpear) nShortSpear = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Chameleon/Effects/nShortSpear"); // Carga el efecto de lanza corta.
			if(nShortSpear) Object.Instantiate(nShortSpear, mPos, Quaternion.LookRotation(tDir)); // Instancia el efecto en la posición y dirección especificadas.
			else Debug.LogError("Cannot find nShortSpear Effect"); // Muestra un error si el efecto no fue cargado.
		} else if(sLv == 2){ // Verifica el nivel del ataque.
			if(!nShortSpear33) nShortSpear33 = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Chameleon/Effects/nShortSpear33"); // Carga el efecto de lanza corta mejorada.
			if(nShortSpear33) Object.Instantiate(nShortSpear33, mPos, Quaternion.LookRotation(tDir)); // Instancia el efecto en la posición y dirección especificadas.
			else Debug.LogError("Cannot find nShortSpear33 Effect"); // Muestra un error si el efecto no fue cargado.
		} else if(sLv == 3){ // Verifica el nivel del ataque.
			if(!nShortSpear159) nShortSpear159 = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Chameleon/Effects/nShortSpear159"); // Carga el efecto de lanza corta avanzada.
			if(nShortSpear159) Object.Instantiate(nShortSpear159, mPos, Quaternion.LookRotation(tDir)); // Instancia el efecto en la posición y dirección especificadas.
			else Debug.LogError("Cannot find nShortSpear159 Effect"); // Muestra un error si el efecto no fue cargado.
		} else if(sLv == 4){ // Verifica el nivel del ataque.
			if(!nShortSpear267) nShortSpear267 = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Chameleon/Effects/nShortSpear267"); // Carga el efecto de lanza corta suprema.
			if(nShortSpear267) Object.Instantiate(nShortSpear267, mPos, Quaternion.LookRotation(tDir)); // Instancia el efecto en la posición y dirección especificadas.
			else Debug.LogError("Cannot find nShortSpear267 Effect"); // Muestra un error si el efecto no fue cargado.
		}
		yield break; // Finaliza la coroutine.
#endif
	}

	public virtual void RPC_allSlayer_mark(Vector3 hitPos, Vector3 hitDir, int hitID, int sLv) { // Método para marcar un objetivo en un ataque de cazador total.
		// hitID is looked up in PhotonClient.ActorNrList, and the result is cast directly to
		// GameObject.
		GameObject target = (GameObject)PhotonClient.ActorNrList[hitID]; // Obtiene el objetivo a partir de su ID.
		if(target){ // Verifica si el objetivo existe.
			CharacterControl tChar = (CharacterControl)target.GetComponent(typeof(CharacterControl)); // Obtiene el control del personaje objetivo.
			if(tChar){ // Verifica si el personaje fue encontrado.
				// Each level uses its own cached prefab field, so loading one level's mark does
				// not affect the others.
				if(sLv == 1){ // Verifica el nivel del ataque.
					if(!bugSlayerEyePrefab) bugSlayerEyePrefab = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Chameleon/Effects/bugSlayer_eye"); // Carga el efecto del ojo de cazador de insectos.
					if(bugSlayerEyePrefab) tChar.createEffect(bugSlayerEyePrefab, target.collider.bounds.center, Quaternion.identity); // Crea el efecto sobre el objetivo.
					else Debug.LogError("Cannot find bugSlayer_eye Effect"); // Muestra un error si el efecto no fue cargado.
				} else if(sLv == 2){ // Verifica el nivel del ataque.
					if(!auxObject) auxObject = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Chameleon/Effects/tailSlayer_eye"); // Carga el efecto del ojo de cazador de colas.
					if(auxObject) tChar.createEffect(auxObject, target.collider.bounds.center, Quaternion.identity); // Crea el efecto sobre el objetivo.
					else Debug.LogError("Cannot find tailSlayer_eye Effect"); // Muestra un error si el efecto no fue cargado.
				} else if(sLv == 3){ // Verifica el nivel del ataque.
					if(!elementalSlayerEyePrefab) elementalSlayerEyePrefab = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Chameleon/Effects/elementalSlayer_eye"); // Carga el efecto del ojo de cazador elemental.
					if(elementalSlayerEyePrefab) tChar.createEffect(elementalSlayerEyePrefab, target.collider.bounds.center, Quaternion.identity); // Crea el efecto sobre el objetivo.
					else Debug.LogError("Cannot find elementalSlayer_eye Effect"); // Muestra un error si el efecto no fue cargado.
				} else if(sLv == 4){ // Verifica el nivel del ataque.
					if(!machineSlayerEyePrefab) machineSlayerEyePrefab = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Chameleon/Effects/machineSlayer_eye"); // Carga el efecto del ojo de cazador de máquinas.
					if(machineSlayerEyePrefab) tChar.createEffect(machineSlayerEyePrefab, target.collider.bounds.center, Quaternion.identity); // Crea el efecto sobre el objetivo.
					else Debug.LogError("Cannot find machineSlayer_eye Effect"); // Muestra un error si el efecto no fue cargado.
				}
			}
		}
	}
	
	public virtual void RPC_allSlayer_hit(Vector3 hitPos, Vector3 hitDir, int hitID, int sLv) { // Método para gestionar el impacto de un ataque de cazador total.
		if(sLv == 1){ // Verifica el nivel del ataque.
			if(!allBugSlayerHitPrefab) allBugSlayerHitPrefab = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Chameleon/Effects/allBugSlayer_hit"); // Carga el efecto de impacto de cazador de insectos total.
			if(allBugSlayerHitPrefab) Object.Instantiate(allBugSlayerHitPrefab, hitPos, Quaternion.identity); // Instancia el efecto en la posición de impacto.
			else Debug.LogError("Cannot find allBugSlayer_hit Effect"); // Muestra un error si el efecto no fue cargado.
		} else if(sLv == 2){ // Verifica el nivel del ataque.
			if(!allTailSlayerHitPrefab) allTailSlayerHitPrefab = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Chameleon/Effects/allTailSlayer_hit"); // Carga el efecto de impacto de cazador de colas total.
			if(allTailSlayerHitPrefab) Object.Instantiate(allTailSlayerHitPrefab, hitPos, Quaternion.identity); // Instancia el efecto en la posición de impacto.
			else Debug.LogError("Cannot find allTailSlayer_hit Effect"); // Muestra un error si el efecto no fue cargado.
		} else if(sLv == 3){ // Verifica el nivel del ataque.
			if(!allElementalSlayerHitPrefab) allElementalSlayerHitPrefab = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Chameleon/Effects/allElementalSlayer_hit"); // Carga el efecto de impacto de cazador elemental total.
			if(allElementalSlayerHitPrefab) Object.Instantiate(allElementalSlayerHitPrefab, hitPos, Quaternion.identity); // Instancia el efecto en la posición de impacto.
			else Debug.LogError("Cannot find allElementalSlayer_hit Effect"); // Muestra un error si el efecto no fue cargado.
		} else if(sLv == 4){ // Verifica el nivel del ataque.
			if(!allMachineSlayerHitPrefab) allMachineSlayerHitPrefab = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Chameleon/Effects/allMachineSlayer_hit"); // Carga el efecto de impacto de cazador de máquinas total.
			if(allMachineSlayerHitPrefab) Object.Instantiate(allMachineSlayerHitPrefab, hitPos, Quaternion.identity); // Instancia el efecto en la posición de impacto.
			else Debug.LogError("Cannot find allMachineSlayer_hit Effect"); // Muestra un error si el efecto no fue cargado.
		}
	}
	
	public virtual IEnumerator RPC_allSlain(Vector3 mPos, Vector3 tDir, int tID, int sLv) { // Método para lanzar una ataque de cazador total final.
		return new AllSlainGenerator(mPos, tDir, sLv, this).GetEnumerator();
#if CHAMELEON_REPEAT // repeat of RPC_allSlain; built from AllSlainGenerator in Chameleon.AllSlayerRoutines.cs
		if(mChar.isMine){ // Verifica si el personaje es el jugador.
			yield return StartCoroutine(CastSkillOnCursor(mPos, tDir, "allSlain_fire", 3.0f, "", "multiCast|18|" + sLv)); // Lanza la habilidad "allSlain_fire".
		}
		yield break; // Finaliza la coroutine.
#endif
	}
	
	public virtual void RPC_allSlain_hit(Vector3 hitPos, Vector3 hitDir, int hitID) { // Método para gestionar el impacto de un ataque de cazador total final.
		if(!allSlainHitPrefab) allSlainHitPrefab = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Chameleon/Effects/allSlain_hit"); // Carga el efecto de impacto.
		if(allSlainHitPrefab) Object.Instantiate(allSlainHitPrefab, hitPos, Quaternion.identity); // Instancia el efecto en la posición de impacto.
		else Debug.LogError("Cannot find allSlain_hit Effect"); // Muestra un error si el efecto no fue cargado.
	}
	
	public virtual void addAllSlainList(GameObject nObject) { // Método para agregar un objeto a la lista de allSlain.
		if(nObject){ // Verifica si el objeto existe.
			// The first object starts the list without the structure and duplicate checks. Only
			// later additions are filtered.
			if(allSlainList == null) allSlainList = new Array() {nObject}; // Inicializa la lista si es nula.
			else {
				CharacterControl mChar = (CharacterControl)nObject.GetComponent(typeof(CharacterControl)); // Obtiene el control del personaje.
				// Structures and objects without a CharacterControl are never added after the
				// first entry.
				if(mChar && mChar.Race != eRace.Structure){ // Verifica si el personaje no es una estructura.
					foreach(GameObject tempObject in allSlainList){ // Itera a través de la lista de objetos.
						// Duplicates are rejected by reference, so each object appears at most
						// once among the later additions.
						if(tempObject == nObject){ // Verifica si el objeto ya está en la lista.
							return; // Sale del método si el objeto ya está en la lista.
						}
					}
					allSlainList.Add(nObject); // Añade el objeto a la lista.
				}
			}
		}
	}

	public virtual IEnumerator RPC_skinShift(Vector3 mPos, Vector3 tDir, int tID) { // Método para cambiar de piel.
		return new SkinShiftGenerator(mPos, tDir, this).GetEnumerator();
#if CHAMELEON_REPEAT // repeat of RPC_skinShift; built from SkinShiftGenerator in Chameleon.AllSlayerRoutines.cs and Chameleon.DecayTentMarkRoutines.cs
		if(mChar.isMine){ // Verifica si el personaje es el jugador.
			yield return StartCoroutine(CastSkillOnCursor(mPos, tDir, "skinShift_change", 3.0f, "multiCast|19|0", "equipCast|YYMALDNDQN")); // Lanza la habilidad "skinShift_change".
		}
		yield break; // Finaliza la coroutine.
#endif
	}

	public virtual IEnumerator RPC_rustyDecay(Vector3 mPos, Vector3 tDir, int tID) { // Método para aplicar una disminución oxidada.
		return new RustyDecayGenerator(mPos, tDir, tID, this).GetEnumerator();
#if CHAMELEON_REPEAT // repeat of RPC_rustyDecay; built from RustyDecayGenerator in Chameleon.DecayTentMarkRoutines.cs
		if(mChar.isMine){ // Verifica si el personaje es el jugador.
			yield return StartCoroutine(CastSkillOnCursor(mPos, tDir, "rustyDecay_hit")); // Lanza la habilidad "rustyDecay_hit".
		}
		yield break; // Finaliza la coroutine.
#endif
	}
	
	public virtual IEnumerator RPC_tent_cast(Vector3 mPos, Vector3 tDir, int tID) { // Método para lanzar una tienda médica.
		return new TentGenerator(this).GetEnumerator();
#if CHAMELEON_REPEAT // repeat of RPC_tent_cast; built from TentGenerator in Chameleon.DecayTentMarkRoutines.cs
		// The supply depot is created on every client, with no owner check.
		yield return StartCoroutine(CreateSupplyDepot("mBranch")); // Crea un depósito de suministros.
#endif
	}
	
	public virtual IEnumerator RPC_markOfSlayer_cast(Vector3 mPos, Vector3 tDir, int tID) { // Método para lanzar una marca de cazador.
		return new MarkOfSlayerGenerator(tID, this).GetEnumerator();
#if CHAMELEON_REPEAT // repeat of RPC_markOfSlayer_cast; built from MarkOfSlayerGenerator in Chameleon.DecayTentMarkRoutines.cs
		if(mChar.isMine){ // Verifica si el personaje es el jugador.
			yield return StartCoroutine(SummonWaitTime("wolf")); // Espera a que se invoque a un lobo.
		}
		yield break; // Finaliza la coroutine.
#endif
	}
	
	public virtual IEnumerator RPC_zeroShot(Vector3 mPos, Vector3 tDir, int tID) { // Método para lanzar un zero shot.
		return new ZeroShotGenerator(mPos, tDir, this).GetEnumerator();
#if CHAMELEON_REPEAT // repeat of RPC_zeroShot; built from ZeroShotGenerator (Chameleon.DecayTentMarkRoutines.cs), zeroShot in Chameleon.SupportSkills.cs
		if(mChar.isMine){ // Verifica si el personaje es el jugador.
			// The 0.1 argument is passed to CastSkillPoison along with the ready step's name.
			yield return StartCoroutine(CastSkillPoison(tDir, "zeroShot_ready", 0.1f)); // Lanza la habilidad "zeroShot_ready".
		}
		yield break; // Finaliza la coroutine.
#endif
	}
	
	public virtual IEnumerator RPC_thunderDragon(Vector3 mPos, Vector3 tDir, int tID) { // Método para preparar un ataque de dragón del trueno.
		return thunderDragon(mPos, tDir);
#if CHAMELEON_REPEAT // repeat of RPC_thunderDragon; built from thunderDragon in Chameleon.SupportSkills.cs
		if(mChar.isMine){ // Verifica si el personaje es el jugador.
			yield return StartCoroutine(CastSkillPoison(tDir, "thunderDragon_ready", 0.1f)); // Lanza la habilidad "thunderDragon_ready".
		}
		yield break; // Finaliza la coroutine.
#endif
	}

	void onSupport() { // Método para ejecutar efectos de soporte.
		// A missing "pvoice" preference counts as 1, so voice lines are on by default.
		if(PlayerPrefs.GetInt("pvoice", 1) != 0){ // Verifica si el jugador tiene habilitada la voz.
			// The support voice plays only in game types above 4, and only when the local team
			// matches this hero's original layer minus 7. Unlike the stunning ground and sea aegis
			// voices, it does not also play just because this hero is the owner.
			if(!(Game.mGameType > 4 && Game.mTeam == mChar.mOriginalLayer - 7)){ // Sale si el juego no es por equipos o el equipo no es el del jugador.
				return; // Sale del método.
			}
			if(!supportVoice) supportVoice = (AudioClip)Resources.Load("GameAssets/Characters/Heroes/Chameleon/Voices/support", typeof(AudioClip)); // Carga el sonido de apoyo.
			// The owner hears the line at full volume, and everyone else hears it at 0.75.
			if(supportVoice) audio.PlayOneShot(supportVoice, mChar.isMine ? 1.0f : 0.75f); // Reproduce el sonido de apoyo.
			else Debug.LogError("Cannot find support voice"); // Muestra un error si el sonido no fue cargado.
		}
	}

	public virtual IEnumerator RPC_obsidianFang(Vector3 mPos, Vector3 tDir, int tID) { // Método para lanzar un colmillo de obsidiana.
		return obsidianFang();
#if CHAMELEON_REPEAT // repeat of RPC_obsidianFang; built from obsidianFang in Chameleon.SupportSkills.cs
		if(mChar.isMine){ // Verifica si el personaje es el jugador.
			yield return StartCoroutine(CastSkillOnCursor(mPos, tDir, "obsidianFang_hit", 3.0f, "", "equipCast|FGOEJBNDKC")); // Lanza la habilidad "obsidianFang_hit".
		}
		yield break; // Finaliza la coroutine.
#endif
	}
	
	public virtual void RPC_obsidianFang_hit(Vector3 hitPos, Vector3 hitDir, int tID) { // Método para gestionar el impacto del colmillo de obsidiana.
		// This effect is loaded from another hero's folder. The same is true for the stunning
		// ground, psalm of energy, sea aegis and replenishment assets below.
		if(!obsidianFangHitPrefab) obsidianFangHitPrefab = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Wolf/Effects/obsidianFang_hit", typeof(GameObject)); // Carga el efecto de impacto.
		if(obsidianFangHitPrefab) Object.Instantiate(obsidianFangHitPrefab, hitPos, Quaternion.LookRotation(hitDir)); // Instancia el efecto en la posición de impacto.
		else Debug.LogError("Cannot find obsidianFang_hit Effect"); // Muestra un error si el efecto no fue cargado.
	}
	
	public virtual void RPC_stunningGround(Vector3 mPos, Vector3 tDir, int tID) { // Método para gestionar el efecto de stunning ground.
		// The timeout is added on every client before any owner check, so the lockout is recorded
		// everywhere the RPC arrives.
		mChar.addTimeOut("stunningGround", 600.0f); // Añade el efecto de tiempo fuera.
		if(!stunningGroundRingPrefab) stunningGroundRingPrefab = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Bison/Effects/stunningGround_ring", typeof(GameObject)); // Carga el efecto del anillo de stunning ground.
		if(stunningGroundRingPrefab) mChar.createEffect(stunningGroundRingPrefab, myTransform.position, Quaternion.identity); // Crea el efecto del anillo.
		else Debug.LogError("Cannot find stunningGround_ring Effect"); // Muestra un error si el efecto no fue cargado.
		// A squared distance under 400 means the camera is within 20 units. Using sqrMagnitude
		// avoids a square root.
		if((Camera.main.transform.position - myTransform.position).sqrMagnitude < 400.0f) Camera.main.SendMessage("AddCamereShake", 0.3f); // Hace vibrar la cámara si el jugador está cerca.
		if(PlayerPrefs.GetInt("pvoice", 1) != 0){ // Verifica si el jugador tiene habilitada la voz.
			if(mChar.isMine || Game.mGameType > 4 && Game.mTeam == mChar.mOriginalLayer - 7){ // Verifica si el personaje es el jugador o es del mismo equipo.
				// Random.Range with ints excludes the upper bound, so this returns 0 or 1 with
				// equal chance.
				int stunningGround_sound = Random.Range(0, 2); // Genera un número aleatorio para elegir un sonido.
				if(stunningGround_sound == 0){ // Verifica si el sonido es el primero.
					if(!stunningGround1Voice) stunningGround1Voice = (AudioClip)Resources.Load("GameAssets/Characters/Heroes/Bison/Voices/stunningGround1", typeof(AudioClip)); // Carga el primer sonido.
					if(stunningGround1Voice) audio.PlayOneShot(stunningGround1Voice, mChar.isMine ? 1.0f : 0.75f); // Reproduce el sonido.
					else Debug.LogError("Cannot find stunningGround1 voice"); // Muestra un error si el sonido no fue cargado.
				} else { // Verifica el segundo sonido.
					if(!stunningGround2Voice) stunningGround2Voice = (AudioClip)Resources.Load("GameAssets/Characters/Heroes/Bison/Voices/stunningGround2", typeof(AudioClip)); // Carga el segundo sonido.
					if(stunningGround2Voice) audio.PlayOneShot(stunningGround2Voice, mChar.isMine ? 1.0f : 0.75f); // Reproduce el sonido.
					else Debug.LogError("Cannot find stunningGround2 voice"); // Muestra un error si el sonido no fue cargado.
				}
			}
		}
		if(mChar.isMine){ // Verifica si el personaje es el jugador.
			// The strength comes from the level of the Bison type, held within 0 to 60. If that is
			// above this hero's level, the two are averaged and rounded down. For example, type
			// level 50 with hero level 30 gives floor(0.5 * 80) = 40.
			int stunDamage = Mathf.Clamp(CharacterData.getTypeLv("Bison"), 0, 60); // Obtiene el daño del estado.
			if(stunDamage > mChar.Lv){ // Verifica si el daño es mayor que el nivel del personaje.
				stunDamage = Mathf.FloorToInt(0.5f * (stunDamage + mChar.Lv)); // Calcula el daño final.
			}
			// A strength of 0 skips the skill entirely and logs an error, which happens when the
			// type level is 0.
			if(stunDamage > 0){ // Verifica si el daño es positivo.
				// This takes the shared layer mask and clears this hero's own layer bit, so the
				// area search below only returns characters on other layers.
				int cLayer = 130816 - (1 << this.gameObject.layer); // Calcula la máscara de capas enemigas.
				Array tArray = Damage.FindAreaTarget(myTransform.position, 6.0f, 4.0f, cLayer); // Busca objetivos en un área determinada.
				foreach(GameObject target in tArray){ // Itera a través de los objetivos encontrados.
					// Damage is applied only by the owning client, so each target is hit once
					// across the network.
					mChar.hit(172, target, stunDamage, stunDamage, 0, Vector3.up); // Aplica daño a cada objetivo.
				}
			} else Debug.LogError("Support Skill Error"); // Muestra un error si el daño es incorrecto.
		}
	}
	
	public virtual void RPC_psalmOfEnergy(Vector3 mPos, Vector3 tDir, int tID) { // Método para gestionar el efecto de psalm of energy.
		// The timeout and the voice line run on every client, but healing only runs on the owner.
		mChar.addTimeOut("psalmOfEnergy", 600.0f); // Añade un timeout al efecto.
		onSupport(); // Llama al método onSupport.
		if(!psalmOfEnergyRingPrefab) psalmOfEnergyRingPrefab = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Panda/Effects/psalmOfEnergy_ring", typeof(GameObject)); // Carga el efecto del anillo de psalm of energy.
		if(psalmOfEnergyRingPrefab) mChar.createEffect(psalmOfEnergyRingPrefab, myTransform.position, Quaternion.identity); // Crea el efecto del anillo.
		else Debug.LogError("Cannot find psalmOfEnergy_ring Effect"); // Muestra un error si el efecto no fue cargado.
		if(mChar.isMine){ // Verifica si el personaje es el jugador.
			// The heal uses the same clamp-and-average rule as the other support skills. For
			// example, a Panda type level of 41 at hero level 60 stays at 41.
			int Healing = Mathf.Clamp(CharacterData.getTypeLv("Panda"), 0, 60); // Obtiene el nivel de curación.
			if(Healing > mChar.Lv){ // Verifica si la curación es mayor que el nivel del personaje.
				Healing = Mathf.FloorToInt(0.5f * (Healing + mChar.Lv)); // Calcula la curación final.
			}
			if(Healing > 0){ // Verifica si la curación es positiva.
				// The caster receives the full amount, passed in the fourth heal argument.
				mChar.RPC_AddHeal(173, 0, 0, Healing, 0, 0, mChar.ActorNr); // Añade curación al personaje.
				// The mask holds only the caster's own layer, so only characters on that layer can
				// be healed.
				int cLayer = 1 << this.gameObject.layer; // Calcula la capa del personaje.
				Array tArray = Damage.FindAreaTarget(myTransform.position, 12.0f, 4.0f, cLayer); // Busca objetivos en un área determinada.
				int count = 0; // Inicializa un contador.
				// The caster is skipped in this loop, since it was already healed above. The
				// counter only rises for other characters, so at most 5 of them are healed.
				foreach(GameObject tPlayer in tArray){ // Itera a través de los objetivos encontrados.
					if(tPlayer != this.gameObject){ // Verifica si el objetivo no es el personaje.
						if(count < 5){ // Verifica si el contador es menor que 5.
							CharacterControl mChar = (CharacterControl)tPlayer.GetComponent(typeof(CharacterControl)); // Obtiene el control del personaje objetivo.
							// Allies get half the amount, rounded down. For example, Healing 41
							// gives 20. The actor number passed in is the caster's, not the
							// ally's.
							if(mChar) mChar.RPC_AddHeal(173, 0, 0, Mathf.FloorToInt(Healing * 0.5f), 0, 0, this.mChar.ActorNr); // Aplica curación al personaje objetivo.
							count++; // Incrementa el contador.
						}
					}
				}
			} else Debug.LogError("Support Skill Error"); // Muestra un error si la curación es incorrecta.
		}
	}
	
	public virtual void RPC_seaAegis(Vector3 mPos, Vector3 tDir, int tID) { // Método para gestionar el efecto de escudo marino.
		mChar.addTimeOut("seaAegis", 600.0f); // Añade un timeout al efecto.
		if(!seaAegisRingPrefab) seaAegisRingPrefab = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Whale/Effects/seaAegis_ring", typeof(GameObject)); // Carga el efecto del anillo de escudo marino.
		if(seaAegisRingPrefab) mChar.createEffect(seaAegisRingPrefab, myTransform.position, myTransform.rotation); // Crea el efecto del anillo.
		else Debug.LogError("Cannot find seaAegis_ring Effect"); // Muestra un error si el efecto no fue cargado.
		if(PlayerPrefs.GetInt("pvoice", 1) != 0){ // Verifica si el jugador tiene habilitada la voz.
			if(mChar.isMine || Game.mGameType > 4 && Game.mTeam == mChar.mOriginalLayer - 7){ // Verifica si el personaje es el jugador o es del mismo equipo.
				int seaAegis_sound = Random.Range(0, 2); // Genera un número aleatorio para elegir un sonido.
				if(seaAegis_sound == 0){ // Verifica si el sonido es el primero.
					if(!seaAegis1Voice) seaAegis1Voice = (AudioClip)Resources.Load("GameAssets/Characters/Heroes/Whale/Voices/seaAegis1", typeof(AudioClip)); // Carga el primer sonido.
					if(seaAegis1Voice) audio.PlayOneShot(seaAegis1Voice, mChar.isMine ? 1.0f : 0.75f); // Reproduce el sonido.
					else Debug.LogError("Cannot find seaAegis1 voice"); // Muestra un error si el sonido no fue cargado.
				} else { // Verifica el segundo sonido.
					if(!seaAegis2Voice) seaAegis2Voice = (AudioClip)Resources.Load("GameAssets/Characters/Heroes/Whale/Voices/seaAegis2", typeof(AudioClip)); // Carga el segundo sonido.
					if(seaAegis2Voice) audio.PlayOneShot(seaAegis2Voice, mChar.isMine ? 1.0f : 0.75f); // Reproduce el sonido.
					else Debug.LogError("Cannot find seaAegis2 voice"); // Muestra un error si el sonido no fue cargado.
				}
			}
		}
		if(mChar.isMine){ // Verifica si el personaje es el jugador.
			// The shield value uses the same clamp to 0–60 and averaging against hero level as the
			// other support skills. The result is passed as the status value, with arguments 9 and
			// 12.
			int seaAegis = Mathf.Clamp(CharacterData.getTypeLv("Whale"), 0, 60); // Obtiene el nivel del escudo.
			if(seaAegis > mChar.Lv){ // Verifica si el nivel es mayor que el nivel del personaje.
				seaAegis = Mathf.FloorToInt(0.5f * (seaAegis + mChar.Lv)); // Calcula el nivel final.
			}
			if(seaAegis > 0){ // Verifica si el nivel es positivo.
				mChar.RPC_AddStatus("seaAegis", 9, 12, seaAegis, mChar.ActorNr); // Añade el estado de escudo marino.
			} else Debug.LogError("Support Skill Error"); // Muestra un error si el escudo es incorrecto.
		}
	}
	
	public virtual IEnumerator RPC_assassinate(Vector3 mPos, Vector3 tDir, int tID) { // Método para gestionar el efecto de asesinato.
		return assassinate(tID);
#if CHAMELEON_REPEAT // repeat of RPC_assassinate; built from assassinate in Chameleon.SupportSkills.cs
		if(mChar.isMine){ // Verifica si el personaje es el jugador.
			yield return StartCoroutine(CastSkillOnCursor(mPos, tDir, "assassinate_hit", 3.0f, "", "multiCast|23|0")); // Lanza la habilidad "assassinate_hit".
		}
		yield break; // Finaliza la coroutine.
#endif
	}
	
	public virtual void RPC_zephyrLore(Vector3 mPos, Vector3 tDir, int tID) { // Método para gestionar el efecto de zephyr lore.
		mChar.addTimeOut("zephyrLore", 600.0f); // Añade un timeout al efecto.
		onSupport(); // Llama al método onSupport.
		if(!zephyrLoreRingPrefab) zephyrLoreRingPrefab = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Chameleon/Effects/zephyrLore_ring", typeof(GameObject)); // Carga el efecto del anillo de zephyr lore.
		if(zephyrLoreRingPrefab) mChar.createEffect(zephyrLoreRingPrefab, myTransform.position, Quaternion.identity); // Crea el efecto del anillo.
		else Debug.LogError("Cannot find zephyrLore_ring Effect"); // Muestra un error si el efecto no fue cargado.
		if(mChar.isMine){ // Verifica si el personaje es el jugador.
			// The value is clamped and averaged in the same way, but it reads this hero's own type
			// level.
			int zephyrLore = Mathf.Clamp(CharacterData.getTypeLv("Chameleon"), 0, 60); // Obtiene el nivel del estado.
			if(zephyrLore > mChar.Lv){ // Verifica si el nivel es mayor que el nivel del personaje.
				zephyrLore = Mathf.FloorToInt(0.5f * (zephyrLore + mChar.Lv)); // Calcula el nivel final.
			}
			if(zephyrLore > 0){ // Verifica si el nivel es positivo.
				mChar.RPC_AddStatus("zephyrLore", 9, 12, zephyrLore, mChar.ActorNr); // Añade el estado de zephyr lore.
			} else Debug.LogError("Support Skill Error"); // Muestra un error si el estado es incorrecto.
		}
	}
	
	public virtual IEnumerator RPC_mineWalker(Vector3 mPos, Vector3 tDir, int tID) { // Método para gestionar el efecto de mina walker.
		return new MineWalkerGenerator(this).GetEnumerator();
#if CHAMELEON_REPEAT // repeat of RPC_mineWalker; built from MineWalkerGenerator in Chameleon.ChannelEmoteItemRoutines.cs
		if(mChar.isMine){ // Verifica si el personaje es el jugador.
			yield return StartCoroutine(CastSkillOnCursor(mPos, tDir, "multiCast|21|0", 3.0f, "equipCast|BOIABPJKLO")); // Lanza la habilidad de mina walker.
		}
		yield break; // Finaliza la coroutine.
#endif
	}
	
	public virtual void RPC_replenishment(Vector3 mPos, Vector3 tDir, int tID) { // Método para gestionar el efecto de reabastecimiento.
		mChar.addTimeOut("replenishment", 600.0f); // Añade un timeout al efecto.
		onSupport(); // Llama al método onSupport.
		GameObject target = (GameObject)PhotonClient.ActorNrList[tID]; // Obtiene el objetivo a partir de su ID.
		// An actor number of 0 is treated as no target. In that case no ring is shown and nothing
		// is restored, although the timeout and the voice line have already run.
		if(target && tID != 0){ // Verifica si el objetivo existe y su ID no es 0.
			CharacterControl tChar = (CharacterControl)target.GetComponent(typeof(CharacterControl)); // Obtiene el control del personaje objetivo.
			if(tChar){ // Verifica si el personaje fue encontrado.
				if(!replenishmentRingPrefab) replenishmentRingPrefab = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Rabbit/Effects/replenishment_ring", typeof(GameObject)); // Carga el efecto del anillo de reabastecimiento.
				if(replenishmentRingPrefab) mChar.createEffect(replenishmentRingPrefab, myTransform.position, Quaternion.identity); // Crea el efecto del anillo.
				else Debug.LogError("Cannot find replenishment_ring Effect"); // Muestra un error si el efecto no fue cargado.
				if(mChar.isMine){ // Verifica si el personaje es el jugador.
					int replenishment = Mathf.Clamp(CharacterData.getTypeLv("Rabbit"), 0, 60); // Obtiene el nivel de reabastecimiento.
					if(replenishment > mChar.Lv){ // Verifica si el nivel es mayor que el nivel del personaje.
						replenishment = Mathf.FloorToInt(0.5f * (replenishment + mChar.Lv)); // Calcula el nivel final.
					}
					if(replenishment > 0){ // Verifica si el nivel es positivo.
						// Each pool is restored by a percentage of its maximum equal to the
						// strength. For example, strength 40 on a target with mhp 2000 restores
						// floor(40 * 0.01 * 2000) = 800 HP. Mana, sp and ko are restored the same
						// way.
						tChar.RPC_AddHeal(178, Mathf.FloorToInt(replenishment * 0.01f * (float)tChar.mhp), Mathf.FloorToInt(replenishment * 0.01f * (float)tChar.mmp), Mathf.FloorToInt(replenishment * 0.01f * (float)tChar.msp), Mathf.FloorToInt(replenishment * 0.01f * (float)tChar.mko), 0, mChar.ActorNr); // Aplica curación al personaje.
					} else Debug.LogError("Support Skill Error"); // Muestra un error si la curación es incorrecta.
				}
			}
		}
	}
}
