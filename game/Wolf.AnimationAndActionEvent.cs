using System;
using System.Collections;

#if WOLF_REPEAT // repeat of the attribute; built from Wolf.cs
[Serializable]
#endif
[UnityEngine.RequireComponent(typeof(CharacterControl))]
[UnityEngine.RequireComponent(typeof(UnityEngine.CharacterController))]
public partial class Wolf : UnityEngine.MonoBehaviour
{
#if WOLF_REPEAT // repeat of mChar; built from Wolf.cs
    public CharacterControl mChar;
#endif
    /// <summary>
    /// Adds the clip named nAnimationName to this object's Animation component on first use.
    /// Returns true if the clip is present afterwards and false if the name has no case below, the
    /// resource fails to load, or the loaded prefab has no matching state.
    /// </summary>
    public virtual bool AddAnimation(String nAnimationName)
    {
        // Checks whether a clip with this name is already on the Animation component, so each clip
        // is loaded at most once and later calls return true without touching Resources.
        if (this.animation[nAnimationName]) {
            return true;
        } else {
            // Stays null for any name that has no case below, which makes the method return false
            // without loading anything.
            UnityEngine.GameObject nAnimationResource = null;
            // Each case loads a separate prefab under the Wolf Animations folder whose file name
            // equals the clip name. A new clip needs both a case here and a prefab at the matching
            // path.
            switch (nAnimationName) {
                case "root"             : nAnimationResource = (UnityEngine.GameObject)UnityEngine.Resources.Load("GameAssets/Characters/Heroes/Wolf/Animations/root", typeof(UnityEngine.GameObject)); break;
                case "run"              : nAnimationResource = (UnityEngine.GameObject)UnityEngine.Resources.Load("GameAssets/Characters/Heroes/Wolf/Animations/run", typeof(UnityEngine.GameObject)); break;
                case "ko"               : nAnimationResource = (UnityEngine.GameObject)UnityEngine.Resources.Load("GameAssets/Characters/Heroes/Wolf/Animations/ko", typeof(UnityEngine.GameObject)); break;
                case "getUp"            : nAnimationResource = (UnityEngine.GameObject)UnityEngine.Resources.Load("GameAssets/Characters/Heroes/Wolf/Animations/getUp", typeof(UnityEngine.GameObject)); break;
                case "falling"          : nAnimationResource = (UnityEngine.GameObject)UnityEngine.Resources.Load("GameAssets/Characters/Heroes/Wolf/Animations/falling", typeof(UnityEngine.GameObject)); break;
                case "nAttack1"         : nAnimationResource = (UnityEngine.GameObject)UnityEngine.Resources.Load("GameAssets/Characters/Heroes/Wolf/Animations/nAttack1", typeof(UnityEngine.GameObject)); break;
                case "nAttack2"         : nAnimationResource = (UnityEngine.GameObject)UnityEngine.Resources.Load("GameAssets/Characters/Heroes/Wolf/Animations/nAttack2", typeof(UnityEngine.GameObject)); break;
                case "nAttack3"         : nAnimationResource = (UnityEngine.GameObject)UnityEngine.Resources.Load("GameAssets/Characters/Heroes/Wolf/Animations/nAttack3", typeof(UnityEngine.GameObject)); break;
                case "nAttack4"         : nAnimationResource = (UnityEngine.GameObject)UnityEngine.Resources.Load("GameAssets/Characters/Heroes/Wolf/Animations/nAttack4", typeof(UnityEngine.GameObject)); break;
                case "cAttack1"         : nAnimationResource = (UnityEngine.GameObject)UnityEngine.Resources.Load("GameAssets/Characters/Heroes/Wolf/Animations/cAttack1", typeof(UnityEngine.GameObject)); break;
                case "cAttack2"         : nAnimationResource = (UnityEngine.GameObject)UnityEngine.Resources.Load("GameAssets/Characters/Heroes/Wolf/Animations/cAttack2", typeof(UnityEngine.GameObject)); break;
                case "cAttack3"         : nAnimationResource = (UnityEngine.GameObject)UnityEngine.Resources.Load("GameAssets/Characters/Heroes/Wolf/Animations/cAttack3", typeof(UnityEngine.GameObject)); break;
                case "instantCast"      : nAnimationResource = (UnityEngine.GameObject)UnityEngine.Resources.Load("GameAssets/Characters/Heroes/Wolf/Animations/instantCast", typeof(UnityEngine.GameObject)); break;
                case "cast1"            : nAnimationResource = (UnityEngine.GameObject)UnityEngine.Resources.Load("GameAssets/Characters/Heroes/Wolf/Animations/cast1", typeof(UnityEngine.GameObject)); break;
                case "cast2"            : nAnimationResource = (UnityEngine.GameObject)UnityEngine.Resources.Load("GameAssets/Characters/Heroes/Wolf/Animations/cast2", typeof(UnityEngine.GameObject)); break;
                case "cast3"            : nAnimationResource = (UnityEngine.GameObject)UnityEngine.Resources.Load("GameAssets/Characters/Heroes/Wolf/Animations/cast3", typeof(UnityEngine.GameObject)); break;
                case "crusader"         : nAnimationResource = (UnityEngine.GameObject)UnityEngine.Resources.Load("GameAssets/Characters/Heroes/Wolf/Animations/crusader", typeof(UnityEngine.GameObject)); break;
                case "powerBreak"       : nAnimationResource = (UnityEngine.GameObject)UnityEngine.Resources.Load("GameAssets/Characters/Heroes/Wolf/Animations/powerBreak", typeof(UnityEngine.GameObject)); break;
                case "armorBreak"       : nAnimationResource = (UnityEngine.GameObject)UnityEngine.Resources.Load("GameAssets/Characters/Heroes/Wolf/Animations/armorBreak", typeof(UnityEngine.GameObject)); break;
                case "crossBreak"       : nAnimationResource = (UnityEngine.GameObject)UnityEngine.Resources.Load("GameAssets/Characters/Heroes/Wolf/Animations/crossBreak", typeof(UnityEngine.GameObject)); break;
                case "grandCross"       : nAnimationResource = (UnityEngine.GameObject)UnityEngine.Resources.Load("GameAssets/Characters/Heroes/Wolf/Animations/grandCross", typeof(UnityEngine.GameObject)); break;
                case "resurrection"     : nAnimationResource = (UnityEngine.GameObject)UnityEngine.Resources.Load("GameAssets/Characters/Heroes/Wolf/Animations/resurrection", typeof(UnityEngine.GameObject)); break;
                case "bladeFang1"       : nAnimationResource = (UnityEngine.GameObject)UnityEngine.Resources.Load("GameAssets/Characters/Heroes/Wolf/Animations/bladeFang1", typeof(UnityEngine.GameObject)); break;
                case "bladeFang2"       : nAnimationResource = (UnityEngine.GameObject)UnityEngine.Resources.Load("GameAssets/Characters/Heroes/Wolf/Animations/bladeFang2", typeof(UnityEngine.GameObject)); break;
                case "bladeFang3"       : nAnimationResource = (UnityEngine.GameObject)UnityEngine.Resources.Load("GameAssets/Characters/Heroes/Wolf/Animations/bladeFang3", typeof(UnityEngine.GameObject)); break;
                case "provoke"          : nAnimationResource = (UnityEngine.GameObject)UnityEngine.Resources.Load("GameAssets/Characters/Heroes/Wolf/Animations/provoke", typeof(UnityEngine.GameObject)); break;
                case "counter1"         : nAnimationResource = (UnityEngine.GameObject)UnityEngine.Resources.Load("GameAssets/Characters/Heroes/Wolf/Animations/counter1", typeof(UnityEngine.GameObject)); break;
                case "counter2"         : nAnimationResource = (UnityEngine.GameObject)UnityEngine.Resources.Load("GameAssets/Characters/Heroes/Wolf/Animations/counter2", typeof(UnityEngine.GameObject)); break;
                case "artCancel"        : nAnimationResource = (UnityEngine.GameObject)UnityEngine.Resources.Load("GameAssets/Characters/Heroes/Wolf/Animations/artCancel", typeof(UnityEngine.GameObject)); break;
                case "feralStrike"      : nAnimationResource = (UnityEngine.GameObject)UnityEngine.Resources.Load("GameAssets/Characters/Heroes/Wolf/Animations/feralStrike", typeof(UnityEngine.GameObject)); break;
                case "bladeSong1"       : nAnimationResource = (UnityEngine.GameObject)UnityEngine.Resources.Load("GameAssets/Characters/Heroes/Wolf/Animations/bladeSong1", typeof(UnityEngine.GameObject)); break;
                case "bladeSong2"       : nAnimationResource = (UnityEngine.GameObject)UnityEngine.Resources.Load("GameAssets/Characters/Heroes/Wolf/Animations/bladeSong2", typeof(UnityEngine.GameObject)); break;
                case "bladeSong3"       : nAnimationResource = (UnityEngine.GameObject)UnityEngine.Resources.Load("GameAssets/Characters/Heroes/Wolf/Animations/bladeSong3", typeof(UnityEngine.GameObject)); break;
                case "bladeSong4"       : nAnimationResource = (UnityEngine.GameObject)UnityEngine.Resources.Load("GameAssets/Characters/Heroes/Wolf/Animations/bladeSong4", typeof(UnityEngine.GameObject)); break;
                case "darkEdge"         : nAnimationResource = (UnityEngine.GameObject)UnityEngine.Resources.Load("GameAssets/Characters/Heroes/Wolf/Animations/darkEdge", typeof(UnityEngine.GameObject)); break;
                case "thirdRend"        : nAnimationResource = (UnityEngine.GameObject)UnityEngine.Resources.Load("GameAssets/Characters/Heroes/Wolf/Animations/thirdRend", typeof(UnityEngine.GameObject)); break;
                case "artBreaker"       : nAnimationResource = (UnityEngine.GameObject)UnityEngine.Resources.Load("GameAssets/Characters/Heroes/Wolf/Animations/artBreaker", typeof(UnityEngine.GameObject)); break;
                case "mirrorCounter1"   : nAnimationResource = (UnityEngine.GameObject)UnityEngine.Resources.Load("GameAssets/Characters/Heroes/Wolf/Animations/mirrorCounter1", typeof(UnityEngine.GameObject)); break;
                case "mirrorCounter2"   : nAnimationResource = (UnityEngine.GameObject)UnityEngine.Resources.Load("GameAssets/Characters/Heroes/Wolf/Animations/mirrorCounter2", typeof(UnityEngine.GameObject)); break;
                case "feralAssault"     : nAnimationResource = (UnityEngine.GameObject)UnityEngine.Resources.Load("GameAssets/Characters/Heroes/Wolf/Animations/feralAssault", typeof(UnityEngine.GameObject)); break;
                case "dualBrand"        : nAnimationResource = (UnityEngine.GameObject)UnityEngine.Resources.Load("GameAssets/Characters/Heroes/Wolf/Animations/dualBrand", typeof(UnityEngine.GameObject)); break;
                case "twinResonance"    : nAnimationResource = (UnityEngine.GameObject)UnityEngine.Resources.Load("GameAssets/Characters/Heroes/Wolf/Animations/twinResonance", typeof(UnityEngine.GameObject)); break;
                case "wave"             : nAnimationResource = (UnityEngine.GameObject)UnityEngine.Resources.Load("GameAssets/Characters/Heroes/Wolf/Animations/wave", typeof(UnityEngine.GameObject)); break;
                case "bow"              : nAnimationResource = (UnityEngine.GameObject)UnityEngine.Resources.Load("GameAssets/Characters/Heroes/Wolf/Animations/bow", typeof(UnityEngine.GameObject)); break;
                case "sit"              : nAnimationResource = (UnityEngine.GameObject)UnityEngine.Resources.Load("GameAssets/Characters/Heroes/Wolf/Animations/sit", typeof(UnityEngine.GameObject)); break;
                case "sleep"            : nAnimationResource = (UnityEngine.GameObject)UnityEngine.Resources.Load("GameAssets/Characters/Heroes/Wolf/Animations/sleep", typeof(UnityEngine.GameObject)); break;
                case "laugh"            : nAnimationResource = (UnityEngine.GameObject)UnityEngine.Resources.Load("GameAssets/Characters/Heroes/Wolf/Animations/laugh", typeof(UnityEngine.GameObject)); break;
                case "cry"              : nAnimationResource = (UnityEngine.GameObject)UnityEngine.Resources.Load("GameAssets/Characters/Heroes/Wolf/Animations/cry", typeof(UnityEngine.GameObject)); break;
                case "cheer"            : nAnimationResource = (UnityEngine.GameObject)UnityEngine.Resources.Load("GameAssets/Characters/Heroes/Wolf/Animations/cheer", typeof(UnityEngine.GameObject)); break;
                case "beg"              : nAnimationResource = (UnityEngine.GameObject)UnityEngine.Resources.Load("GameAssets/Characters/Heroes/Wolf/Animations/beg", typeof(UnityEngine.GameObject)); break;
                case "talk"             : nAnimationResource = (UnityEngine.GameObject)UnityEngine.Resources.Load("GameAssets/Characters/Heroes/Wolf/Animations/talk", typeof(UnityEngine.GameObject)); break;
                case "pose"             : nAnimationResource = (UnityEngine.GameObject)UnityEngine.Resources.Load("GameAssets/Characters/Heroes/Wolf/Animations/pose", typeof(UnityEngine.GameObject)); break;
                case "pose5"            : nAnimationResource = (UnityEngine.GameObject)UnityEngine.Resources.Load("GameAssets/Characters/Heroes/Wolf/Animations/pose5", typeof(UnityEngine.GameObject)); break;
                case "pose15"           : nAnimationResource = (UnityEngine.GameObject)UnityEngine.Resources.Load("GameAssets/Characters/Heroes/Wolf/Animations/pose15", typeof(UnityEngine.GameObject)); break;
                case "pose25"           : nAnimationResource = (UnityEngine.GameObject)UnityEngine.Resources.Load("GameAssets/Characters/Heroes/Wolf/Animations/pose25", typeof(UnityEngine.GameObject)); break;
                case "pose35"           : nAnimationResource = (UnityEngine.GameObject)UnityEngine.Resources.Load("GameAssets/Characters/Heroes/Wolf/Animations/pose35", typeof(UnityEngine.GameObject)); break;
                case "pose45"           : nAnimationResource = (UnityEngine.GameObject)UnityEngine.Resources.Load("GameAssets/Characters/Heroes/Wolf/Animations/pose45", typeof(UnityEngine.GameObject)); break;
                case "pose46"           : nAnimationResource = (UnityEngine.GameObject)UnityEngine.Resources.Load("GameAssets/Characters/Heroes/Wolf/Animations/pose46", typeof(UnityEngine.GameObject)); break;
                case "pose58"           : nAnimationResource = (UnityEngine.GameObject)UnityEngine.Resources.Load("GameAssets/Characters/Heroes/Wolf/Animations/pose58", typeof(UnityEngine.GameObject)); break;
                case "pose65"           : nAnimationResource = (UnityEngine.GameObject)UnityEngine.Resources.Load("GameAssets/Characters/Heroes/Wolf/Animations/pose65", typeof(UnityEngine.GameObject)); break;
                case "pose66"           : nAnimationResource = (UnityEngine.GameObject)UnityEngine.Resources.Load("GameAssets/Characters/Heroes/Wolf/Animations/pose66", typeof(UnityEngine.GameObject)); break;
                case "battle"           : nAnimationResource = (UnityEngine.GameObject)UnityEngine.Resources.Load("GameAssets/Characters/Heroes/Wolf/Animations/battle", typeof(UnityEngine.GameObject)); break;
                case "dance"            : nAnimationResource = (UnityEngine.GameObject)UnityEngine.Resources.Load("GameAssets/Characters/Heroes/Wolf/Animations/dance", typeof(UnityEngine.GameObject)); break;
            }
            // Resources.Load gives null when the path has no asset or the asset is not a
            // GameObject, so this guard covers a missing or renamed prefab.
            if (nAnimationResource) {
                // The clip is taken from the Animation component on the loaded prefab. This
                // object's own animation is the one that receives it.
                UnityEngine.Animation nAnimation = (UnityEngine.Animation)nAnimationResource.GetComponent(typeof(UnityEngine.Animation));
                if (nAnimation) {
                    // Looks through the prefab's states for one whose name equals the requested
                    // name. A prefab that holds the clip under another state name is treated as
                    // not found.
                    foreach (UnityEngine.AnimationState nState in nAnimation) {
                        if (nState.name == nAnimationName) {
                            // The clip is registered under the requested name, so later lookups
                            // through this.animation[nAnimationName] find it and skip the load.
                            this.animation.AddClip(nState.clip, nAnimationName);
                            return true;
                        }
                    }
                }
            }
            // Reached when no state matched. Nothing is added, so the next call with this name
            // tries the load again.
            return false;
        }
    }
    /// <summary>
    /// Turns a named action into a numeric command and sends it to the server with the actor's
    /// position, a target position and a target id. Nothing is sent unless PhotonClient is
    /// initialized.
    /// </summary>
    public virtual void ActionEvent(
        String               ActionName, 
        UnityEngine.Vector3  nPos, 
        UnityEngine.Vector3  tPos, 
        int                  tID = 0
    )
    {
        if (PhotonClient.IsInitialized()) {
            // Zero is not used by any case. An unknown action name is logged below and still sent
            // with command 0.
            int cmd = 0;
            // Action names map to fixed command numbers that must stay in step with whatever reads
            // event 74. Negative numbers go with "_hit" names and with RPC_grandMark, and they
            // reuse the number of the related skill. For example, RPC_crusader1 is 211 and
            // RPC_crusader_hit is -211.
            switch (ActionName) {
                case "RPC_nAttack1"             : cmd = 1; break;
                case "RPC_nAttack2"             : cmd = 2; break;
                case "RPC_nAttack3"             : cmd = 3; break;
                case "RPC_nAttack4"             : cmd = 4; break;
                case "RPC_nAttack5"             : cmd = 5; break;
                case "RPC_nAttack_hit"          : cmd = -1; break;
                case "RPC_cAttack1"             : cmd = 11; break;
                case "RPC_cAttack2"             : cmd = 12; break;
                case "RPC_cAttack0"             : cmd = 13; break;
                case "RPC_useItem"              : cmd = 80; break;
                case "RPC_useMount"             : cmd = 81; break;
                case "RPC_useCoin"              : cmd = 82; break;
                case "RPC_petEffect"            : cmd = 86; break;
                case "RPC_activateIcon1"        : cmd = 87; break;
                case "RPC_activateIcon2"        : cmd = 88; break;
                case "RPC_doubleArt"            : cmd = 131; break;
                case "RPC_obsidianFang"         : cmd = 171; break;
                case "RPC_obsidianFang_hit"     : cmd = -171; break;
                case "RPC_stunningGround"       : cmd = 172; break;
                case "RPC_psalmOfEnergy"        : cmd = 173; break;
                case "RPC_seaAegis"             : cmd = 174; break;
                case "RPC_assassinate"          : cmd = 175; break;
                case "RPC_zephyrLore"           : cmd = 176; break;
                case "RPC_mineWalker"           : cmd = 177; break;
                case "RPC_replenishment"        : cmd = 178; break;
                case "RPC_elementalBound"       : cmd = 179; break;
                case "RPC_divineChannel"        : cmd = 180; break;
                case "RPC_astralShift"          : cmd = 181; break;
                case "RPC_bloodCarnage"         : cmd = 182; break;
                case "RPC_braveSpirit1"         : cmd = 201; break;
                case "RPC_braveSpirit2"         : cmd = 202; break;
                case "RPC_braveSpirit3"         : cmd = 203; break;
                case "RPC_braveSpirit4"         : cmd = 204; break;
                case "RPC_crusader1"            : cmd = 211; break;
                case "RPC_crusader2"            : cmd = 212; break;
                case "RPC_crusader3"            : cmd = 213; break;
                case "RPC_crusader4"            : cmd = 214; break;
                case "RPC_crusader_hit"         : cmd = -211; break;
                case "RPC_powerBreak1"          : cmd = 221; break;
                case "RPC_armorBreak1"          : cmd = 222; break;
                case "RPC_powerBreak2"          : cmd = 223; break;
                case "RPC_armorBreak2"          : cmd = 224; break;
                case "RPC_powerBreak_hit"       : cmd = -221; break;
                case "RPC_armorBreak_hit"       : cmd = -222; break;
                case "RPC_secondWind1"          : cmd = 254; break;
                case "RPC_crossBreak1"          : cmd = 261; break;
                case "RPC_crossBreak2"          : cmd = 262; break;
                case "RPC_crossBreak3"          : cmd = 263; break;
                case "RPC_grandCross1"          : cmd = 264; break;
                // RPC_grandMark takes the negative of RPC_grandCross1 (264), not a number of its
                // own.
                case "RPC_grandMark"            : cmd = -264; break;
                case "RPC_massResurrection1"    : cmd = 271; break;
                case "RPC_massResurrection2"    : cmd = 272; break;
                case "RPC_bladeFang1"           : cmd = 301; break;
                case "RPC_bladeFang2"           : cmd = 302; break;
                case "RPC_bladeFang3"           : cmd = 303; break;
                case "RPC_bladeFang_hit"        : cmd = -301; break;
                case "RPC_provoke1"             : cmd = 321; break;
                case "RPC_provoke2"             : cmd = 322; break;
                case "RPC_artCancel1"           : cmd = 323; break;
                case "RPC_artCancel2"           : cmd = 324; break;
                case "RPC_artCancel_hit"        : cmd = -323; break;
                case "RPC_counter11"            : cmd = 331; break;
                case "RPC_counter12"            : cmd = 332; break;
                // The second counter set starts at 335, not 333, so 333 and 334 are left unused in
                // this range.
                case "RPC_counter21"            : cmd = 335; break;
                case "RPC_counter22"            : cmd = 336; break;
                case "RPC_counter_hit"          : cmd = -331; break;
                case "RPC_feralStrike1"         : cmd = 341; break;
                case "RPC_feralStrike2"         : cmd = 342; break;
                case "RPC_feralStrike3"         : cmd = 343; break;
                case "RPC_feralStrike4"         : cmd = 344; break;
                case "RPC_feralStrike_hit"      : cmd = -341; break;
                case "RPC_bladeSong1"           : cmd = 351; break;
                case "RPC_bladeSong2"           : cmd = 352; break;
                case "RPC_bladeSong3"           : cmd = 353; break;
                case "RPC_bladeSong_hit"        : cmd = -351; break;
                case "RPC_darkEdge1"            : cmd = 361; break;
                case "RPC_darkEdge2"            : cmd = 362; break;
                case "RPC_darkEdge3"            : cmd = 363; break;
                case "RPC_darkEdge4"            : cmd = 364; break;
                case "RPC_darkEdge_hit"         : cmd = -361; break;
                case "RPC_lunarEclipse1"        : cmd = 371; break;
                case "RPC_lunarEclipse2"        : cmd = 372; break;
                // These numbers are not in name order. RPC_thirdRend is 422, RPC_artBreaker is 423
                // and RPC_holySword is 432, so each name must be matched to its own case and not
                // guessed from its neighbours.
                case "RPC_skySlasher"           : cmd = 411; break;
                case "RPC_thirdRend"            : cmd = 422; break;
                case "RPC_holySword"            : cmd = 432; break;
                case "RPC_holyArmor"            : cmd = 442; break;
                case "RPC_artBreaker"           : cmd = 423; break;
                case "RPC_artBreaker_hit"       : cmd = -423; break;
                case "RPC_mirrorBlade"          : cmd = 433; break;
                case "RPC_mirrorBlade_hit"      : cmd = -433; break;
                case "RPC_feralAssault"         : cmd = 443; break;
                case "RPC_feralAssault_hit"     : cmd = -443; break;
                case "RPC_dualBrand"            : cmd = 434; break;
                case "RPC_dualBrand_hit"        : cmd = -434; break;
                case "RPC_twinResonance"        : cmd = 444; break;
                // The two extra twinResonance actions use four-digit codes built on 444 (4441 and
                // 4442), not negatives as the other "_hit" entries do.
                case "RPC_twinResonance_fire"   : cmd = 4441; break;
                case "RPC_twinResonance_hit"    : cmd = 4442; break;
                case "RPC_emotion0"             : cmd = 500; break;
                // Emote names have no "RPC_" prefix, while RPC_emotion0 has one. Callers must pass
                // the exact string shown.
                case "emo_wave"                 : cmd = 501; break;
                case "emo_bow"                  : cmd = 502; break;
                case "emo_sit"                  : cmd = 503; break;
                case "emo_sleep"                : cmd = 504; break;
                case "emo_laugh"                : cmd = 511; break;
                case "emo_cry"                  : cmd = 512; break;
                case "emo_cheer"                : cmd = 513; break;
                case "emo_beg"                  : cmd = 514; break;
                case "emo_chat"                 : cmd = 521; break;
                case "emo_pose"                 : cmd = 522; break;
                case "emo_battle"               : cmd = 523; break;
                case "emo_dance"                : cmd = 524; break;
                // Logs the unknown name but does not return, so the event is still sent with cmd
                // still 0.
                default: {
                    UnityEngine.Debug.LogError("Unknown Action Command: "+ActionName);
                    break;
                }
            }
            // The actor position is scaled by 50 and rounded to whole steps of 0.02 units. For
            // example, x = 1.234 gives 61.7, which is sent as 62.
            int n_pos_x = UnityEngine.Mathf.RoundToInt(nPos.x*50);
            int n_pos_y = UnityEngine.Mathf.RoundToInt(nPos.y*50);
            int n_pos_z = UnityEngine.Mathf.RoundToInt(nPos.z*50);
            // The target position uses a different scale, 200, which gives steps of 0.005 units.
            // For example, x = 1.234 gives 246.8, which is sent as 247. A reader of the event must
            // divide by 200 here but by 50 for nPos.
            int t_pos_x = UnityEngine.Mathf.RoundToInt(200*tPos.x);
            int t_pos_y = UnityEngine.Mathf.RoundToInt(200*tPos.y);
            int t_pos_z = UnityEngine.Mathf.RoundToInt(200*tPos.z);
            // The keys are numeric parameter codes. Key 121 and key 125 are not used, and the
            // reading side must use the same codes.
            Hashtable n_command_params = new Hashtable();

            // Every value, including the target id, goes through PhotonClient.cInt16. The scaled
            // coordinates and tID therefore have to fit whatever range that conversion accepts.
            n_command_params.Add((byte)120, PhotonClient.cInt16(cmd));
            n_command_params.Add(122, PhotonClient.cInt16(n_pos_x));
            n_command_params.Add(123, PhotonClient.cInt16(n_pos_y));
            n_command_params.Add(124, PhotonClient.cInt16(n_pos_z));
            n_command_params.Add(126, PhotonClient.cInt16(t_pos_x));
            n_command_params.Add(127, PhotonClient.cInt16(t_pos_y));
            n_command_params.Add(128, PhotonClient.cInt16(t_pos_z));
            n_command_params.Add(129, PhotonClient.cInt16(tID));

            // Sends event code 74 for this character's ActorNr. mChar must be assigned before any
            // action is sent, or this line fails. The two true flags are passed to SendEvent as
            // given here.
            PhotonClient.SendEvent(mChar.ActorNr, 74, n_command_params, true, true);
        }
    }
}
