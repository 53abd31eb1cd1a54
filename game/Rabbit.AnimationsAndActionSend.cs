/*
 * Loads animation clips for the Rabbit character on demand and turns named actions into compact
 * numeric events sent through PhotonClient. AddAnimation maps a known clip name to a prefab path
 * under Resources. It finds the clip of that same name on the prefab's Animation component and
 * registers it on this object's animation, so the clip can then be played by name. ActionEvent
 * does anything only while PhotonClient is initialized. It maps an action string to an integer
 * code, scales two positions to integers, and packs them with a target id into a byte-keyed
 * Hashtable sent as one event for mChar.ActorNr. The three contract-create actions also call
 * RPC_contract_create locally before the event is sent.
 */
using System;
using UnityEngine;
using Hashtable = System.Collections.Hashtable;

public partial class Rabbit : MonoBehaviour
{
    /// <summary>
    /// Returns true only when this call newly adds a clip. It returns false for a clip that is
    /// already present, an unrecognized name, a prefab that fails to load, a prefab without an
    /// Animation component, or an Animation with no state named exactly nAnimationName. Calling it
    /// again for a loaded clip stops at the first check without touching Resources.
    /// </summary>
    public virtual bool AddAnimation( string nAnimationName )
    {
        // The Animation indexer yields the AnimationState registered under that name, or null when
        // there is none. Unity's implicit bool conversion turns that into a presence test, so a
        // clip already added by an earlier call or set up in the editor is never added twice.
        if (animation[nAnimationName])
            return false;

        // Stays null for any name not listed in the switch, which sends control straight to the
        // final return false.
        GameObject go = null;
        
        // Each case name is used three times: as the last segment of the Resources path, as the
        // state name searched on the loaded prefab, and as the name the clip is registered under.
        // Supporting a new clip therefore needs a new case here plus a prefab at the matching path
        // whose Animation holds a state of the same name. Matching is exact and case-sensitive, so
        // "Run" matches no case.
        switch (nAnimationName)
        {
            // Resources.Load returns null when nothing of type GameObject exists at the path.
            // Casting null to GameObject is allowed, so a missing prefab shows up later as a
            // failed go test rather than as an exception here.
            case "root":
                go = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Rabbit/Animations/root", typeof(GameObject));
                break;
            case "run":
                go = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Rabbit/Animations/run", typeof(GameObject));
                break;
            case "ko":
                go = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Rabbit/Animations/ko", typeof(GameObject));
                break;
            case "getUp":
                go = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Rabbit/Animations/getUp", typeof(GameObject));
                break;
            case "falling":
                go = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Rabbit/Animations/falling", typeof(GameObject));
                break;
            case "nAttack":
                go = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Rabbit/Animations/nAttack", typeof(GameObject));
                break;
            case "cAttack1":
                go = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Rabbit/Animations/cAttack1", typeof(GameObject));
                break;
            case "cAttack2":
                go = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Rabbit/Animations/cAttack2", typeof(GameObject));
                break;
            case "cAttack3":
                go = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Rabbit/Animations/cAttack3", typeof(GameObject));
                break;
            case "bounce1":
                go = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Rabbit/Animations/bounce1", typeof(GameObject));
                break;
            case "bounce2":
                go = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Rabbit/Animations/bounce2", typeof(GameObject));
                break;
            case "statScan":
                go = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Rabbit/Animations/statScan", typeof(GameObject));
                break;
            case "mix1":
                go = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Rabbit/Animations/mix1", typeof(GameObject));
                break;
            case "mix2":
                go = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Rabbit/Animations/mix2", typeof(GameObject));
                break;
            case "mix3":
                go = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Rabbit/Animations/mix3", typeof(GameObject));
                break;
            case "mix4":
                go = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Rabbit/Animations/mix4", typeof(GameObject));
                break;
            case "maim":
                go = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Rabbit/Animations/maim", typeof(GameObject));
                break;
            case "medicalShot":
                go = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Rabbit/Animations/medicalShot", typeof(GameObject));
                break;
            case "rapidTrance":
                go = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Rabbit/Animations/rapidTrance", typeof(GameObject));
                break;
            case "gorgonShot":
                go = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Rabbit/Animations/gorgonShot", typeof(GameObject));
                break;
            case "gilShot":
                go = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Rabbit/Animations/gilShot", typeof(GameObject));
                break;
            case "backpack":
                go = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Rabbit/Animations/backpack", typeof(GameObject));
                break;
            case "fourShot":
                go = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Rabbit/Animations/fourShot", typeof(GameObject));
                break;
            case "circleShot":
                go = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Rabbit/Animations/circleShot", typeof(GameObject));
                break;
            case "shootingArray":
                go = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Rabbit/Animations/shootingArray", typeof(GameObject));
                break;
            case "mall1":
                go = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Rabbit/Animations/mall1", typeof(GameObject));
                break;
            case "mall2":
                go = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Rabbit/Animations/mall2", typeof(GameObject));
                break;
            case "truceTrading":
                go = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Rabbit/Animations/truceTrading", typeof(GameObject));
                break;
            case "millionaire":
                go = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Rabbit/Animations/millionaire", typeof(GameObject));
                break;
            case "tenShot":
                go = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Rabbit/Animations/tenShot", typeof(GameObject));
                break;
            case "extravagance":
                go = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Rabbit/Animations/extravagance", typeof(GameObject));
                break;
            case "wave":
                go = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Rabbit/Animations/wave", typeof(GameObject));
                break;
            case "bow":
                go = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Rabbit/Animations/bow", typeof(GameObject));
                break;
            case "sit":
                go = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Rabbit/Animations/sit", typeof(GameObject));
                break;
            case "sleep":
                go = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Rabbit/Animations/sleep", typeof(GameObject));
                break;
            case "laugh":
                go = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Rabbit/Animations/laugh", typeof(GameObject));
                break;
            case "cry":
                go = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Rabbit/Animations/cry", typeof(GameObject));
                break;
            case "cheer":
                go = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Rabbit/Animations/cheer", typeof(GameObject));
                break;
            case "beg":
                go = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Rabbit/Animations/beg", typeof(GameObject));
                break;
            case "talk":
                go = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Rabbit/Animations/talk", typeof(GameObject));
                break;
            case "pose":
                go = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Rabbit/Animations/pose", typeof(GameObject));
                break;
            // The numbered pose variants are separate prefabs, each loaded only when its own exact
            // name is requested; "pose" alone loads a different prefab from any of them.
            case "pose5":
                go = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Rabbit/Animations/pose5", typeof(GameObject));
                break;
            case "pose15":
                go = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Rabbit/Animations/pose15", typeof(GameObject));
                break;
            case "pose25":
                go = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Rabbit/Animations/pose25", typeof(GameObject));
                break;
            case "pose35":
                go = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Rabbit/Animations/pose35", typeof(GameObject));
                break;
            case "pose45":
                go = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Rabbit/Animations/pose45", typeof(GameObject));
                break;
            case "pose46":
                go = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Rabbit/Animations/pose46", typeof(GameObject));
                break;
            case "pose58":
                go = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Rabbit/Animations/pose58", typeof(GameObject));
                break;
            case "pose65":
                go = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Rabbit/Animations/pose65", typeof(GameObject));
                break;
            case "pose66":
                go = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Rabbit/Animations/pose66", typeof(GameObject));
                break;
            case "battle":
                go = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Rabbit/Animations/battle", typeof(GameObject));
                break;
            case "dance":
                go = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Rabbit/Animations/dance", typeof(GameObject));
                break;
        }
        
        // Unity's bool conversion treats a null or destroyed object as false, so this one test
        // covers both a name that matched no case and a path that loaded nothing.
        if (go)
        {
            // The Animation component is read from the loaded prefab asset itself, without
            // instantiating it; only a clip reference is taken from it.
            Animation lAnim = (Animation)go.GetComponent(typeof(Animation));
            // A prefab that loads but carries no Animation component makes GetComponent return
            // null, which this test sends on to the final return false.
            if (lAnim)
            {
                // Enumerating an Animation yields one AnimationState per clip it holds. A prefab
                // may carry several, so the loop looks for the one whose name equals the requested
                // name and ignores the rest.
                foreach (AnimationState state in lAnim)
                {
                    // The state name must equal the requested name exactly; a prefab whose clip is
                    // stored under a different name loads successfully but adds nothing.
                    if (state.name == nAnimationName)
                    {
                        // The clip is registered on this object's animation under nAnimationName,
                        // the same key the indexer test at the top checks, so a second call with
                        // this name returns false there.
                        animation.AddClip(state.clip, nAnimationName);
                        // Returns on the first match, so if the prefab held two states with the
                        // same name, only the first one enumerated is used.
                        return true;
                    }
                }
            }
        }
        
        // Reached for unknown names, missing prefabs, prefabs without an Animation, or no matching
        // state; nothing on this object changes in any of these cases.
        return false;
    }
    
    // Network Calls

    public virtual void ActionEvent(string ActionName, Vector3 nPos, Vector3 tPos, int tID)
    {
        // When the client is not initialized the whole call does nothing. No code is computed, no
        // error is logged, no event is sent, and the contract-create local calls below are skipped
        // too.
        if (PhotonClient.IsInitialized())
        {
            // Zero is the code sent when the name matches none of the branches below. The error at
            // the end of the chain is logged, but the event is still built and sent carrying this
            // zero.
            int Action = 0;
            
            // Comparisons are exact, case-sensitive and tried in order until one matches, and only
            // the integer, never the name, goes into the event. Many follow-up names ending in
            // _hit or _create get the negative of a related positive code: RPC_nAttack is 1 and
            // RPC_nAttack_hit is -1, RPC_gilShot1 is 301 and RPC_gilShot_hit is -301. Others break
            // the pattern: RPC_healingField_cast is 4421, and RPC_herbFinder1 is -321 without a
            // suffix. The emo_ names carry no RPC_ prefix and must be passed that way.
            if (ActionName == "RPC_nAttack")
                Action = 1;
            else if (ActionName == "RPC_nAttack_hit")
                Action = -1;
            else if (ActionName == "RPC_cAttack1")
                Action = 11;
            else if (ActionName == "RPC_cAttack2")
                Action = 12;
            else if (ActionName == "RPC_cAttack0")
                Action = 13;
            else if (ActionName == "RPC_cAttack_hit")
                Action = -11;
            else if (ActionName == "RPC_useItem")
                Action = 80;
            else if (ActionName == "RPC_useMount")
                Action = 81;
            else if (ActionName == "RPC_useCoin")
                Action = 82;
            else if (ActionName == "RPC_petEffect")
                Action = 86;
            else if (ActionName == "RPC_activateIcon1")
                Action = 87;
            else if (ActionName == "RPC_activateIcon2")
                Action = 88;
            else if (ActionName == "RPC_bounce1")
                Action = 121;
            else if (ActionName == "RPC_bounce2")
                Action = 122;
            else if (ActionName == "RPC_bounce0")
                Action = -121;
            else if (ActionName == "RPC_statScan1")
                Action = 123;
            else if (ActionName == "RPC_obsidianFang")
                Action = 171;
            else if (ActionName == "RPC_obsidianFang_hit")
                Action = -171;
            else if (ActionName == "RPC_stunningGround")
                Action = 172;
            else if (ActionName == "RPC_psalmOfEnergy")
                Action = 173;
            else if (ActionName == "RPC_seaAegis")
                Action = 174;
            else if (ActionName == "RPC_assassinate")
                Action = 175;
            else if (ActionName == "RPC_zephyrLore")
                Action = 176;
            else if (ActionName == "RPC_mineWalker")
                Action = 177;
            else if (ActionName == "RPC_replenishment")
                Action = 178;
            else if (ActionName == "RPC_elementalBound")
                Action = 179;
            else if (ActionName == "RPC_divineChannel")
                Action = 180;
            else if (ActionName == "RPC_astralShift")
                Action = 181;
            else if (ActionName == "RPC_bloodCarnage")
                Action = 182;
            else if (ActionName == "RPC_maimShot1")
                Action = 201;
            else if (ActionName == "RPC_maimShot2")
                Action = 202;
            else if (ActionName == "RPC_maimShot3")
                Action = 203;
            else if (ActionName == "RPC_maimShot4")
                Action = 204;
            else if (ActionName == "RPC_maimShot_hit")
                Action = -201;
            else if (ActionName == "RPC_mix1")
                Action = 211;
            else if (ActionName == "RPC_mix2")
                Action = 212;
            else if (ActionName == "RPC_mix3")
                Action = 213;
            else if (ActionName == "RPC_mix4")
                Action = 214;
            else if (ActionName == "RPC_mix_cast1")
                Action = 215;
            else if (ActionName == "RPC_mix_cast2")
                Action = 216;
            else if (ActionName == "RPC_mix_cast3")
                Action = 217;
            else if (ActionName == "RPC_mix_cast4")
                Action = 218;
            else if (ActionName == "RPC_potion_hit")
                Action = -210;
            else if (ActionName == "RPC_mix_create1")
                Action = -211;
            else if (ActionName == "RPC_mix_create2")
                Action = -212;
            else if (ActionName == "RPC_mix_create3")
                Action = -213;
            else if (ActionName == "RPC_mix_create4")
                Action = -214;
            else if (ActionName == "RPC_shake1")
                Action = 221;
            else if (ActionName == "RPC_shake2")
                Action = 222;
            else if (ActionName == "RPC_shake3")
                Action = 223;
            else if (ActionName == "RPC_miracleBlend1")
                Action = 224;
            else if (ActionName == "RPC_shake_cast1")
                Action = 225;
            else if (ActionName == "RPC_shake_cast2")
                Action = 226;
            else if (ActionName == "RPC_shake_cast3")
                Action = 227;
            else if (ActionName == "RPC_miracleBlend_cast1")
                Action = 228;
            else if (ActionName == "RPC_shake_create1")
                Action = -221;
            else if (ActionName == "RPC_shake_create2")
                Action = -222;
            else if (ActionName == "RPC_shake_create3")
                Action = -223;
            else if (ActionName == "RPC_miracleBlend_create1")
                Action = -224;
            else if (ActionName == "RPC_miracleBlend_create2")
                Action = -225;
            else if (ActionName == "RPC_miracleBlend_create3")
                Action = -226;
            else if (ActionName == "RPC_miracleBlend_create4")
                Action = -227;
            else if (ActionName == "RPC_miracleBlend_create5")
                Action = -228;
            else if (ActionName == "RPC_miracleBlend_create6")
                Action = -229;
            else if (ActionName == "RPC_stickyGum1")
                Action = 241;
            else if (ActionName == "RPC_stickyGum2")
                Action = 242;
            else if (ActionName == "RPC_acidicField1")
                Action = 243;
            else if (ActionName == "RPC_acidicField2")
                Action = 244;
            else if (ActionName == "RPC_stickyGum_cast1")
                Action = 245;
            else if (ActionName == "RPC_stickyGum_cast2")
                Action = 246;
            else if (ActionName == "RPC_acidicField_cast1")
                Action = 247;
            else if (ActionName == "RPC_acidicField_cast2")
                Action = 248;
            else if (ActionName == "RPC_stickyGum_create1")
                Action = -245;
            else if (ActionName == "RPC_stickyGum_create2")
                Action = -246;
            else if (ActionName == "RPC_acidicField_create1")
                Action = -247;
            else if (ActionName == "RPC_acidicField_create2")
                Action = -248;
            else if (ActionName == "RPC_medicalShot1")
                Action = 251;
            else if (ActionName == "RPC_medicalShot2")
                Action = 252;
            else if (ActionName == "RPC_medicalShot3")
                Action = 253;
            else if (ActionName == "RPC_medicalShot4")
                Action = 254;
            else if (ActionName == "RPC_immuneShot_hit")
                Action = -251;
            else if (ActionName == "RPC_boostShot_hit")
                Action = -252;
            else if (ActionName == "RPC_heatShot_hit")
                Action = -253;
            else if (ActionName == "RPC_lifeShot_hit")
                Action = -254;
            else if (ActionName == "RPC_rapidTrance1")
                Action = 264;
            else if (ActionName == "RPC_gorgonShot1")
                Action = 271;
            else if (ActionName == "RPC_gorgonShot2")
                Action = 272;
            else if (ActionName == "RPC_gorgonShot_hit")
                Action = -271;
            else if (ActionName == "RPC_gilShot1")
                Action = 301;
            else if (ActionName == "RPC_gilShot2")
                Action = 302;
            else if (ActionName == "RPC_gilShot3")
                Action = 303;
            else if (ActionName == "RPC_gilShot4")
                Action = 304;
            else if (ActionName == "RPC_gilShot_hit")
                Action = -301;
            else if (ActionName == "RPC_backpack1")
                Action = 322;
            else if (ActionName == "RPC_backpack2")
                Action = 324;
            else if (ActionName == "RPC_herbFinder1")
                Action = -321;
            else if (ActionName == "RPC_herbFinder2")
                Action = -323;
            else if (ActionName == "RPC_backpack_hit")
                Action = -322;
            else if (ActionName == "RPC_fourShot1")
                Action = 331;
            else if (ActionName == "RPC_fourShot2")
                Action = 332;
            else if (ActionName == "RPC_circleShot1")
                Action = 333;
            else if (ActionName == "RPC_circleShot2")
                Action = 334;
            else if (ActionName == "RPC_fourShot_hit")
                Action = -331;
            else if (ActionName == "RPC_circleShot_hit")
                Action = -333;
            else if (ActionName == "RPC_mall1")
                Action = 341;
            else if (ActionName == "RPC_mall2")
                Action = 342;
            else if (ActionName == "RPC_truceTrading1")
                Action = 343;
            else if (ActionName == "RPC_truceTrading2")
                Action = 344;
            else if (ActionName == "RPC_mall_setup")
                Action = 345;
            else if (ActionName == "RPC_mall_open")
                Action = 346;
            else if (ActionName == "RPC_truceTrading_fire1")
                Action = 347;
            else if (ActionName == "RPC_truceTrading_fire2")
                Action = 348;
            else if (ActionName == "RPC_mall_close")
                Action = 349;
            else if (ActionName == "RPC_shootingArray1")
                Action = 351;
            else if (ActionName == "RPC_shootingArray2")
                Action = 352;
            else if (ActionName == "RPC_shotgun1")
                Action = 353;
            else if (ActionName == "RPC_shotgun2")
                Action = 354;
            else if (ActionName == "RPC_shootingArray_hit")
                Action = -351;
            else if (ActionName == "RPC_shootingArray_finalhit")
                Action = -352;
            else if (ActionName == "RPC_shotgun_hit")
                Action = -353;
            else if (ActionName == "RPC_millionaire1")
                Action = 371;
            else if (ActionName == "RPC_millionaire2")
                Action = 372;
            else if (ActionName == "RPC_healingField")
                Action = 442;
            else if (ActionName == "RPC_healingField_cast")
                Action = 4421;
            else if (ActionName == "RPC_healingField_create")
                Action = 4422;
            else if (ActionName == "RPC_kneeShot_hit")
                Action = -402;
            else if (ActionName == "RPC_diamondShot")
                Action = 403;
            else if (ActionName == "RPC_diamondShot_hit")
                Action = -403;
            else if (ActionName == "RPC_fromTheAbove")
                Action = 421;
            else if (ActionName == "RPC_snipeShot_hit")
                Action = -431;
            else if (ActionName == "RPC_tenShot")
                Action = 433;
            else if (ActionName == "RPC_tenShot_hit")
                Action = -433;
            else if (ActionName == "RPC_extravagance")
                Action = 443;
            else if (ActionName == "RPC_contract1")
                Action = 4341;
            else if (ActionName == "RPC_contract2")
                Action = 4342;
            else if (ActionName == "RPC_contract3")
                Action = 4343;
            else if (ActionName == "RPC_contract_create1")
            {
                // The three contract-create branches are the only ones in the chain that do more
                // than set the code; each also calls RPC_contract_create locally.
                Action = -4341;
                // Runs before the event is assembled and sent, with the unscaled nPos, tPos and
                // tID given to this method, plus the index 1, 2 or 3 matching the branch. It
                // receives the raw Vector3 values, not the rounded integers computed below.
                RPC_contract_create(nPos, tPos, tID, 1);
            }
            else if (ActionName == "RPC_contract_create2")
            {
                Action = -4342;
                RPC_contract_create(nPos, tPos, tID, 2);
            }
            else if (ActionName == "RPC_contract_create3")
            {
                Action = -4343;
                RPC_contract_create(nPos, tPos, tID, 3);
            }
            else if (ActionName == "RPC_emotion0")
                Action = 500;
            else if (ActionName == "emo_wave")
                Action = 501;
            else if (ActionName == "emo_bow")
                Action = 502;
            else if (ActionName == "emo_sit")
                Action = 503;
            else if (ActionName == "emo_sleep")
                Action = 504;
            else if (ActionName == "emo_laugh")
                Action = 511;
            else if (ActionName == "emo_cry")
                Action = 512;
            else if (ActionName == "emo_cheer")
                Action = 513;
            else if (ActionName == "emo_beg")
                Action = 514;
            else if (ActionName == "emo_chat")
                Action = 521;
            else if (ActionName == "emo_pose")
                Action = 522;
            else if (ActionName == "emo_battle")
                Action = 523;
            else if (ActionName == "emo_dance")
                Action = 524;
            else
                Debug.LogError("Unknown Action Command: " + ActionName);
            
            // nPos is sent as fixed point with 50 steps per unit, a resolution of 0.02. For
            // example, nPos.x = 12.345 gives 617.25, which rounds to 617, standing for 12.34.
            // Negative values stay negative: -1.006 gives -50.3, which rounds to -50.
            int nPosX = Mathf.RoundToInt(nPos.x * 50.0f);
            int nPosY = Mathf.RoundToInt(nPos.y * 50.0f);
            int nPosZ = Mathf.RoundToInt(nPos.z * 50.0f);
            // tPos uses a finer scale of 200 steps per unit, a resolution of 0.005. For example,
            // tPos.x = 0.707 gives 141.4, which rounds to 141. Both positions pass through the
            // same cInt16 conversion, so the larger factor fits tPos components into a range a
            // quarter as wide as nPos components for the same integer limits.
            int tPosX = Mathf.RoundToInt(200.0f * tPos.x);
            int tPosY = Mathf.RoundToInt(200.0f * tPos.y);
            int tPosZ = Mathf.RoundToInt(200.0f * tPos.z);
            
            // Each field is identified only by its byte key, so the order of the Add calls does
            // not matter; only the key-value pairs do. Adding the same key twice would throw,
            // which is why each field has its own key.
            Hashtable data = new Hashtable();
            // For a name that matched no branch, this is the 0 left in Action. The largest
            // magnitudes in the chain are the four-digit contract and healing-field codes such as
            // 4421 and -4343.
            data.Add((byte)0x78, PhotonClient.cInt16(Action));
            // The three nPos components take consecutive keys; the tPos components use a separate
            // run of keys further on.
            data.Add((byte)0x7A, PhotonClient.cInt16(nPosX));
            data.Add((byte)0x7B, PhotonClient.cInt16(nPosY));
            data.Add((byte)0x7C, PhotonClient.cInt16(nPosZ));
            // These are the 200-scaled tPos values, not the 50-scaled ones, so whatever reads them
            // must divide by 200 to get back units.
            data.Add((byte)0x7E, PhotonClient.cInt16(tPosX));
            data.Add((byte)0x7F, PhotonClient.cInt16(tPosY));
            data.Add((byte)0x80, PhotonClient.cInt16(tPosZ));
            // tID is passed through exactly as the caller gave it, with no scaling, and it goes
            // through the same cInt16 conversion as the other fields.
            data.Add((byte)0x81, PhotonClient.cInt16(tID));
            // Sent once per call under mChar.ActorNr with event code 74, and the two true flags
            // are passed as given. mChar must already be set when any call reaches this point,
            // because its ActorNr is read here.
            PhotonClient.SendEvent(mChar.ActorNr, 74, data, true, true);
        }
    }
}
