/*
 * Holds the network-callable skill handlers and summon management for the Monkey hero. Most RPC_
 * coroutines find a per-skill component on the same object, yield the value its start method
 * returns, then yield 1 to wait one more frame. The other handlers spawn effect or summon prefabs,
 * each loaded from Resources once and kept in a gameObject_N field for later calls. Gadina, buiten
 * and lavu share summonObject and eMonSummonType to track the one live summon. EarthRune, Lavu and
 * RunicSand are polled checks: when their conditions hold they call the matching RPC locally and
 * pass the same name and arguments to ActionEvent.
 */
using System.Collections;
using UnityEngine;

public partial class Monkey : MonoBehaviour {
 /// <summary>
 /// Spawns the runic flame at tPos facing tDir and hands it the caster object, its CharacterControl
 /// and tID through Init.
 /// </summary>
 virtual public void RPC_runicFlame_fire(Vector3 tPos, Vector3 tDir, int tID){
  // The prefab is cached in gameObject_24, so Resources.Load runs only on the first call or after
  // the cached object becomes null.
  if(!gameObject_24)gameObject_24 = Resources.Load("GameAssets/Characters/Heroes/Monkey/Effects/runicFlame", typeof(GameObject)) as GameObject;
  if(gameObject_24){
   var runicFlameO = Instantiate(gameObject_24, tPos, Quaternion.LookRotation(tDir)) as GameObject;
   if(runicFlameO){
    var runicFlameS = runicFlameO.GetComponent(typeof(Monkey_runicFlame)) as Monkey_runicFlame;
    if(runicFlameS) runicFlameS.Init(gameObject, characterControl, tID);
   }
  }else Debug.Log("Cannot find runic flame effect");
 }
 /// <summary>
 /// Cast wrapper. It yields the component's start so the calling coroutine can wait on it, then
 /// yields 1, which Unity treats as a one-frame wait. If the component is missing, only that one
 /// frame passes.
 /// </summary>
 virtual public IEnumerator RPC_worldIgnition_cast(Vector3 mPos, Vector3 tDir, int tID, int sLv){
  var worldIgnitionCastS = GetComponent("Monkey_worldIgnition_cast") as Monkey_worldIgnition_cast;
  if(worldIgnitionCastS) yield return worldIgnitionCastS.start(tID, sLv);
  yield return 1;
 }
 virtual public IEnumerator RPC_worldIgnition_hit(Vector3 mPos, Vector3 tDir, int tID, int sLv){
  var worldIgnitionHitS = GetComponent("Monkey_worldIgnition_hit") as Monkey_worldIgnition_hit;
  if(worldIgnitionHitS) yield return worldIgnitionHitS.start(tID, sLv);
  yield return 1;
 }
 virtual public IEnumerator RPC_groundLock_cast(Vector3 mPos, Vector3 tDir, int tID, int sLv){
  var groundLockCastS = GetComponent("Monkey_groundLock_cast") as Monkey_groundLock_cast;
  if(groundLockCastS) yield return groundLockCastS.start(tID, sLv);
  yield return 1;
 }
 /// <summary>
 /// Unlike the cast wrappers, the hit handler passes the hit position and hitID to start, and the
 /// direction is unused.
 /// </summary>
 virtual public IEnumerator RPC_groundLock_hit(Vector3 hitPos, Vector3 hitDir, int hitID){
  var groundLockHitS = GetComponent("Monkey_groundLock_hit") as Monkey_groundLock_hit;
  if(groundLockHitS) yield return groundLockHitS.start(hitPos, hitID);
  yield return 1;
 }
 //gadina
 virtual public IEnumerator RPC_gadina_cast(Vector3 mPos, Vector3 tDir, int tID, int sLv){
  // The gadina cast motion gets only the skill level. The summon itself is spawned separately by
  // RPC_gadina_create.
  var gadinaCastS = GetComponent("Monkey_gadina_cast") as Monkey_gadina_cast;
  if(gadinaCastS) yield return gadinaCastS.start(sLv);
  yield return 1;
 }
 /// <summary>
 /// Replaces the current summon with a gadina of level sLv (1 to 4) at mPos facing tDir. It then
 /// copies the caster's ownership into the new CharacterControl and starts the Gadina summon
 /// coroutine with the titan sword and aegis levels.
 /// </summary>
 virtual public void RPC_gadina_create(Vector3 mPos, Vector3 tDir, int tID, int sLv){
  // Skill 423 adds an earthSoul_ring effect at the caster's position and rotation before the
  // summon appears.
  if(characterControl.hasSkill(423)){
   if(!gameObject_32) gameObject_32 = Resources.Load("GameAssets/Characters/Heroes/Monkey/Effects/earthSoul_ring", typeof(GameObject)) as GameObject;
   if(gameObject_32) Instantiate(gameObject_32, myTransform.position, myTransform.rotation);
   else Debug.LogError("Cannot find earthSoul_ring Effect");
  }
  // change gadina
  if(summonObject) summonObject.SendMessage("unsummon");
  // Each level has its own prefab path and its own cache field, gameObject_28 to gameObject_31.
  if(sLv == 1){
   if(!gameObject_28) gameObject_28 = Resources.Load("GameAssets/Characters/Elementals/Gadina/Gadina1", typeof(GameObject)) as GameObject;
   if(gameObject_28) summonObject = Instantiate(gameObject_28, mPos, Quaternion.LookRotation(tDir)) as GameObject;
   else Debug.LogError("Cannot find gadina1");
  }else if(sLv == 2){
   if(!gameObject_29) gameObject_29 = Resources.Load("GameAssets/Characters/Elementals/Gadina/Gadina2", typeof(GameObject)) as GameObject;
   if(gameObject_29) summonObject = Instantiate(gameObject_29, mPos, Quaternion.LookRotation(tDir)) as GameObject;
   else Debug.LogError("Cannot find gadina2");
  }else if(sLv == 3){
   if(!gameObject_30) gameObject_30 = Resources.Load("GameAssets/Characters/Elementals/Gadina/Gadina3", typeof(GameObject)) as GameObject;
   if(gameObject_30) summonObject = Instantiate(gameObject_30, mPos, Quaternion.LookRotation(tDir)) as GameObject;
   else Debug.LogError("Cannot find gadina3");
  }else if(sLv == 4){
   if(!gameObject_31) gameObject_31 = Resources.Load("GameAssets/Characters/Elementals/Gadina/Gadina4", typeof(GameObject)) as GameObject;
   if(gameObject_31) summonObject = Instantiate(gameObject_31, mPos, Quaternion.LookRotation(tDir)) as GameObject;
   else Debug.LogError("Cannot find gadina4");
  }
  summonObject.layer = gameObject.layer;
  // Records the summon kind so that Lavu and RPC_lavu_unsummon, which act only on a lavu summon,
  // leave this gadina alone.
  eMonSummonType = eMonkeySummonType.gadina;
  var gadinaChar = summonObject.GetComponent(typeof(CharacterControl)) as CharacterControl;
  if(gadinaChar != null){
   for(var i = tID; i < 9999; i++){
    if(PhotonClient.ActorNrList[i] == null){
     PhotonClient.ActorNrList.Remove(gadinaChar.ActorNr);
     PhotonClient.ActorNrList.Add(gadinaChar.ActorNr, gameObject);
     gadinaChar.ActorNr = i;
     break;
    }else Debug.Log("ActorNr: "+gadinaChar.ActorNr+" already existed");
   }
   // Gives the summon an ActorNr derived from the owner and a slot. Example: with ownerID 1234,
   // 1234 % 90 is 64, so the base is 100000 + 64000. If SummonSlot returns 2, the ActorNr is
   // 164002.
   gadinaChar.ActorNr = 100000 + (characterControl.ownerID % 90) * 1000 + TTOModelLoader.SummonSlot(gadinaChar);
   // Registers the summon under its new number, so later lookups in ActorNrList by that number
   // find the summon's own GameObject.
   PhotonClient.ActorNrList[gadinaChar.ActorNr] = gadinaChar.gameObject;
   gadinaChar.ownerID = characterControl.ownerID;
   gadinaChar.ownerName = characterControl.ownerName;
   gadinaChar.ownerGuild = characterControl.ownerGuild;
   gadinaChar.mGuildIcon = characterControl.mGuildIcon;
   gadinaChar.isPlayer = false;
   gadinaChar.isControlled = false;
   gadinaChar.isSummon = true;
   gadinaChar.mSummoner = gameObject;
   gadinaChar.mOriginalLayer = characterControl.mOriginalLayer;
   // isMine is set only on the client whose PlayerData.UID matches the owner. Owner-only checks
   // elsewhere then run on just that client.
   if(gadinaChar.ownerID == PlayerData.UID) gadinaChar.isMine = true;
   else gadinaChar.isMine = false;
   // movement
   gadinaChar.nPosition = mPos;
   // The summon starts at mPos with zero speed until its own logic moves it.
   gadinaChar.nSpeed = 0;
   // set additional skills
   if(characterControl.hasSkill(413) && sLv == 4) gadinaChar.mSkillList.Add(413);
   // set gameGui
   if(Game.mPlayer && gameObject == Game.mPlayer){
    // Only the local player's own monkey updates the GUI summon slot, using the icon named Gadina
    // plus the level, for example Gadina3.
    if(gameGui) gameGui.SetSummonChar(gadinaChar, Resources.Load("GameGui/Icons/Summons/Gadina"+sLv, typeof(Texture)) as Texture);
   }
  }
  // This lookup sits outside the CharacterControl check, so the summon coroutine starts even if
  // the prefab has no CharacterControl.
  var gadinaS = summonObject.GetComponent(typeof(Gadina)) as Gadina;
  if(gadinaS != null){
   // Both levels come from the caster's learned skills, read at the moment of summoning, not from
   // sLv.
   var titanSwordLv = getTitanSwordLv();
   var aegisLv = getAegisOfEarthLv();
   gadinaS.StartCoroutine_Auto(gadinaS.summon(titanSwordLv, aegisLv, characterControl.ActorNr));
  }
 }
 /// <summary>
 /// Checks the highest tier first, so a caster who has both 321 and 323 gets 3. It returns 0 when
 /// none of the three skills is known.
 /// </summary>
 virtual public int getTitanSwordLv(){
  if(characterControl.hasSkill(323)) return 3;
  else if(characterControl.hasSkill(322)) return 2;
  else if(characterControl.hasSkill(321)) return 1;
  else return 0;
 }
 /// <summary>
 /// Same tiered lookup as getTitanSwordLv, using skills 331 to 333.
 /// </summary>
 virtual public int getAegisOfEarthLv(){
  if(characterControl.hasSkill(333)) return 3;
  else if(characterControl.hasSkill(332)) return 2;
  else if(characterControl.hasSkill(331)) return 1;
  else return 0;
 }
 /// <summary>
 /// Unlike the leveled casts, the planet breaker motion takes the position and direction instead of
 /// tID and a level.
 /// </summary>
 virtual public IEnumerator RPC_planetBreaker(Vector3 mPos, Vector3 tDir, int tID){
  var planetBreakerS = GetComponent("Monkey_planetBreaker") as Monkey_planetBreaker;
  if(planetBreakerS) yield return planetBreakerS.start(mPos, tDir);
  yield return 1;
 }
 virtual public IEnumerator RPC_earthPulse(Vector3 mPos, Vector3 tDir, int tID){
  var earthPulseS = GetComponent("Monkey_earthPulse") as Monkey_earthPulse;
  if(earthPulseS) yield return earthPulseS.start(mPos, tDir);
  yield return 1;
 }
 /// <summary>
 /// Fires an earth pulse projectile from firePos along fireDir, owned by the caster's ActorNr.
 /// </summary>
 virtual public void RPC_earthPulse_fire(Vector3 firePos, Vector3 fireDir, int tID){
  if(!gameObject_34) gameObject_34 = Resources.Load("GameAssets/Characters/Heroes/Monkey/Effects/earthPulse") as GameObject;
  if(gameObject_34){
   var earthPulse = Instantiate(gameObject_34, firePos, Quaternion.LookRotation(fireDir)) as GameObject;
   var earthPulseS = earthPulse.GetComponent(typeof(ProjectileControl)) as ProjectileControl;
   earthPulseS.Init(characterControl.ActorNr); // execute Init after Start, important
   // The lifetime is assigned after Init, so it overrides any value Init may set.
   earthPulseS.life = 3;
  }else Debug.LogError("Cannot find earthPulse Effect");
 }
 virtual public IEnumerator RPC_earthPulse_hit(Vector3 hitPos, Vector3 hitDir, int hitID){
  var earthPulseHitS = GetComponent("Monkey_earthPulse_hit") as Monkey_earthPulse_hit;
  if(earthPulseHitS) yield return earthPulseHitS.start(hitPos);
  yield return 1;
 }
 /// <summary>
 /// Stone hammer is split into a cast motion and a separate fire step that receives the position
 /// and level.
 /// </summary>
 virtual public IEnumerator RPC_stoneHammer_cast(Vector3 mPos, Vector3 tDir, int tID, int sLv){
  var stoneHammerCastS = GetComponent("Monkey_stoneHammer_cast") as Monkey_stoneHammer_cast;
  if(stoneHammerCastS) yield return stoneHammerCastS.start(tID, sLv);
  yield return 1;
 }
 virtual public IEnumerator RPC_stoneHammer_fire(Vector3 mPos, Vector3 tDir, int tID, int sLv){
  var stoneHammerFireS = GetComponent("Monkey_stoneHammer_fire") as Monkey_stoneHammer_fire;
  if(stoneHammerFireS) yield return stoneHammerFireS.start(mPos, sLv);
  yield return 1;
 }
 virtual public IEnumerator RPC_buiten_cast(Vector3 mPos, Vector3 tDir, int tID, int sLv){
  var buitenCastS = GetComponent("Monkey_buiten_cast") as Monkey_buiten_cast;
  if(buitenCastS) yield return buitenCastS.start(sLv);
  yield return 1;
 }
 /// <summary>
 /// Same flow as RPC_gadina_create, but with buiten prefabs cached in gameObject_38 to
 /// gameObject_41 and no extra skills added. The summon's layer comes from mOriginalLayer rather
 /// than from the caster's current layer.
 /// </summary>
 virtual public void RPC_buiten_create(Vector3 mPos, Vector3 tDir, int tID, int sLv){
  // change buiten
  if(summonObject) summonObject.SendMessage("unsummon");
  if(sLv == 1){
   if(!gameObject_38) gameObject_38 = Resources.Load("GameAssets/Characters/Elementals/Buiten/Buiten1", typeof(GameObject)) as GameObject;
   if(gameObject_38) summonObject = Instantiate(gameObject_38, mPos, Quaternion.LookRotation(tDir)) as GameObject;
   else Debug.LogError("Cannot find buiten1");
  }else if(sLv == 2){
   if(!gameObject_39) gameObject_39 = Resources.Load("GameAssets/Characters/Elementals/Buiten/Buiten2", typeof(GameObject)) as GameObject;
   if(gameObject_39) summonObject = Instantiate(gameObject_39, mPos, Quaternion.LookRotation(tDir)) as GameObject;
   else Debug.LogError("Cannot find buiten2");
  }else if(sLv == 3){
   if(!gameObject_40) gameObject_40 = Resources.Load("GameAssets/Characters/Elementals/Buiten/Buiten3", typeof(GameObject)) as GameObject;
   if(gameObject_40) summonObject = Instantiate(gameObject_40, mPos, Quaternion.LookRotation(tDir)) as GameObject;
   else Debug.LogError("Cannot find buiten3");
  }else if(sLv == 4){
   if(!gameObject_41) gameObject_41 = Resources.Load("GameAssets/Characters/Elementals/Buiten/Buiten4", typeof(GameObject)) as GameObject;
   if(gameObject_41) summonObject = Instantiate(gameObject_41, mPos, Quaternion.LookRotation(tDir)) as GameObject;
   else Debug.LogError("Cannot find buiten4");
  }
  summonObject.layer = characterControl.mOriginalLayer;
  eMonSummonType = eMonkeySummonType.buiten;
  var buitenChar = summonObject.GetComponent(typeof(CharacterControl)) as CharacterControl;
  // Everything below, including starting the Buiten coroutine, runs only when the summon has a
  // CharacterControl.
  if(buitenChar){
   for(var i = tID; i < 9999; i++){
    if(PhotonClient.ActorNrList[i] == null){
     PhotonClient.ActorNrList.Remove(buitenChar.ActorNr);
     PhotonClient.ActorNrList.Add(buitenChar.ActorNr, gameObject);
     buitenChar.ActorNr = i;
     break;
    }else Debug.Log("ActorNr: "+buitenChar.ActorNr+" already existed");
   }
   // Same ActorNr formula as the gadina, so both summon kinds draw numbers from the same
   // owner-based range.
   buitenChar.ActorNr = 100000 + (characterControl.ownerID % 90) * 1000 + TTOModelLoader.SummonSlot(buitenChar);
   PhotonClient.ActorNrList[buitenChar.ActorNr] = buitenChar.gameObject;
   buitenChar.ownerID = characterControl.ownerID;
   buitenChar.ownerName = characterControl.ownerName;
   buitenChar.ownerGuild = characterControl.ownerGuild;
   buitenChar.mGuildIcon = characterControl.mGuildIcon;
   buitenChar.isPlayer = false;
   buitenChar.isControlled = false;
   buitenChar.isSummon = true;
   buitenChar.mSummoner = gameObject;
   buitenChar.mOriginalLayer = characterControl.mOriginalLayer;
   if(buitenChar.ownerID == PlayerData.UID) buitenChar.isMine = true;
   else buitenChar.isMine = false;
   // movement
   buitenChar.nPosition = mPos;
   buitenChar.nSpeed = 0;
   if(Game.mPlayer && gameObject == Game.mPlayer){
    // Buiten uses a single icon for every level, unlike the per-level gadina icons.
    if(gameGui) gameGui.SetSummonChar(buitenChar, Resources.Load("GameGui/Icons/Summons/Buiten", typeof(Texture)) as Texture);
   }
   var buitenS = summonObject.GetComponent(typeof(Buiten)) as Buiten;
   if(buitenS) buitenS.StartCoroutine_Auto(buitenS.summon(characterControl.ActorNr));
  }
 }
 /// <summary>
 /// Tiered lookup for skills 361 to 363. It returns 0 when the rune is not learned, which disables
 /// EarthRune.
 /// </summary>
 virtual public int getEarthRuneLv(){
  if(characterControl.hasSkill(363)) return 3;
  else if(characterControl.hasSkill(362)) return 2;
  else if(characterControl.hasSkill(361)) return 1;
  else return 0;
 }
 /// <summary>
 /// Polled proc check for the earth rune. Only the owning client rolls; when the roll succeeds it
 /// heals, shows a message and plays the effect locally and remotely.
 /// </summary>
 virtual public void EarthRune(){
  // float_3 holds the time before which no new roll is made.
  if(characterControl.isMine &&  float_3 < Time.time){
   var runeLv = getEarthRuneLv();
   // Random.Range with int bounds returns 0 to 99, so lckAdjust(12) acts as the percent chance. A
   // value of 12 gives a 12 in 100 chance.
   if(runeLv > 0 && Random.Range(0, 100) < characterControl.lckAdjust(12)){
    // After a proc, no further roll happens for one second.
    float_3 = Time.time + 1;
    // The first argument identifies the rune tier, so runeLv 2 gives 362. The two amounts scale as
    // 4 per level, so level 2 passes 8 and 8. The heal is credited to the caster's own ActorNr.
    characterControl.RPC_AddHeal(360+runeLv, 0, 4*runeLv, 4*runeLv, 0, 0, characterControl.ActorNr);
    Camera.main.SendMessage("newGameMessage", "EarthRune!");
    RPC_earthRune(myTransform.position, myTransform.forward, 0);
    // Other clients replay only the visual through RPC_earthRune. The heal is applied here, on the
    // owning client.
    ActionEvent("RPC_earthRune", myTransform.position, myTransform.forward, 0);
   }
  }
 }
 /// <summary>
 /// Places the rune hit effect at the caster's current position. The hitPos and hitDir arguments
 /// are not used.
 /// </summary>
 virtual public void RPC_earthRune(Vector3 hitPos, Vector3 hitDir, int hitID){
  if(!gameObject_42) gameObject_42 = Resources.Load("GameAssets/Characters/Heroes/Monkey/Effects/earthRune_hit", typeof(GameObject)) as GameObject;
  if(gameObject_42) characterControl.createEffect(gameObject_42, myTransform.position, Quaternion.identity);
  else Debug.LogError("Cannot find earthRune_hit Effect");
 }
 // Runic Sand
 virtual public void RunicSand(){
  // Throttles the check to once every 0.2 seconds using float_4.
  if(float_4 > Time.time) return;
  float_4 = Time.time + 0.2f;
  if(characterControl.hp > 0 && characterControl.hasStatus("runicSand")){
   // vector3_1 is the position where sand was last dropped, and dir is the movement since then.
   var dir = myTransform.position - vector3_1;
   // A new patch is placed only after moving at least the square root of 2.5, about 1.58 units.
   // Until then vector3_1 stays put, so smaller steps add up.
   if(dir.sqrMagnitude < 2.5f) return;
   vector3_1 = myTransform.position;
   dir = dir.normalized;
   // The value passed as tID is the caster's chaAdjust(5), which the spawned sand then receives
   // through Init.
   int tID = characterControl.chaAdjust(5);
   // Spawns locally, then sends the same position, direction and value to other clients.
   RPC_runicSand_fire(myTransform.position, dir, tID);
   ActionEvent("RPC_runicSand_fire", myTransform.position, dir, tID);
  }else bool_1 = false; //stop if no mana or ends
 }
 // start cast
 virtual public IEnumerator RPC_runicSand(Vector3 mPos, Vector3 tDir, int tID){
  // motion
  var runicSandS = GetComponent("Monkey_runicSand") as Monkey_runicSand;
  if(runicSandS) yield return runicSandS.start(mPos, tDir);
  yield return 1;
 }
 // execute
 virtual public void RPC_runicSand_fire(Vector3 tPos, Vector3 tDir, int tID){
  // Same lazy spawn pattern as RPC_runicFlame_fire, using the runicSand prefab cached in
  // gameObject_43. The spawned object's Monkey_runicSand is initialized with the caster.
  if(!gameObject_43)gameObject_43 = Resources.Load("GameAssets/Characters/Heroes/Monkey/Effects/runicSand", typeof(GameObject)) as GameObject;
  if(gameObject_43){
   var runicSandO = Instantiate(gameObject_43, tPos, Quaternion.LookRotation(tDir)) as GameObject;
   if(runicSandO){
    var runicSandS = runicSandO.GetComponent(typeof(Monkey_runicSand)) as Monkey_runicSand;
    if(runicSandS) runicSandS.Init(gameObject, characterControl, tID);
   }
  }else Debug.Log("Cannot find runic flame effect");
 }
 /// <summary>
 /// The lavu cast motion gets only the level. The summon itself is created in RPC_lavu_summon.
 /// </summary>
 virtual public IEnumerator RPC_lavu_cast(Vector3 mPos, Vector3 tDir, int tID, int sLv){
  var lavuCastS = GetComponent("Monkey_lavu_cast") as Monkey_lavu_cast;
  if(lavuCastS) yield return lavuCastS.start(sLv);
  yield return 1;
 }
 /// <summary>
 /// Polled on every client, but acts only for the owner, and only while a lavu is the current
 /// summon.
 /// </summary>
 virtual public void Lavu(){
  if(characterControl.isMine){
   if(summonObject){
    if(eMonSummonType != eMonkeySummonType.lavu) return;
    // The lavu is dismissed when float_5 has passed or the caster's hp drops to 0 or below.
    if(float_5 < Time.time || characterControl.hp <= 0){
     RPC_lavu_unsummon(myTransform.position, myTransform.forward, 0);
     // Without an initialized PhotonClient, the unsummon stays local.
     if(PhotonClient.IsInitialized()) ActionEvent("RPC_lavu_unsummon", myTransform.position, myTransform.forward, 0);
    }
   }
  }
 }
 /// <summary>
 /// Spawns the lavu facing tDir, tilted by -90 degrees around X. It marks the lavu as the current
 /// summon and starts its summon coroutine with the caster object. It does not dismiss an earlier
 /// summon first.
 /// </summary>
 virtual public void RPC_lavu_summon(Vector3 mPos, Vector3 tDir, int tID){
  if(!gameObject_45) gameObject_45 = Resources.Load("GameAssets/Characters/Heroes/Monkey/Effects/lavu") as GameObject;
  if(gameObject_45){
   summonObject = Instantiate(gameObject_45, mPos, Quaternion.LookRotation(tDir)*Quaternion.Euler(-90, 0, 0)) as GameObject;
   summonObject.layer = characterControl.mOriginalLayer;
   eMonSummonType = eMonkeySummonType.lavu;
   var lavuS = summonObject.GetComponent(typeof(Monkey_lavu)) as Monkey_lavu;
   if(lavuS) lavuS.StartCoroutine_Auto(lavuS.summon(gameObject));
   else Debug.LogError("Cannot find Lavu Script");
  }else Debug.LogError("Cannot find buiten1");
 }
 virtual public IEnumerator RPC_upheaval(Vector3 mPos, Vector3 tDir, int tID){
  var upheavalS = GetComponent("Monkey_upheaval") as Monkey_upheaval;
  if(upheavalS) yield return upheavalS.start(mPos, tDir);
  yield return 1;
 }
 virtual public IEnumerator RPC_upheaval0(Vector3 mPos, Vector3 tDir, int tID){
  var upheaval0S = GetComponent("Monkey_upheaval0") as Monkey_upheaval0;
  if(upheaval0S) yield return upheaval0S.start(mPos);
  yield return 1;
 }
 /// <summary>
 /// Acts only on a lavu summon. A gadina or buiten in summonObject is left in place.
 /// </summary>
 virtual public void RPC_lavu_unsummon(Vector3 mPos, Vector3 tDir, int tID){
  if(summonObject){
   if(eMonSummonType != eMonkeySummonType.lavu) return;
   summonObject.SendMessage("unsummon");
   // Clearing the reference and the kind stops Lavu from sending a second unsummon on later polls.
   summonObject = null;
   eMonSummonType = eMonkeySummonType.none;
  }
 }
 virtual public IEnumerator RPC_mikeBlink1(Vector3 mPos, Vector3 tDir, int tID){
  var mikeBlink1S = GetComponent("Monkey_mikeBlink1") as Monkey_mikeBlink1;
  if(mikeBlink1S) yield return mikeBlink1S.start(mPos, tDir);
  yield return 1;
 }
 virtual public IEnumerator RPC_mikeBlink2(Vector3 mPos, Vector3 tDir, int tID){
  var mikeBlink2S = GetComponent("Monkey_mikeBlink2") as Monkey_mikeBlink2;
  if(mikeBlink2S) yield return mikeBlink2S.start();
  yield return 1;
 }
 /// <summary>
 /// Puts the weapon back under the mount_Summon child with zero local offset, no rotation and unit
 /// scale. It then destroys the object held in gameObject_49, if one is set.
 /// </summary>
 virtual public void resetMikeBlink(){
  if(characterControl.mWep1){
   characterControl.mWep1.transform.parent = Math.findChildObject(gameObject.transform, "mount_Summon");
   characterControl.mWep1.transform.localPosition = Vector3.zero;
   characterControl.mWep1.transform.localRotation = Quaternion.identity;
   characterControl.mWep1.transform.localScale = Vector3.one;
  }
  if(gameObject_49) Destroy(gameObject_49);
 }
 /// <summary>
 /// These wrappers find their component by type rather than by name string, but follow the same
 /// yield-then-wait-a-frame pattern.
 /// </summary>
 virtual public IEnumerator RPC_fireKeep_cast(Vector3 mPos, Vector3 tDir, int tID, int sLv){
  var fireKeepCastS = GetComponent(typeof(MonkeyFireKeepCast)) as MonkeyFireKeepCast;
  if(fireKeepCastS) yield return fireKeepCastS.start(mPos, tDir, tID, sLv);
  yield return 1;
 }
 virtual public IEnumerator RPC_instantBlaze(Vector3 mPos, Vector3 tDir, int tID){
  var instantBlazeS = GetComponent(typeof(MonkeyInstantBlaze)) as MonkeyInstantBlaze;
  if(instantBlazeS) yield return instantBlazeS.start(mPos, tDir, tID);
  yield return 1;
 }
 virtual public IEnumerator RPC_earthGuard(Vector3 mPos, Vector3 tDir, int tID){
  var earthGuardS = GetComponent(typeof(MonkeyEarthGuard)) as MonkeyEarthGuard;
  if(earthGuardS) yield return earthGuardS.start(mPos, tDir, tID);
  yield return 1;
 }
 virtual public IEnumerator RPC_phoenixArmor_cast(Vector3 mPos, Vector3 tDir, int tID){
  var phoenixArmorCastS = GetComponent(typeof(MonkeyPhoenixArmorCast)) as MonkeyPhoenixArmorCast;
  if(phoenixArmorCastS) yield return phoenixArmorCastS.start();
  yield return 1;
 }
 virtual public IEnumerator RPC_phoenixArmor_nAttack(Vector3 mPos, Vector3 tDir, int tID){
  var phoenixArmorNAttackS = GetComponent(typeof(MonkeyPhoenixArmorNAttack)) as MonkeyPhoenixArmorNAttack;
  if(phoenixArmorNAttackS) yield return phoenixArmorNAttackS.start(mPos, tDir, tID);
  yield return 1;
 }
 virtual public IEnumerator RPC_phoenixArmor_blazingForm(Vector3 mPos, Vector3 tDir, int tID){
  var phoenixArmorBlazingFormS = GetComponent(typeof(MonkeyPhoenixArmorBlazingForm)) as MonkeyPhoenixArmorBlazingForm;
  if(phoenixArmorBlazingFormS) yield return phoenixArmorBlazingFormS.start(mPos, tDir);
  yield return 1;
 }
 virtual public IEnumerator RPC_phoenixArmor_blazingForm0(Vector3 mPos, Vector3 tDir, int tID){
  var phoenixArmorBlazingForm0S = GetComponent(typeof(MonkeyPhoenixArmorBlazingForm0)) as MonkeyPhoenixArmorBlazingForm0;
  if(phoenixArmorBlazingForm0S) yield return phoenixArmorBlazingForm0S.start(mPos);
  yield return 1;
 }
 /// <summary>
 /// Removes the active phoenix armor object and plays a break effect at the caster's current
 /// position and rotation.
 /// </summary>
 virtual public void RPC_phoenixArmor_destroy(){
  if(mPhoenixArmor) Destroy(mPhoenixArmor);
  if(!gameObject_57) gameObject_57 = Resources.Load("GameAssets/Characters/Heroes/Monkey/Effects/phoenixArmor_destroy", typeof(GameObject)) as GameObject;
  if(gameObject_57) Instantiate(gameObject_57, myTransform.position, myTransform.rotation);
  else Debug.LogError("Cannot find phoenixArmor_destroy Effect");
 }
 virtual public IEnumerator RPC_gadinaArmor_cast(Vector3 mPos, Vector3 tDir, int tID){
  var gadinaArmorCastS = GetComponent(typeof(MonkeyGadinaArmorCast)) as MonkeyGadinaArmorCast;
  if(gadinaArmorCastS) yield return gadinaArmorCastS.start();
  yield return 1;
 }
 virtual public IEnumerator RPC_gadinaArmor_nAttack1(Vector3 mPos, Vector3 tDir, int tID){
  var gadinaArmorNAttack1S = GetComponent(typeof(MonkeyGadinaArmorNAttack1)) as MonkeyGadinaArmorNAttack1;
  if(gadinaArmorNAttack1S) yield return gadinaArmorNAttack1S.start(mPos, tDir);
  yield return 1;
 }
 virtual public IEnumerator RPC_gadinaArmor_nAttack2(Vector3 mPos, Vector3 tDir, int tID){
  var gadinaArmorNAttack2S = GetComponent(typeof(MonkeyGadinaArmorNAttack2)) as MonkeyGadinaArmorNAttack2;
  if(gadinaArmorNAttack2S) yield return gadinaArmorNAttack2S.start();
  yield return 1;
 }
 virtual public IEnumerator RPC_gadinaArmor_nAttack3(Vector3 mPos, Vector3 tDir, int tID){
  var gadinaArmorNAttack3S = GetComponent(typeof(MonkeyGadinaArmorNAttack3)) as MonkeyGadinaArmorNAttack3;
  if(gadinaArmorNAttack3S) yield return gadinaArmorNAttack3S.start();
  yield return 1;
 }
 /// <summary>
 /// Spawns the ground attack hit effect at mPos facing tDir, loading it once into gameObject_63.
 /// </summary>
 virtual public void RPC_gadinaArmor_hit(Vector3 mPos, Vector3 tDir, int tID){
  if(!gameObject_63) gameObject_63 = Resources.Load("GameAssets/Characters/Heroes/Monkey/Effects/gAttack_hit", typeof(GameObject)) as GameObject;
  if(gameObject_63) Instantiate(gameObject_63, mPos, Quaternion.LookRotation(tDir));
  else Debug.LogError("Cannot find gAttack_hit Effect");
 }
 virtual public IEnumerator RPC_gadinaArmor_sentinalGuard(Vector3 mPos, Vector3 tDir, int tID){
  var gadinaArmorSentinalGuardS = GetComponent(typeof(MonkeyGadinaArmorSentinalGuard)) as MonkeyGadinaArmorSentinalGuard;
  if(gadinaArmorSentinalGuardS) yield return gadinaArmorSentinalGuardS.start(mPos, tDir);
  yield return 1;
 }
 virtual public IEnumerator RPC_gadinaArmor_sentinalGuard0(Vector3 mPos, Vector3 tDir, int tID){
  var gadinaArmorSentinalGuard0S = GetComponent(typeof(MonkeyGadinaArmorSentinalGuard0)) as MonkeyGadinaArmorSentinalGuard0;
  if(gadinaArmorSentinalGuard0S) yield return gadinaArmorSentinalGuard0S.start(mPos);
  yield return 1;
 }
 /// <summary>
 /// Same pattern as RPC_phoenixArmor_destroy, for the gadina armor and its own break effect.
 /// </summary>
 virtual public void RPC_gadinaArmor_destroy(){
  if(mGadinaArmor) Destroy(mGadinaArmor);
  if(!gameObject_65) gameObject_65 = Resources.Load("GameAssets/Characters/Heroes/Monkey/Effects/gadinaArmor_destroy", typeof(GameObject)) as GameObject;
  if(gameObject_65) Instantiate(gameObject_65, myTransform.position, myTransform.rotation);
  else Debug.LogError("Cannot find gadinaArmor_destroy Effect");
 }
 /// <summary>
 /// The volcanic eruption cast receives only the position.
 /// </summary>
 virtual public IEnumerator RPC_volcanicEruption_cast(Vector3 mPos, Vector3 tDir, int tID){
  var volcanicEruptionCastS = GetComponent(typeof(MonkeyVolcanicEruptionCast)) as MonkeyVolcanicEruptionCast;
  if(volcanicEruptionCastS) yield return volcanicEruptionCastS.start(mPos);
  yield return 1;
 }
 /// <summary>
 /// The summon gaos cast takes no arguments. Its position, direction and tID are not passed on.
 /// </summary>
 virtual public IEnumerator RPC_summonGaos_cast(Vector3 mPos, Vector3 tDir, int tID){
  var summonGaosCastS = GetComponent(typeof(MonkeySummonGaosCast)) as MonkeySummonGaosCast;
  if(summonGaosCastS) yield return summonGaosCastS.start();
  yield return 1;
 }
}
