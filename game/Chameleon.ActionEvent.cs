/*
 * Loads this character's animation clips on demand and reports its actions to other players
 * through PhotonClient. AddAnimation is a lazy cache: if the animation component already holds a
 * state with the requested name it returns at once. Otherwise it loads a prefab from Resources,
 * finds the AnimationState with the same name in that prefab's Animation component, and copies its
 * clip into this character's animation. ActionEvent turns an action string into a numeric ID and
 * scales the two positions to integers. It packs those values and the target ID into a byte-keyed
 * Hashtable and sends it as event 74 with mChar.ActorNr. The two methods share no state besides
 * the class's own animation and mChar members.
 */
using System;
using System.Collections;
using UnityEngine;


public partial class Chameleon
{
    /// <summary>
    /// Returns true when the clip is already present or has just been added, and false for any name
    /// outside the switch. It also returns false when the resource is missing, the prefab has no
    /// Animation component, or no state in that prefab carries exactly this name. Being virtual, a
    /// subclass may replace the whole lookup.
    /// </summary>
    public virtual bool AddAnimation(string nAnimationName)
    {
        // The indexer yields the matching AnimationState or null, and the null state tests false.
        // Because of this check, a clip added once is never loaded again, so callers may call this
        // before every play without repeated Resources.Load work.
        if (animation[nAnimationName])
        {
            return true;
        }
        else
        {
            GameObject gResources = null;
            // Matching is exact and case sensitive. Each case loads a prefab whose path ends in
            // the same string as the name, e.g. "run" loads ".../Chameleon/Animations/run". A name
            // with no case, such as "cAttack5" or "Run", leaves gResources null and the method
            // falls through to return false.
            switch (nAnimationName)
            {
                case "root": gResources = Resources.Load("GameAssets/Characters/Heroes/Chameleon/Animations/root", typeof(GameObject)) as GameObject; break;
                case "run": gResources = Resources.Load("GameAssets/Characters/Heroes/Chameleon/Animations/run", typeof(GameObject)) as GameObject; break;
                case "ko": gResources = Resources.Load("GameAssets/Characters/Heroes/Chameleon/Animations/ko", typeof(GameObject)) as GameObject; break;
                case "getUp": gResources = Resources.Load("GameAssets/Characters/Heroes/Chameleon/Animations/getUp", typeof(GameObject)) as GameObject; break;
                case "falling": gResources = Resources.Load("GameAssets/Characters/Heroes/Chameleon/Animations/falling", typeof(GameObject)) as GameObject; break;
                case "cAttack1": gResources = Resources.Load("GameAssets/Characters/Heroes/Chameleon/Animations/cAttack1", typeof(GameObject)) as GameObject; break;
                case "cAttack2": gResources = Resources.Load("GameAssets/Characters/Heroes/Chameleon/Animations/cAttack2", typeof(GameObject)) as GameObject; break;
                case "cAttack3": gResources = Resources.Load("GameAssets/Characters/Heroes/Chameleon/Animations/cAttack3", typeof(GameObject)) as GameObject; break;
                case "cAttack4": gResources = Resources.Load("GameAssets/Characters/Heroes/Chameleon/Animations/cAttack4", typeof(GameObject)) as GameObject; break;
                case "cast1": gResources = Resources.Load("GameAssets/Characters/Heroes/Chameleon/Animations/cast1", typeof(GameObject)) as GameObject; break;
                case "cast2": gResources = Resources.Load("GameAssets/Characters/Heroes/Chameleon/Animations/cast2", typeof(GameObject)) as GameObject; break;
                case "cast3": gResources = Resources.Load("GameAssets/Characters/Heroes/Chameleon/Animations/cast3", typeof(GameObject)) as GameObject; break;
                case "cast4": gResources = Resources.Load("GameAssets/Characters/Heroes/Chameleon/Animations/cast4", typeof(GameObject)) as GameObject; break;
                case "quickFire1": gResources = Resources.Load("GameAssets/Characters/Heroes/Chameleon/Animations/quickFire1", typeof(GameObject)) as GameObject; break;
                case "quickFire2": gResources = Resources.Load("GameAssets/Characters/Heroes/Chameleon/Animations/quickFire2", typeof(GameObject)) as GameObject; break;
                case "quickFire3": gResources = Resources.Load("GameAssets/Characters/Heroes/Chameleon/Animations/quickFire3", typeof(GameObject)) as GameObject; break;
                case "massShot": gResources = Resources.Load("GameAssets/Characters/Heroes/Chameleon/Animations/massShot", typeof(GameObject)) as GameObject; break;
                case "needlePrison": gResources = Resources.Load("GameAssets/Characters/Heroes/Chameleon/Animations/needlePrison", typeof(GameObject)) as GameObject; break;
                case "backStep": gResources = Resources.Load("GameAssets/Characters/Heroes/Chameleon/Animations/backStep", typeof(GameObject)) as GameObject; break;
                case "poisonVolley": gResources = Resources.Load("GameAssets/Characters/Heroes/Chameleon/Animations/poisonVolley", typeof(GameObject)) as GameObject; break;
                case "rainOfArrow": gResources = Resources.Load("GameAssets/Characters/Heroes/Chameleon/Animations/rainOfArrow", typeof(GameObject)) as GameObject; break; 
                case "leftStride": gResources = Resources.Load("GameAssets/Characters/Heroes/Chameleon/Animations/leftStride", typeof(GameObject)) as GameObject; break;
                case "rightStride": gResources = Resources.Load("GameAssets/Characters/Heroes/Chameleon/Animations/rightStride", typeof(GameObject)) as GameObject; break;
                case "slayer1": gResources = Resources.Load("GameAssets/Characters/Heroes/Chameleon/Animations/slayer1", typeof(GameObject)) as GameObject; break;
                case "slayer2": gResources = Resources.Load("GameAssets/Characters/Heroes/Chameleon/Animations/slayer2", typeof(GameObject)) as GameObject; break;
                case "slayer3": gResources = Resources.Load("GameAssets/Characters/Heroes/Chameleon/Animations/slayer3", typeof(GameObject)) as GameObject; break;
                case "allSlayer1": gResources = Resources.Load("GameAssets/Characters/Heroes/Chameleon/Animations/allSlayer1", typeof(GameObject)) as GameObject; break;
                case "allSlayer2": gResources = Resources.Load("GameAssets/Characters/Heroes/Chameleon/Animations/allSlayer2", typeof(GameObject)) as GameObject; break;
                case "allSlayer3": gResources = Resources.Load("GameAssets/Characters/Heroes/Chameleon/Animations/allSlayer3", typeof(GameObject)) as GameObject; break;
                case "allSlain": gResources = Resources.Load("GameAssets/Characters/Heroes/Chameleon/Animations/allSlain", typeof(GameObject)) as GameObject; break;
                case "skinShift": gResources = Resources.Load("GameAssets/Characters/Heroes/Chameleon/Animations/skinShift", typeof(GameObject)) as GameObject; break;
                case "silentWalk": gResources = Resources.Load("GameAssets/Characters/Heroes/Chameleon/Animations/silentWalk", typeof(GameObject)) as GameObject; break;
                case "zeroShot": gResources = Resources.Load("GameAssets/Characters/Heroes/Chameleon/Animations/zeroShot", typeof(GameObject)) as GameObject; break;
                case "thunderDragon1": gResources = Resources.Load("GameAssets/Characters/Heroes/Chameleon/Animations/thunderDragon1", typeof(GameObject)) as GameObject; break;
                case "thunderDragon2": gResources = Resources.Load("GameAssets/Characters/Heroes/Chameleon/Animations/thunderDragon2", typeof(GameObject)) as GameObject; break;
                case "wave": gResources = Resources.Load("GameAssets/Characters/Heroes/Chameleon/Animations/wave", typeof(GameObject)) as GameObject; break;
                case "bow": gResources = Resources.Load("GameAssets/Characters/Heroes/Chameleon/Animations/bow", typeof(GameObject)) as GameObject; break;
                case "sit": gResources = Resources.Load("GameAssets/Characters/Heroes/Chameleon/Animations/sit", typeof(GameObject)) as GameObject; break;
                case "sleep": gResources = Resources.Load("GameAssets/Characters/Heroes/Chameleon/Animations/sleep", typeof(GameObject)) as GameObject; break;
                case "laugh": gResources = Resources.Load("GameAssets/Characters/Heroes/Chameleon/Animations/laugh", typeof(GameObject)) as GameObject; break;
                case "cry": gResources = Resources.Load("GameAssets/Characters/Heroes/Chameleon/Animations/cry", typeof(GameObject)) as GameObject; break;
                case "cheer": gResources = Resources.Load("GameAssets/Characters/Heroes/Chameleon/Animations/cheer", typeof(GameObject)) as GameObject; break;
                case "beg": gResources = Resources.Load("GameAssets/Characters/Heroes/Chameleon/Animations/beg", typeof(GameObject)) as GameObject; break;
                case "talk": gResources = Resources.Load("GameAssets/Characters/Heroes/Chameleon/Animations/talk", typeof(GameObject)) as GameObject; break;
                case "pose": gResources = Resources.Load("GameAssets/Characters/Heroes/Chameleon/Animations/pose", typeof(GameObject)) as GameObject; break;
                case "pose5": gResources = Resources.Load("GameAssets/Characters/Heroes/Chameleon/Animations/pose5", typeof(GameObject)) as GameObject; break;
                case "pose15": gResources = Resources.Load("GameAssets/Characters/Heroes/Chameleon/Animations/pose15", typeof(GameObject)) as GameObject; break;
                case "pose25": gResources = Resources.Load("GameAssets/Characters/Heroes/Chameleon/Animations/pose25", typeof(GameObject)) as GameObject; break;
                case "pose35": gResources = Resources.Load("GameAssets/Characters/Heroes/Chameleon/Animations/pose35", typeof(GameObject)) as GameObject; break;
                case "pose45": gResources = Resources.Load("GameAssets/Characters/Heroes/Chameleon/Animations/pose45", typeof(GameObject)) as GameObject; break;
                case "pose46": gResources = Resources.Load("GameAssets/Characters/Heroes/Chameleon/Animations/pose46", typeof(GameObject)) as GameObject; break;
                case "pose58": gResources = Resources.Load("GameAssets/Characters/Heroes/Chameleon/Animations/pose58", typeof(GameObject)) as GameObject; break;
                case "pose65": gResources = Resources.Load("GameAssets/Characters/Heroes/Chameleon/Animations/pose65", typeof(GameObject)) as GameObject; break;
                case "pose66": gResources = Resources.Load("GameAssets/Characters/Heroes/Chameleon/Animations/pose66", typeof(GameObject)) as GameObject; break;
                case "battle": gResources = Resources.Load("GameAssets/Characters/Heroes/Chameleon/Animations/battle", typeof(GameObject)) as GameObject; break; 
                case "dance": gResources = Resources.Load("GameAssets/Characters/Heroes/Chameleon/Animations/dance", typeof(GameObject)) as GameObject; break; 
            }
            // Resources.Load gives null when nothing exists at the path. The "as GameObject" cast
            // also gives null when the asset is of another type, so either case skips straight to
            // return false.
            if (gResources)
            {
                // Only the prefab's Animation component is read. The prefab itself is never
                // instantiated, so nothing appears in the scene.
                Animation gAnimation = gResources.GetComponent(typeof(Animation)) as Animation;
                if(gAnimation)
                {
                    // Enumerating an Animation yields its AnimationStates. Any states in the
                    // prefab whose names differ from the requested one are ignored, so the
                    // prefab's state must be named exactly like the switch key.
                    foreach (AnimationState state in gAnimation)
                    {
                        if (state.name == nAnimationName)
                        {
                            // The clip is registered under the requested name, which is what makes
                            // the check at the top succeed on later calls. The loop returns on the
                            // first match, so only one clip is added per call.
                            animation.AddClip(state.clip, nAnimationName);
                            return true;
                        }
                    }
                }
            }
            // Reached for unknown names, missing or non-GameObject resources, a prefab without an
            // Animation component, or a prefab without a state of that name.
            return false;
        }
    }

    /// <summary>
    /// Sends one network event per call and returns nothing, so a caller cannot tell whether the
    /// name was recognised. nPos and tPos are scaled differently before sending, and tID is passed
    /// through unchanged.
    /// </summary>
    public virtual void ActionEvent(string ActionName, Vector3 nPos, Vector3 tPos, int tID)
    {
        // When PhotonClient is not initialized the whole call does nothing: no ID lookup, no log
        // and no event.
        if (PhotonClient.IsInitialized())
        {
            // Stays 0 for any name not matched below. The default branch only logs, so an unknown
            // name is still sent, with action signal 0.
            int ActionID = 0;
            // Names are matched exactly, and most carry an "RPC_" prefix, while emotes use "emo_".
            // Many follow-up events reuse the negated ID of the action they belong to, e.g.
            // RPC_obsidianFang is 171 and RPC_obsidianFang_hit is -171. This does not hold for
            // every suffix: clearArrow_fire, tormentRain_fire, slayer_fire and allSlayer_fire are
            // positive. Check the receiving mapping before reusing an ID.
            switch (ActionName)
            {
                case "RPC_nAttack1": ActionID = 1; break;

                // The basic attack uses 1 for its start and -1 and -2 for its fire and hit events.
                case "RPC_nAttack_fire": ActionID = -1; break;
                case "RPC_nAttack_hit": ActionID = -2; break;

                case "RPC_cAttack1": ActionID = 11; break;
                // RPC_cAttack0 maps to 12 while RPC_cAttack1 maps to 11, so the trailing digit
                // does not track the ID here.
                case "RPC_cAttack0": ActionID = 12; break;

                // The fire variants follow -(10 + n), e.g. RPC_cAttack_fire4 gives -14 and
                // RPC_cAttack_fire9 gives -19.
                case "RPC_cAttack_fire1": ActionID = -11; break;
                case "RPC_cAttack_fire2": ActionID = -12; break;
                case "RPC_cAttack_fire3": ActionID = -13; break;
                case "RPC_cAttack_fire4": ActionID = -14; break;
                case "RPC_cAttack_fire5": ActionID = -15; break;
                case "RPC_cAttack_fire6": ActionID = -16; break;
                case "RPC_cAttack_fire7": ActionID = -17; break;
                case "RPC_cAttack_fire8": ActionID = -18; break;
                case "RPC_cAttack_fire9": ActionID = -19; break;

                case "RPC_cast0": ActionID = 72; break;

                case "RPC_useItem": ActionID = 80; break;
                case "RPC_useMount": ActionID = 81; break;
                case "RPC_useCoin": ActionID = 82; break;

                case "RPC_petEffect": ActionID = 86; break;

                case "RPC_activateIcon1": ActionID = 87; break;
                case "RPC_activateIcon2": ActionID = 88; break;

                case "RPC_immunity1": ActionID = 131; break;
                case "RPC_immunity2": ActionID = 132; break;

                // Tier 1 Skills
                case "RPC_obsidianFang": ActionID = 171; break;
                case "RPC_obsidianFang_hit": ActionID = -171; break;
                case "RPC_stunningGround": ActionID = 172; break;
                case "RPC_psalmOfEnergy": ActionID = 173; break;
                case "RPC_seaAegis": ActionID = 174; break;
                case "RPC_assassinate": ActionID = 175; break;
                case "RPC_zephyrLore": ActionID = 176; break;
                case "RPC_mineWalker": ActionID = 177; break;
                case "RPC_replenishment": ActionID = 178; break;
                case "RPC_elementalBound": ActionID = 179; break;
                case "RPC_divineChannel": ActionID = 180; break;
                case "RPC_astralShift": ActionID = 181; break;
                case "RPC_bloodCarnage": ActionID = 182; break;

                // Tier 2 Skills
                case "RPC_quickFire1": ActionID = 201; break;
                case "RPC_quickFire2": ActionID = 202; break;
                case "RPC_quickFire3": ActionID = 203; break;
                case "RPC_quickFire4": ActionID = 204; break;
                case "RPC_perfectBlend1": ActionID = 211; break;
                case "RPC_perfectBlend2": ActionID = 212; break;
                case "RPC_trueInvisibility1": ActionID = 213; break;
                case "RPC_trueInvisibility2": ActionID = 214; break;
                case "RPC_trueInvisibility_cast1": ActionID = 215; break;
                case "RPC_trueInvisibility_cast2": ActionID = 216; break;

                // IDs here alternate between skills rather than grouping by name: needlePrison1 is
                // 221, massShot1 222, needlePrison2 223, massShot2 224. A new level must take the
                // next number in this interleaved order, not the next after its own skill.
                case "RPC_needlePrison1": ActionID = 221; break;
                case "RPC_massShot1": ActionID = 222; break;
                case "RPC_needlePrison2": ActionID = 223; break;
                case "RPC_massShot2": ActionID = 224; break;
                case "RPC_poisonVolley1": ActionID = 251; break;
                case "RPC_poisonVolley2": ActionID = 252; break;
                case "RPC_venomShock1": ActionID = 253; break;
                case "RPC_venomShock2": ActionID = 254; break;
                case "RPC_massInvisibility1": ActionID = 261; break;
                case "RPC_massInvisibility2": ActionID = 262; break;
                case "RPC_massInvisibility_cast1": ActionID = 265; break;
                case "RPC_massInvisibility_cast2": ActionID = 266; break;
                // The cast variants of massInvisibility take 265 and 266, and the next free number
                // after them goes to this fire event. The finalEntrapment block below follows the
                // same layout with 271 through 277.
                case "RPC_clearArrow_fire": ActionID = 267; break;
                case "RPC_finalEntrapment1": ActionID = 271; break;
                case "RPC_finalEntrapment2": ActionID = 272; break;
                case "RPC_tormentRain1": ActionID = 273; break;
                case "RPC_finalEntrapment_cast1": ActionID = 275; break;
                case "RPC_finalEntrapment_cast2": ActionID = 276; break;
                case "RPC_tormentRain_fire": ActionID = 277; break;
                // These negate the finalEntrapment start IDs, 271 and 272, as described at the top
                // of the switch.
                case "RPC_finalEntrapment_hit1": ActionID = -271; break;
                case "RPC_finalEntrapment_hit2": ActionID = -272; break;

                case "RPC_fatalStrike1": ActionID = 301; break;
                case "RPC_fatalStrike2": ActionID = 302; break;
                case "RPC_fatalStrike3": ActionID = 303; break;
                case "RPC_fatalStrike4": ActionID = 304; break;

                case "RPC_criticalPlus_hit": ActionID = -311; break;

                case "RPC_leftStride1": ActionID = 321; break;
                case "RPC_rightStride1": ActionID = 322; break;
                case "RPC_leftStride2": ActionID = 323; break;
                case "RPC_rightStride2": ActionID = 324; break;
                case "RPC_campFire1": ActionID = 331; break;
                case "RPC_bloodBurn1": ActionID = 332; break;
                case "RPC_campFire2": ActionID = 333; break;
                case "RPC_bloodBurn2": ActionID = 334; break;
                case "RPC_campFire_cast1": ActionID = 335; break;
                case "RPC_campFire_cast2": ActionID = 336; break;
                case "RPC_campFire_create1": ActionID = 337; break;
                case "RPC_campFire_create2": ActionID = 338; break;

                case "RPC_slayer1": ActionID = 341; break;
                case "RPC_slayer2": ActionID = 342; break;
                case "RPC_slayer3": ActionID = 343; break;
                case "RPC_slayer4": ActionID = 344; break;
                // The four slayer fire events sit directly after the four start events, so level n
                // fires with ID 344 + n, e.g. level 3 gives 347.
                case "RPC_slayer_fire1": ActionID = 345; break;
                case "RPC_slayer_fire2": ActionID = 346; break;
                case "RPC_slayer_fire3": ActionID = 347; break;
                case "RPC_slayer_fire4": ActionID = 348; break;

                case "RPC_allSlayer1": ActionID = 361; break;
                case "RPC_allSlayer2": ActionID = 362; break;
                case "RPC_allSlayer3": ActionID = 363; break;
                case "RPC_allSlayer4": ActionID = 364; break;
                case "RPC_allSlayer_fire1": ActionID = 365; break;
                case "RPC_allSlayer_fire2": ActionID = 366; break;
                case "RPC_allSlayer_fire3": ActionID = 367; break;
                case "RPC_allSlayer_fire4": ActionID = 368; break;

                // The marks mirror the allSlayer starts 361 to 364, and the hits below mirror the
                // fire events 365 to 368. Level 2, for example, uses 362, 366, -362 and -366.
                case "RPC_allSlayer_mark1": ActionID = -361; break;
                case "RPC_allSlayer_mark2": ActionID = -362; break;
                case "RPC_allSlayer_mark3": ActionID = -363; break;
                case "RPC_allSlayer_mark4": ActionID = -364; break;

                case "RPC_allSlayer_hit1": ActionID = -365; break;
                case "RPC_allSlayer_hit2": ActionID = -366; break;
                case "RPC_allSlayer_hit3": ActionID = -367; break;
                case "RPC_allSlayer_hit4": ActionID = -368; break;

                case "RPC_allSlain1": ActionID = 371; break;
                case "RPC_allSlain2": ActionID = 372; break;
                case "RPC_allSlain_hit": ActionID = -371; break;

                case "RPC_skinShift": ActionID = 421; break;

                case "RPC_rustyDecay": ActionID = 432; break;

                case "RPC_tent": ActionID = 433; break;
                // The cast event appends a digit 1 to the base ID, 433 becoming 4331. The same
                // pattern turns markOfSlayer's 443 into 4431, so these IDs leave the three-digit
                // range.
                case "RPC_tent_cast": ActionID = 4331; break;

                case "RPC_markOfSlayer": ActionID = 443; break;
                case "RPC_markOfSlayer_cast": ActionID = 4431; break;

                case "RPC_zeroShot": ActionID = 434; break;

                case "RPC_thunderDragon": ActionID = 444; break;

                case "RPC_emotion0": ActionID = 500; break;
                // Emote IDs fall in 500 to 524, grouped in tens. RPC_emotion0 takes 500 and the
                // individual emotes start at 501.
                case "emo_wave": ActionID = 501; break;
                case "emo_bow": ActionID = 502; break;
                case "emo_sit": ActionID = 503; break;
                case "emo_sleep": ActionID = 504; break;
                case "emo_laugh": ActionID = 511; break;
                case "emo_cry": ActionID = 512; break;
                case "emo_cheer": ActionID = 513; break;
                case "emo_beg": ActionID = 514; break;
                case "emo_chat": ActionID = 521; break;
                case "emo_pose": ActionID = 522; break;
                case "emo_battle": ActionID = 523; break;
                case "emo_dance": ActionID = 524; break;

                // Only a log entry: execution continues and the event is still sent with ActionID
                // 0.
                default: Debug.LogError("Unknown Action Command: " + ActionName); break;
            }
            // Player coordinates are multiplied by 50 and rounded, giving a step of 0.02 units.
            // For example, x = 12.345 gives 617.25 and is sent as 617, which a reader turns back
            // into 12.34 by dividing by 50. Mathf.RoundToInt sends an exact half to the even
            // integer.
            int p10 = Mathf.RoundToInt((nPos.x * 50f));
            int p11 = Mathf.RoundToInt((nPos.y * 50f));
            int p12 = Mathf.RoundToInt((nPos.z * 50f));

            // The target vector uses a factor of 200, four times finer than the player position, a
            // step of 0.005. For example, tPos.x = 0.7071 gives 141.42 and is sent as 141; a
            // reader must divide by 200, not by 50.
            int p20 = Mathf.RoundToInt(200f * tPos.x);
            int p21 = Mathf.RoundToInt(200f * tPos.y);
            int p22 = Mathf.RoundToInt(200f * tPos.z);

            // Keys are single bytes: 120 holds the action signal, 122 to 124 the player position,
            // 126 to 128 the target and 129 the target ID. Every value goes through
            // PhotonClient.cInt16 first.
            Hashtable hashtable = new Hashtable();
            hashtable.Add((byte)120, PhotonClient.cInt16(ActionID)); // Action Signal

            hashtable.Add((byte)122, PhotonClient.cInt16(p10)); // Player Position X
            hashtable.Add((byte)123, PhotonClient.cInt16(p11)); // Player Position Y
            hashtable.Add((byte)124, PhotonClient.cInt16(p12)); // Player Position Z

            hashtable.Add((byte)126, PhotonClient.cInt16(p20)); // Target Position X
            hashtable.Add((byte)127, PhotonClient.cInt16(p21)); // Target Position Y
            hashtable.Add((byte)128, PhotonClient.cInt16(p22)); // Target Position Z

            // tID is sent without scaling, exactly as the caller supplied it.
            hashtable.Add((byte)129, PhotonClient.cInt16(tID)); // Target ID

            // Every action this method reports uses event code 74, with mChar.ActorNr as the first
            // argument. Receivers therefore tell actions apart only by the signal under key 120,
            // so the IDs in the switch must match whatever decodes this event.
            PhotonClient.SendEvent(mChar.ActorNr, 74, hashtable, true, true);
        }
    }
}
