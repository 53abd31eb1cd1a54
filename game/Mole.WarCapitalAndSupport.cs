using System.Collections.Generic;
using UnityEngine;
using ExitGames.Client.Photon;

public partial class Mole : MonoBehaviour {
    [System.Serializable] internal sealed class CartBombGenerator : Boo.Lang.GenericGenerator<YieldInstruction> {
        internal Vector3 mPos;
        internal Vector3 tDir;
        internal Mole self;
        
        public CartBombGenerator (Vector3 mPos, Vector3 tDir, Mole self_) {
            this.mPos = mPos;
            this.tDir = tDir;
            self = self_;
        }
        
        public override IEnumerator<YieldInstruction> GetEnumerator () {
            self.mChar.actionState = "attack";
            self.mChar.actionTime = Time.time;
            self.mChar.myCommand = "cartBomb";
            // The cooldown passes through agiAdjust, so the final value depends on the character's
            // agility and may differ from 180.
            self.mChar.addTimeOut("warFactory", ((float) self.mChar.agiAdjust(180f)));
            self.transform.position = mPos;
            self.transform.LookAt(mPos + Math.vFlat(tDir));
            self.animation.Rewind();
            self.PlayAnimation("warFactory", 0.2f);
            self.animation.wrapMode = WrapMode.Once;
            // The hero faces the throw direction with zero move speed, so it stays in place while
            // the bomb is steered.
            self.mChar.vMovement = self.transform.forward;
            self.mChar.moveSpeed = 0f;
            // The voice plays for the owner, and in game types above 4 for teammates as well. It
            // is quieter for anyone other than the owner.
            if (PlayerPrefs.GetInt("pvoice", 1) != 0 && (self.mChar.isMine || Game.mGameType > 4 && Game.mTeam == self.mChar.mOriginalLayer - 7))
            {
                if (!self.cartBombVoice) self.cartBombVoice = ((AudioClip) (Resources.Load("GameAssets/Characters/Heroes/Mole/Voices/cartBomb", typeof(AudioClip))));
                if (self.cartBombVoice) self.audio.PlayOneShot(self.cartBombVoice, !self.mChar.isMine ? 0.75f : 1f); else Debug.LogError("Cannot find cartBomb voice");
            }
            if (!self.warFactoryRingEffect) self.warFactoryRingEffect = ((GameObject) (Resources.Load("GameAssets/Characters/Heroes/Mole/Effects/warFactory_ring", typeof(GameObject))));
            if (self.warFactoryRingEffect) self.mChar.createEffect(self.warFactoryRingEffect, self.myTransform.position, self.myTransform.rotation); else Debug.LogError("Cannot find warFactory_ring effect");
            yield return new WaitForSeconds(0.3f);
            
            // Another action may have replaced the cart bomb during the wait. In that case the
            // routine stops and does not spawn the bomb.
            if (!(self.mChar.actionState == "attack" && self.mChar.myCommand == "cartBomb")) yield break;
            if (!self.cartBombRingEffect) self.cartBombRingEffect = ((GameObject) (Resources.Load("GameAssets/Characters/Heroes/Mole/Effects/cartBomb_ring", typeof(GameObject))));
            if (self.cartBombRingEffect) self.mChar.createEffect(self.cartBombRingEffect, self.myTransform.position, self.myTransform.rotation); else Debug.LogError("Cannot find cartBomb_ring effect");
            GameObject bomb = null;
            if (!self.cartBombFireEffect) self.cartBombFireEffect = ((GameObject) (Resources.Load("GameAssets/Characters/Heroes/Mole/Effects/cartBomb_fire", typeof(GameObject))));
            if (self.cartBombFireEffect) {
                self.cartBombPos = Math.getSpawnPos(self.myTransform.position + 0.5f * self.myTransform.forward);
                self.cartBombDir = self.myTransform.forward;
                // A zero spawn position counts as "no spawn point", and no bomb is created. The
                // loop below then never runs.
                if (self.cartBombPos != Vector3.zero) {
                    bomb = ((GameObject) (Object.Instantiate(self.cartBombFireEffect, self.cartBombPos, self.myTransform.rotation)));
                    if (bomb) {
                        Mole_cartBomb bombScript = ((Mole_cartBomb) (bomb.GetComponent(typeof(Mole_cartBomb))));
                        if (bombScript) {
                            bombScript.Init(self.gameObject);
                        }
                    }
                }
            } else Debug.LogError("Cannot find cartBomb_fire effect");
            yield return new WaitForSeconds(0.2f);
            
            // If the action was interrupted after the bomb spawned, the routine stops and the bomb
            // is no longer steered.
            if (!(self.mChar.actionState == "attack" && self.mChar.myCommand == "cartBomb")) yield break;
            float nextUpdateTime = Time.time + 0.2f;
            while (bomb)
            {
                if (self.mChar.isMine)
                {
                    self.cartBombPos = bomb.transform.position;
                    // Vertical input takes priority over horizontal. With no input the bomb keeps
                    // its last direction.
                    if (Input.GetAxisRaw("Vertical") != 0f) self.cartBombDir = Math.vFlat(Input.GetAxisRaw("Vertical") * self.myTransform.forward).normalized; else if (Input.GetAxisRaw("Horizontal") != 0f) self.cartBombDir = Math.vFlat(Input.GetAxisRaw("Horizontal") * self.myTransform.right).normalized;
                    bomb.transform.rotation = Quaternion.LookRotation(self.cartBombDir);
                    bomb.rigidbody.velocity = 6f * self.cartBombDir;
                    // The owner sends position and direction at most once every 0.2 s.
                    if (Time.time > nextUpdateTime)
                    {
                        nextUpdateTime = Time.time + 0.2f;
                        if (PhotonClient.IsInitialized()) self.ActionEvent("RPC_cartBomb_update", self.cartBombPos, self.cartBombDir, 0);
                    }
                }
                else if ((bomb.transform.position - self.cartBombPos).sqrMagnitude > 16f)
                {
                    bomb.transform.position = self.cartBombPos;
                    bomb.transform.rotation = Quaternion.LookRotation(self.cartBombDir);
                    bomb.rigidbody.velocity = 6f * self.cartBombDir;
                }
                else
                {
                    // Otherwise the bomb steers toward a point 6 units ahead of the last synced
                    // position. Velocity grows with distance, so a bomb that has fallen behind
                    // catches up faster.
                    Vector3 target = Math.vFlat(self.cartBombPos + 6f * self.cartBombDir);
                    Vector3 toTarget = target - bomb.transform.position;
                    bomb.transform.rotation = Quaternion.LookRotation(toTarget);
                    bomb.rigidbody.velocity = 6f * toTarget;
                }
                yield return new WaitForFixedUpdate();
            }
            yield return new WaitForSeconds(0.2f);
            
            // The hero goes back to standby only if no other action has taken over meanwhile.
            if (self.mChar.actionState == "attack" && self.mChar.myCommand == "cartBomb")
            {
                self.mChar.moveSpeed = 0f;
                self.mChar.actionState = "standby";
                self.mChar.actionTime = Time.time;
                self.mChar.myCommand = "none";
                // Resetting the interpolation targets on other clients stops the hero from sliding
                // toward an old synced position.
                if (!self.mChar.isMine)
                {
                    self.mChar.nPosition = self.transform.position;
                    self.mChar.oPosition = self.transform.position;
                    self.mChar.nDirection = self.transform.forward;
                }
            }
        }
    }
    
    [System.Serializable] internal sealed class OnWarCapitalGenerator : Boo.Lang.GenericGenerator<WaitForSeconds> {
        internal int nWarCapitalID;
        internal Mole self;
        
        public OnWarCapitalGenerator (int nWarCapitalID, Mole self_) {
            this.nWarCapitalID = nWarCapitalID;
            self = self_;
        }
        
        public override IEnumerator<WaitForSeconds> GetEnumerator () {
            // The first volley can come no sooner than 12 s after placement. Later volleys wait 24
            // s, set on line 130, and the loop checks every 6 s.
            float nextFireTime = Time.time + 12f;
            // The ID check stops an older routine when a newer capital replaces this one. Without
            // it, two loops could fire for the same hero.
            while (self.warCapital && self.warCapitalID == nWarCapitalID)
            {
                CharacterControl capitalChar = ((CharacterControl) (self.warCapital.GetComponent(typeof(CharacterControl))));
                if (capitalChar && Time.time > nextFireTime && self.mChar.hp > 0 && capitalChar.isMine && capitalChar.hp > 0)
                {
                    // Only the client that owns the capital searches for targets. The returned
                    // list is used again after the 3 s wait, so targets found now are the ones
                    // shot at later.
                    UnityScript.Lang.Array targets = Damage.RemoveDeadChar(Damage.FindAreaTarget(self.warCapital.transform.position, 36f, 10f, 130816 - (1 << self.warCapital.layer)));
                    if (targets.length > 0)
                    {
                        nextFireTime = Time.time + 24f;
                        // The owner starts the volley locally and sends the same call to the other
                        // clients, so every client plays the launch effect.
                        self.StartCoroutine(self.RPC_warCapital_fire(self.warCapital.transform.position, self.warCapital.transform.forward, 0));
                        self.ActionEvent("RPC_warCapital_fire", self.warCapital.transform.position, self.warCapital.transform.forward, 0);
                        yield return new WaitForSeconds(3f);
                        
                        if (!self.warCapital) yield break;
                        for (int i = 0; i < 8; i++)
                        {
                            // Each of the 8 shots picks a random entry, so the same target can be
                            // hit more than once while another gets nothing.
                            GameObject target = ((GameObject) (targets[UnityEngine.Random.Range(0, targets.length)]));
                            if (target)
                            {
                                CharacterControl targetChar = ((CharacterControl) (target.GetComponent(typeof(CharacterControl))));
                                if (targetChar)
                                {
                                    // Missiles land within 2 units of the target on the flat
                                    // plane. Their direction is taken from the capital to that
                                    // landing point.
                                    Vector3 missilePos = target.transform.position + Math.vFlat(2f * UnityEngine.Random.insideUnitSphere);
                                    Vector3 missileDir = Math.vFlat(missilePos - self.warCapital.transform.position).normalized;
                                    self.RPC_warMissile_fire(missilePos, missileDir, targetChar.ActorNr);
                                    self.ActionEvent("RPC_warMissile_fire", missilePos, missileDir, targetChar.ActorNr);
                                }
                            }
                            yield return new WaitForSeconds(0.25f);
                            
                            // Each 0.25 s wait can outlive the capital or its replacement, so both
                            // are checked again before the next missile.
                            if (!self.warCapital || self.warCapitalID != nWarCapitalID) yield break;
                        }
                    }
                }
                yield return new WaitForSeconds(6f);
            }
        }
    }
    
    [System.Serializable] internal sealed class WarCapitalFireGenerator : Boo.Lang.GenericGenerator<WaitForSeconds> {
        internal Vector3 firePos;
        internal Vector3 fireDir;
        internal Mole self;
        
        public WarCapitalFireGenerator (Vector3 firePos, Vector3 fireDir, Mole self_) {
            this.firePos = firePos;
            this.fireDir = fireDir;
            self = self_;
        }
        
        public override IEnumerator<WaitForSeconds> GetEnumerator () {
            for (int i = 0; i < 8; i++)
            {
                Vector3 offset = default(Vector3);
                // Each of the 8 shots has its own launch offset, so successive missiles leave from
                // different spots on the turret.
                if (i == 0) offset = new Vector3(-0.6f, 2.7f, 0f); else if (i == 1) offset = new Vector3(0.2f, 2.2f, 0f); else if (i == 2) offset = new Vector3(0.6f, 2.2f, 0f); else if (i == 3) offset = new Vector3(-0.2f, 2.2f, 0f); else if (i == 4) offset = new Vector3(0.2f, 2.7f, 0f); else if (i == 5) offset = new Vector3(-0.6f, 2.2f, 0f); else if (i == 6) offset = new Vector3(-0.2f, 2.7f, 0f); else if (i == 7) offset = new Vector3(0.6f, 2.7f, 0f);
                if (!self.warCapitalFireEffect) self.warCapitalFireEffect = ((GameObject) (Resources.Load("GameAssets/Characters/Heroes/Mole/Effects/warCapital_fire", typeof(GameObject))));
                if (self.warCapitalFireEffect) Object.Instantiate(self.warCapitalFireEffect, firePos + offset, Quaternion.LookRotation(fireDir)); else Debug.LogError("Cannot find warCapital_fire effect");
                // The 8 launches are 0.15 s apart, so the whole volley takes about 1.2 s.
                yield return new WaitForSeconds(0.15f);
            }
        }
    }
    
    [System.Serializable] internal sealed class ObsidianFangGenerator : Boo.Lang.GenericGenerator<WaitForSeconds> {
        internal Mole self;
        
        public ObsidianFangGenerator (Mole self_) {
            self = self_;
        }
        
        public override IEnumerator<WaitForSeconds> GetEnumerator () {
            self.mChar.addTimeOut("obsidianFang", 600f);
            if (PlayerPrefs.GetInt("pvoice", 1) != 0 && (self.mChar.isMine || Game.mGameType > 4 && Game.mTeam == self.mChar.mOriginalLayer - 7))
            {
                if (UnityEngine.Random.Range(0, 2) == 0)
                {
                    if (!self.obsidianFangVoice1) self.obsidianFangVoice1 = ((AudioClip) (Resources.Load("GameAssets/Characters/Heroes/Wolf/Voices/obsidianFang1", typeof(AudioClip))));
                    if (self.obsidianFangVoice1) self.audio.PlayOneShot(self.obsidianFangVoice1, !self.mChar.isMine ? 0.75f : 1f); else Debug.LogError("Cannot find obsidianFang1 voice");
                }
                else
                {
                    if (!self.obsidianFangVoice2) self.obsidianFangVoice2 = ((AudioClip) (Resources.Load("GameAssets/Characters/Heroes/Wolf/Voices/obsidianFang2", typeof(AudioClip))));
                    if (self.obsidianFangVoice2) self.audio.PlayOneShot(self.obsidianFangVoice2, !self.mChar.isMine ? 0.75f : 1f); else Debug.LogError("Cannot find obsidianFang2 voice");
                }
            }
            // Sound plays on every client, but only the owner deals damage. Other clients see the
            // hit effects through the synced call.
            if (!self.mChar.isMine) yield break;
            int level = Mathf.Clamp(CharacterData.getTypeLv("Wolf"), 0, 60);
            // When the hero type's level is above the caster's level, the two are averaged and
            // floored. For example, type level 40 and caster level 20 give floor(0.5 × 60) = 30.
            if (level > self.mChar.Lv) level = Mathf.FloorToInt(0.5f * (level + self.mChar.Lv));
            if (level > 0)
            {
                CameraEffect cEffect = ((CameraEffect) (Camera.main.gameObject.GetComponent(typeof(CameraEffect))));
                int layerMask = 130816 - (1 << self.gameObject.layer);
                UnityScript.Lang.Array targets = Damage.FindAreaTarget(self.myTransform.position, 24f, 4f, layerMask);
                int hitCount = 0;
                foreach (GameObject target in targets)
                {
                    // At most 6 targets are tried. hitCount rises even when a hit does nothing, so
                    // every later target still gets the higher damage.
                    if (hitCount >= 6) break;
                    // Damage is 0.5 × level × (5 + hitCount). At level 30 the first target takes
                    // 75 and the sixth takes 150.
                    if (self.mChar.hit(0xAB, target, ((int) (0.5f * level * (5 + hitCount))), 0, 0, Vector3.zero) != 0)
                    {
                        Vector3 hitPos = default(Vector3);
                        if (target.collider) hitPos = target.collider.bounds.center; else hitPos = target.transform.position + Vector3.up;
                        Vector3 hitDir = UnityEngine.Random.insideUnitSphere;
                        self.RPC_obsidianFang_hit(hitPos, hitDir, 0);
                        self.ActionEvent("RPC_obsidianFang_hit", hitPos, hitDir, 0);
                        if (cEffect && self.gameObject == Game.mPlayer) cEffect.AddColorRamp("whiteRamp", "zoomMask", 1f, new Vector4(0.07f, 0f, 0.03f, 0f));
                    }
                    hitCount++;
                    // The 0.2 s wait spreads the hits out over time. The target list is not
                    // searched again, so it may hold characters that died during the waits.
                    yield return new WaitForSeconds(0.2f);
                }
            }
            else Debug.LogError("Support Skill Error");
        }
    }
    
    [System.Serializable] internal sealed class AssassinateGenerator : Boo.Lang.GenericGenerator<WaitForSeconds> {
        internal int tID;
        internal Mole self;
        
        public AssassinateGenerator (int tID, Mole self_) {
            this.tID = tID;
            self = self_;
        }
        
        public override IEnumerator<WaitForSeconds> GetEnumerator () {
            self.mChar.addTimeOut("assassinate", 600f);
            if (PlayerPrefs.GetInt("pvoice", 1) != 0 && (self.mChar.isMine || Game.mGameType > 4 && Game.mTeam == self.mChar.mOriginalLayer - 7))
            {
                if (UnityEngine.Random.Range(0, 2) == 0)
                {
                    if (!self.assassinateVoice1) self.assassinateVoice1 = ((AudioClip) (Resources.Load("GameAssets/Characters/Heroes/Cat/Voices/assassinate1", typeof(AudioClip))));
                    if (self.assassinateVoice1) self.audio.PlayOneShot(self.assassinateVoice1, !self.mChar.isMine ? 0.75f : 1f); else Debug.LogError("Cannot find assassinate1 voice");
                }
                else
                {
                    if (!self.assassinateVoice2) self.assassinateVoice2 = ((AudioClip) (Resources.Load("GameAssets/Characters/Heroes/Cat/Voices/assassinate2", typeof(AudioClip))));
                    if (self.assassinateVoice2) self.audio.PlayOneShot(self.assassinateVoice2, !self.mChar.isMine ? 0.75f : 1f); else Debug.LogError("Cannot find assassinate2 voice");
                }
            }
            // A target ID of 0 means there is no target, so only the voice plays.
            if (tID == 0) yield break;
            GameObject target = ((GameObject) (PhotonClient.ActorNrList[tID]));
            // The red flash appears only on the screen of the caster or the victim.
            if (target) if (self.gameObject == Game.mPlayer || target == Game.mPlayer)
            {
                CameraEffect cEffect = ((CameraEffect) (Camera.main.gameObject.GetComponent(typeof(CameraEffect))));
                cEffect.AddColorRamp("redRamp", "none", 1f, new Vector4(0.1f, 0.1f, 0f, 0f));
            }
            yield return new WaitForSeconds(0.2f);
            
            if (target)
            {
                if (!self.assassinateHitEffect) self.assassinateHitEffect = ((GameObject) (Resources.Load("GameAssets/Characters/Heroes/Cat/Effects/assassinate_hit", typeof(GameObject))));
                if (self.assassinateHitEffect) Object.Instantiate(self.assassinateHitEffect, target.collider.bounds.center, Quaternion.identity); else Debug.LogError("Cannot find assassinate_hit Effect");
            }
            // Only the owner, and only while alive, deals damage. The effect above still plays on
            // every client.
            if (self.mChar.isMine && self.mChar.hp > 0)
            {
                int level = Mathf.Clamp(CharacterData.getTypeLv("Cat"), 0, 60);
                if (level > self.mChar.Lv) level = Mathf.FloorToInt(0.5f * (level + self.mChar.Lv));
                if (level > 0 && target)
                {
                    // A closer target takes more damage. At distance 5 the factor is 35. At
                    // distance 30 or more it is held at 10.
                    float distFactor = Mathf.Clamp(40f - (target.transform.position - self.myTransform.position).magnitude, 10f, 40f);
                    CharacterControl targetChar = ((CharacterControl) (target.GetComponent(typeof(CharacterControl))));
                    // With level 30 at distance 5 the damage is 0.5 × 30 × 35 = 525. It is always
                    // capped at half the target's maximum hp.
                    if (targetChar) self.mChar.hit(0xAF, target, ((int) Mathf.Min(0.5f * level * distFactor, 0.5f * targetChar.mhp)), 0, 0, Vector3.zero);
                }
                else Debug.LogError("Support Skill Error");
            }
        }
    }
    
    [System.Serializable] internal sealed class MineWalkerGenerator : Boo.Lang.GenericGenerator<WaitForSeconds> {
        internal Mole self;
        
        public MineWalkerGenerator (Mole self_) {
            self = self_;
        }
        
        public override IEnumerator<WaitForSeconds> GetEnumerator () {
            self.mChar.addTimeOut("mineWalker", 600f);
            self.onSupport();
            if (!self.mineWalkerRingEffect) self.mineWalkerRingEffect = ((GameObject) (Resources.Load("GameAssets/Characters/Heroes/Mole/Effects/mineWalker_ring", typeof(GameObject))));
            if (self.mineWalkerRingEffect) self.mChar.createEffect(self.mineWalkerRingEffect, self.myTransform.position, Quaternion.identity); else Debug.LogError("Cannot find mineWalker_ring Effect");
            if (!self.mChar.isMine) yield break;
            int level = Mathf.Clamp(CharacterData.getTypeLv("Mole"), 0, 60);
            if (level > self.mChar.Lv) level = Mathf.FloorToInt(0.5f * (level + self.mChar.Lv));
            if (level > 0)
            {
                // 24 ticks of 0.5 s give 12 s of aura. Each tick runs a new search around the
                // hero's current position.
                for (int tick = 0; tick < 24; tick++)
                {
                    yield return new WaitForSeconds(0.5f);
                    
                    // Ticks while the hero is dead deal nothing, but they still use up part of the
                    // duration.
                    if (self.mChar.hp > 0)
                    {
                        int layerMask = 130816 - (1 << self.gameObject.layer);
                        UnityScript.Lang.Array targets = Damage.FindAreaTarget(self.myTransform.position, 4f, 4f, layerMask);
                        foreach (GameObject target in targets)
                        {
                            // Damage uses squared distance. At level 30 a target 2 units away gets
                            // floor(30 × 0.04 × 36) = 43.
                            int damage = Mathf.FloorToInt(level * 0.04f * (40f - (target.transform.position - self.myTransform.position).sqrMagnitude));
                            self.mChar.hit(0xB1, target, damage, 1, 0, Vector3.zero);
                        }
                    }
                }
            }
            else Debug.LogError("Support Skill Error");
        }
    }
    
#if MOLE_REPEAT // orphan coroutine fragment (no body in any piece, no caller)
    [System.Serializable] internal sealed partial class MoleRoutine : Boo.Lang.GenericGenerator<WaitForSeconds> {
        internal Mole self;
        
        public MoleRoutine (Mole self_) {
            self = self_;
        }
    }
#endif
}
