/*
 * Turns a named character action into a numeric event and sends it through PhotonClient.
 * ActionEvent first matches the action name against a fixed chain of string literals to pick a
 * signed action code. It then scales the two position vectors into integers and packs code,
 * positions and target id into a Hashtable under small numeric keys. Finally it passes that table
 * to PhotonClient.SendEvent with the byte 74 and the actor number taken from mChar. Nothing is
 * built or sent unless PhotonClient reports itself initialized, and Bat requires a
 * CharacterController and a CharacterControl on the same object.
 */
using System.Collections;

[UnityEngine.RequireComponent(typeof(UnityEngine.CharacterController)), UnityEngine.RequireComponent(typeof(CharacterControl))]
public partial class Bat : UnityEngine.MonoBehaviour
{
    /// <summary>
    /// Takes the action name, two positions and a target id. nPos is sent in steps of 1/50 unit and
    /// tPos in steps of 1/200 unit, while tID is forwarded unchanged. Being virtual, a subclass can
    /// replace the whole encoding.
    /// </summary>
    public virtual void  ActionEvent( string ActionName, UnityEngine.Vector3 nPos, UnityEngine.Vector3 tPos, int tID )
    {
        // When IsInitialized returns false the call returns at once, without logging and without
        // building any data. An action raised before that point is dropped silently.
        if (PhotonClient.IsInitialized())
        {
            // Zero is the fallback value, and no branch below assigns 0. A code of 0 in the sent
            // table can therefore only come from a name that matched none of the branches.
            int nAction = 0;
            // Matching uses the string == operator, an exact, case-sensitive ordinal comparison,
            // so a name that differs only in case or has stray whitespace falls through to the
            // error branch. The chain is tested top to bottom, so the last name, emo_dance, is
            // reached only after 184 comparisons.
            if (ActionName == "RPC_nAttack1")
            {
                // Related names share magnitudes and differ by sign: RPC_obsidianFang is 171 and
                // RPC_obsidianFang_hit is -171. The sign alone separates such a pair, so both
                // values matter when adding one.
                nAction = 1;
            }
            else if (ActionName == "RPC_nAttack2")
            {
                nAction = 2;
            }
            else if (ActionName == "RPC_nAttack3")
            {
                nAction = 3;
            }
            else if (ActionName == "RPC_nAttack_fire1")
            {
                // The _fire and _hit variants take -1 to -3, mirroring the magnitudes of
                // RPC_nAttack1 to RPC_nAttack3 with the sign flipped.
                nAction = -1;
            }
            else if (ActionName == "RPC_nAttack_fire2")
            {
                nAction = -2;
            }
            else if (ActionName == "RPC_nAttack_hit")
            {
                // RPC_nAttack_hit takes -3, which is also the negation of RPC_nAttack3; only the
                // positive codes for these names are distinct in magnitude.
                nAction = -3;
            }
            else if (ActionName == "RPC_cAttack1")
            {
                // RPC_cAttack1 gets 11 and RPC_cAttack0 gets 12, so the trailing digit of a name
                // does not predict its code; each name must be looked up here.
                nAction = 11;
            }
            else if (ActionName == "RPC_cAttack0")
            {
                nAction = 12;
            }
            else if (ActionName == "RPC_cAttack_hit")
            {
                nAction = -11;
            }
            else if (ActionName == "RPC_cast0")
            {
                // Codes 72 and 80 to 88 stand apart from the skill blocks further down, and values
                // such as 83 to 85 are not assigned by this table.
                nAction = 72;
            }
            else if (ActionName == "RPC_useItem")
            {
                // Item, mount and coin use take the consecutive codes 80, 81 and 82.
                nAction = 80;
            }
            else if (ActionName == "RPC_useMount")
            {
                nAction = 81;
            }
            else if (ActionName == "RPC_useCoin")
            {
                nAction = 82;
            }
            else if (ActionName == "RPC_petEffect")
            {
                nAction = 86;
            }
            else if (ActionName == "RPC_activateIcon1")
            {
                nAction = 87;
            }
            else if (ActionName == "RPC_activateIcon2")
            {
                nAction = 88;
            }
            else if (ActionName == "RPC_massCast1")
            {
                // RPC_massCast1 and RPC_massCast2 take 131 and 132, the low digits following the
                // number in the name.
                nAction = 131;
            }
            else if (ActionName == "RPC_massCast2")
            {
                nAction = 132;
            }
            else if (ActionName == "RPC_obsidianFang")
            {
                // The 17x block gives one code per skill name from 171 through 182, so it runs
                // past 179 into 180 to 182 rather than staying within ten values.
                nAction = 171;
            }
            else if (ActionName == "RPC_obsidianFang_hit")
            {
                nAction = -171;
            }
            else if (ActionName == "RPC_stunningGround")
            {
                nAction = 172;
            }
            else if (ActionName == "RPC_psalmOfEnergy")
            {
                nAction = 173;
            }
            else if (ActionName == "RPC_seaAegis")
            {
                nAction = 174;
            }
            else if (ActionName == "RPC_assassinate")
            {
                nAction = 175;
            }
            else if (ActionName == "RPC_zephyrLore")
            {
                nAction = 176;
            }
            else if (ActionName == "RPC_mineWalker")
            {
                nAction = 177;
            }
            else if (ActionName == "RPC_replenishment")
            {
                nAction = 178;
            }
            else if (ActionName == "RPC_elementalBound")
            {
                nAction = 179;
            }
            else if (ActionName == "RPC_divineChannel")
            {
                nAction = 180;
            }
            else if (ActionName == "RPC_astralShift")
            {
                nAction = 181;
            }
            else if (ActionName == "RPC_bloodCarnage")
            {
                nAction = 182;
            }
            else if (ActionName == "RPC_phantomBane1")
            {
                // From here skills come in blocks of ten: level variants take the low digits and
                // their _cast counterparts sit four higher. For example, RPC_phantomBane1 is 201
                // and RPC_phantomBane_cast1 is 205.
                nAction = 201;
            }
            else if (ActionName == "RPC_phantomBane2")
            {
                nAction = 202;
            }
            else if (ActionName == "RPC_phantomBane3")
            {
                nAction = 203;
            }
            else if (ActionName == "RPC_phantomBane4")
            {
                nAction = 204;
            }
            else if (ActionName == "RPC_phantomBane_cast1")
            {
                // The cast codes 205 to 208 pair with RPC_phantomBane1 to RPC_phantomBane4 by
                // adding four, matching the layout used by the curse, mirageOrb and shadowIllusion
                // blocks.
                nAction = 205;
            }
            else if (ActionName == "RPC_phantomBane_cast2")
            {
                nAction = 206;
            }
            else if (ActionName == "RPC_phantomBane_cast3")
            {
                nAction = 207;
            }
            else if (ActionName == "RPC_phantomBane_cast4")
            {
                nAction = 208;
            }
            else if (ActionName == "RPC_shadowGaze1")
            {
                nAction = 211;
            }
            else if (ActionName == "RPC_shadowGaze2")
            {
                nAction = 212;
            }
            else if (ActionName == "RPC_shadowGaze3")
            {
                nAction = 213;
            }
            else if (ActionName == "RPC_shadowGaze4")
            {
                nAction = 214;
            }
            else if (ActionName == "RPC_dissolute1")
            {
                nAction = 221;
            }
            else if (ActionName == "RPC_corruption1")
            {
                nAction = 222;
            }
            else if (ActionName == "RPC_dissolute2")
            {
                nAction = 223;
            }
            else if (ActionName == "RPC_corruption2")
            {
                nAction = 224;
            }
            else if (ActionName == "RPC_dissolute_cast1")
            {
                nAction = 225;
            }
            else if (ActionName == "RPC_corruption_cast1")
            {
                nAction = 226;
            }
            else if (ActionName == "RPC_dissolute_cast2")
            {
                nAction = 227;
            }
            else if (ActionName == "RPC_corruption_cast2")
            {
                nAction = 228;
            }
            else if (ActionName == "RPC_curse1")
            {
                nAction = 231;
            }
            else if (ActionName == "RPC_curse2")
            {
                nAction = 232;
            }
            else if (ActionName == "RPC_curse3")
            {
                nAction = 233;
            }
            else if (ActionName == "RPC_curse4")
            {
                nAction = 234;
            }
            else if (ActionName == "RPC_curse_cast1")
            {
                nAction = 235;
            }
            else if (ActionName == "RPC_curse_cast2")
            {
                nAction = 236;
            }
            else if (ActionName == "RPC_curse_cast3")
            {
                nAction = 237;
            }
            else if (ActionName == "RPC_curse_cast4")
            {
                nAction = 238;
            }
            else if (ActionName == "RPC_echoes1")
            {
                nAction = 241;
            }
            else if (ActionName == "RPC_echoes2")
            {
                nAction = 242;
            }
            else if (ActionName == "RPC_nightmare1")
            {
                nAction = 243;
            }
            else if (ActionName == "RPC_nightmare2")
            {
                nAction = 244;
            }
            else if (ActionName == "RPC_nightmare_cast1")
            {
                nAction = 247;
            }
            else if (ActionName == "RPC_nightmare_cast2")
            {
                nAction = 248;
            }
            else if (ActionName == "RPC_nightmare0")
            {
                nAction = 249;
            }
            else if (ActionName == "RPC_echoes_fire0")
            {
                // The echoes fire names use -240 to -242 and RPC_echoes_hit uses -243. The value
                // -243 shares its magnitude with RPC_nightmare1 at 243, and only the sign keeps
                // the two apart.
                nAction = -240;
            }
            else if (ActionName == "RPC_echoes_fire1")
            {
                nAction = -241;
            }
            else if (ActionName == "RPC_echoes_fire2")
            {
                nAction = -242;
            }
            else if (ActionName == "RPC_echoes_hit")
            {
                nAction = -243;
            }
            else if (ActionName == "RPC_doom1")
            {
                nAction = 261;
            }
            else if (ActionName == "RPC_doom2")
            {
                nAction = 262;
            }
            else if (ActionName == "RPC_doom_cast1")
            {
                nAction = 265;
            }
            else if (ActionName == "RPC_doom_cast2")
            {
                nAction = 266;
            }
            else if (ActionName == "RPC_guardianOfTheNight1")
            {
                nAction = 271;
            }
            else if (ActionName == "RPC_guardianOfTheNight2")
            {
                nAction = 272;
            }
            else if (ActionName == "RPC_guardianOfTheNight_cast1")
            {
                nAction = 275;
            }
            else if (ActionName == "RPC_guardianOfTheNight_cast2")
            {
                nAction = 276;
            }
            else if (ActionName == "RPC_guardian_attack")
            {
                // Guardian actions take 277 to 279 in the same block as the two guardianOfTheNight
                // cast codes. RPC_guardian_hit below reuses 277 negated.
                nAction = 277;
            }
            else if (ActionName == "RPC_guardian_cast")
            {
                nAction = 278;
            }
            else if (ActionName == "RPC_guardian_unsummon")
            {
                nAction = 279;
            }
            else if (ActionName == "RPC_guardian_hit")
            {
                // -277 is the negation of RPC_guardian_attack's 277.
                nAction = -277;
            }
            else if (ActionName == "RPC_mirageOrb1")
            {
                nAction = 301;
            }
            else if (ActionName == "RPC_mirageOrb2")
            {
                nAction = 302;
            }
            else if (ActionName == "RPC_mirageOrb3")
            {
                nAction = 303;
            }
            else if (ActionName == "RPC_mirageOrb4")
            {
                nAction = 304;
            }
            else if (ActionName == "RPC_mirageOrb_cast1")
            {
                nAction = 305;
            }
            else if (ActionName == "RPC_mirageOrb_cast2")
            {
                nAction = 306;
            }
            else if (ActionName == "RPC_mirageOrb_cast3")
            {
                nAction = 307;
            }
            else if (ActionName == "RPC_mirageOrb_cast4")
            {
                nAction = 308;
            }
            else if (ActionName == "RPC_mirageOrb_fire1")
            {
                nAction = -301;
            }
            else if (ActionName == "RPC_mirageOrb_fire2")
            {
                nAction = -302;
            }
            else if (ActionName == "RPC_mirageOrb_fire3")
            {
                nAction = -303;
            }
            else if (ActionName == "RPC_mirageOrb_fire4")
            {
                nAction = -304;
            }
            else if (ActionName == "RPC_mirageOrb_destroy")
            {
                // RPC_mirageOrb_destroy takes -305, which differs from RPC_mirageOrb_cast1's 305
                // only by sign.
                nAction = -305;
            }
            else if (ActionName == "RPC_shadowIllusion1")
            {
                nAction = 311;
            }
            else if (ActionName == "RPC_shadowIllusion2")
            {
                nAction = 312;
            }
            else if (ActionName == "RPC_shadowIllusion3")
            {
                nAction = 313;
            }
            else if (ActionName == "RPC_shadowIllusion4")
            {
                nAction = 314;
            }
            else if (ActionName == "RPC_shadowIllusion_cast1")
            {
                nAction = 315;
            }
            else if (ActionName == "RPC_shadowIllusion_cast2")
            {
                nAction = 316;
            }
            else if (ActionName == "RPC_shadowIllusion_cast3")
            {
                nAction = 317;
            }
            else if (ActionName == "RPC_shadowIllusion_cast4")
            {
                nAction = 318;
            }
            else if (ActionName == "RPC_shadowIllusion_create1")
            {
                // Six create codes run from -311 to -316, more than the four shadowIllusion
                // levels. These negative codes therefore do not pair one-to-one with a positive
                // level code.
                nAction = -311;
            }
            else if (ActionName == "RPC_shadowIllusion_create2")
            {
                nAction = -312;
            }
            else if (ActionName == "RPC_shadowIllusion_create3")
            {
                nAction = -313;
            }
            else if (ActionName == "RPC_shadowIllusion_create4")
            {
                nAction = -314;
            }
            else if (ActionName == "RPC_shadowIllusion_create5")
            {
                nAction = -315;
            }
            else if (ActionName == "RPC_shadowIllusion_create6")
            {
                nAction = -316;
            }
            else if (ActionName == "RPC_blind1")
            {
                nAction = 321;
            }
            else if (ActionName == "RPC_blind2")
            {
                nAction = 322;
            }
            else if (ActionName == "RPC_confusion1")
            {
                nAction = 323;
            }
            else if (ActionName == "RPC_confusion2")
            {
                nAction = 324;
            }
            else if (ActionName == "RPC_blind_cast1")
            {
                nAction = 325;
            }
            else if (ActionName == "RPC_blind_cast2")
            {
                nAction = 326;
            }
            else if (ActionName == "RPC_confusion_cast1")
            {
                nAction = 327;
            }
            else if (ActionName == "RPC_confusion_cast2")
            {
                nAction = 328;
            }
            else if (ActionName == "RPC_hateTransfer1")
            {
                nAction = 331;
            }
            else if (ActionName == "RPC_hateTransfer2")
            {
                nAction = 332;
            }
            else if (ActionName == "RPC_switch1")
            {
                nAction = 333;
            }
            else if (ActionName == "RPC_swap1")
            {
                nAction = 334;
            }
            else if (ActionName == "RPC_hateTransfer_cast1")
            {
                nAction = 335;
            }
            else if (ActionName == "RPC_hateTransfer_cast2")
            {
                nAction = 336;
            }
            else if (ActionName == "RPC_swap_cast1")
            {
                // No name maps to 337 here; the swap cast takes 338. RPC_swap_hit below is -334,
                // the negation of RPC_swap1.
                nAction = 338;
            }
            else if (ActionName == "RPC_swap_hit")
            {
                nAction = -334;
            }
            else if (ActionName == "RPC_dreamDazzle1")
            {
                nAction = 341;
            }
            else if (ActionName == "RPC_dreamDazzle2")
            {
                nAction = 342;
            }
            else if (ActionName == "RPC_phantasmBlast1")
            {
                nAction = 343;
            }
            else if (ActionName == "RPC_phantasmBlast2")
            {
                nAction = 344;
            }
            else if (ActionName == "RPC_dreamDazzle_cast1")
            {
                nAction = 345;
            }
            else if (ActionName == "RPC_dreamDazzle_cast2")
            {
                nAction = 346;
            }
            else if (ActionName == "RPC_phantasmBlast_cast1")
            {
                nAction = 347;
            }
            else if (ActionName == "RPC_phantasmBlast_cast2")
            {
                nAction = 348;
            }
            else if (ActionName == "RPC_dreamDazzle_hit1")
            {
                nAction = -345;
            }
            else if (ActionName == "RPC_dreamDazzle_hit2")
            {
                nAction = -346;
            }
            else if (ActionName == "RPC_phantasmBlast_hit1")
            {
                nAction = -347;
            }
            else if (ActionName == "RPC_phantasmBlast_hit2")
            {
                nAction = -348;
            }
            else if (ActionName == "RPC_charm1")
            {
                nAction = 351;
            }
            else if (ActionName == "RPC_charm2")
            {
                nAction = 352;
            }
            else if (ActionName == "RPC_mindControl1")
            {
                nAction = 353;
            }
            else if (ActionName == "RPC_mindControl2")
            {
                nAction = 354;
            }
            else if (ActionName == "RPC_charm_cast1")
            {
                nAction = 355;
            }
            else if (ActionName == "RPC_charm_cast2")
            {
                nAction = 356;
            }
            else if (ActionName == "RPC_mindControl_cast1")
            {
                nAction = 357;
            }
            else if (ActionName == "RPC_mindControl_cast2")
            {
                nAction = 358;
            }
            else if (ActionName == "RPC_mindControl0")
            {
                nAction = 359;
            }
            else if (ActionName == "RPC_charm_hit")
            {
                nAction = -351;
            }
            else if (ActionName == "RPC_dreamBurst_hit")
            {
                nAction = -361;
            }
            else if (ActionName == "RPC_mimic1")
            {
                nAction = 371;
            }
            else if (ActionName == "RPC_mimic2")
            {
                nAction = 372;
            }
            else if (ActionName == "RPC_mimic_cast1")
            {
                nAction = 375;
            }
            else if (ActionName == "RPC_mimic_cast2")
            {
                nAction = 376;
            }
            else if (ActionName == "RPC_mimic_create")
            {
                nAction = -371;
            }
            else if (ActionName == "RPC_shadowSacrifice")
            {
                nAction = 413;
            }
            else if (ActionName == "RPC_shame")
            {
                nAction = 422;
            }
            else if (ActionName == "RPC_shame_cast")
            {
                nAction = 426;
            }
            else if (ActionName == "RPC_darkStalker")
            {
                nAction = 432;
            }
            else if (ActionName == "RPC_darkStalker_cast")
            {
                // Some 4xx skills give their _cast or _hit variant a four-digit code by appending
                // 1 to the base code. For example, 432 becomes 4321, 442 becomes 4421, and 443
                // becomes 4431, with -4431 for its hit.
                nAction = 4321;
            }
            else if (ActionName == "RPC_soulEater")
            {
                nAction = 442;
            }
            else if (ActionName == "RPC_soulEater_hit")
            {
                nAction = 4421;
            }
            else if (ActionName == "RPC_paranoia")
            {
                nAction = 433;
            }
            else if (ActionName == "RPC_paranoia_cast")
            {
                nAction = 437;
            }
            else if (ActionName == "RPC_paranoia_hit")
            {
                nAction = -437;
            }
            else if (ActionName == "RPC_shatteringDream")
            {
                nAction = 443;
            }
            else if (ActionName == "RPC_shatteringDream_cast")
            {
                nAction = 4431;
            }
            else if (ActionName == "RPC_shatteringDream_hit")
            {
                nAction = -4431;
            }
            else if (ActionName == "RPC_nefariousWhip")
            {
                nAction = 434;
            }
            else if (ActionName == "RPC_nefariousWhip_cast")
            {
                nAction = 438;
            }
            else if (ActionName == "RPC_nefariousWhip_hit")
            {
                nAction = -438;
            }
            else if (ActionName == "RPC_blackServant")
            {
                nAction = 444;
            }
            else if (ActionName == "RPC_blackServant_cast")
            {
                nAction = 4441;
            }
            else if (ActionName == "RPC_emotion0")
            {
                // Emote codes occupy 500 to 504, 511 to 514 and 521 to 524, with RPC_emotion0 at
                // 500.
                nAction = 500;
            }
            else if (ActionName == "emo_wave")
            {
                // Emote names carry no RPC_ prefix, unlike every earlier name in this chain, so
                // callers must pass them in exactly this form.
                nAction = 501;
            }
            else if (ActionName == "emo_bow")
            {
                nAction = 502;
            }
            else if (ActionName == "emo_sit")
            {
                nAction = 503;
            }
            else if (ActionName == "emo_sleep")
            {
                nAction = 504;
            }
            else if (ActionName == "emo_laugh")
            {
                nAction = 511;
            }
            else if (ActionName == "emo_cry")
            {
                nAction = 512;
            }
            else if (ActionName == "emo_cheer")
            {
                nAction = 513;
            }
            else if (ActionName == "emo_beg")
            {
                nAction = 514;
            }
            else if (ActionName == "emo_chat")
            {
                nAction = 521;
            }
            else if (ActionName == "emo_pose")
            {
                nAction = 522;
            }
            else if (ActionName == "emo_battle")
            {
                nAction = 523;
            }
            else if (ActionName == "emo_dance")
            {
                nAction = 524;
            }
            else
            {
                // An unknown or null name is logged but not rejected. Execution continues with
                // nAction still 0, so an event is still built and sent. A null ActionName
                // concatenates as empty text in the message.
                UnityEngine.Debug.LogError("Unknown Action Command: " + ActionName);
            }
            // Positions are quantized by multiplying by 50 and rounding, which gives steps of 0.02
            // units; nPos.x = 1.234 becomes 61.7 and rounds to 62. Mathf.RoundToInt returns the
            // even neighbour on an exact .5, so 0.25 times 50 = 12.5 becomes 12.
            int dataX = (int)UnityEngine.Mathf.RoundToInt(nPos.x * 50.0F);
            int dataY = (int)UnityEngine.Mathf.RoundToInt(nPos.y * 50.0F);
            int dataZ = (int)UnityEngine.Mathf.RoundToInt(nPos.z * 50.0F);
            // tPos uses the finer factor 200, steps of 0.005 units, so the same input yields four
            // times the integer: tPos.x = 0.5 gives 100 where the nPos scaling would give 25.
            int dataDX = (int)UnityEngine.Mathf.RoundToInt((200.0F * tPos.x));
            int dataDY = (int)UnityEngine.Mathf.RoundToInt((200.0F * tPos.y));
            int dataDZ = (int)UnityEngine.Mathf.RoundToInt((200.0F * tPos.z));
            // Hashtable.Add throws ArgumentException on a key already present, so any new field
            // needs a key not already used below.
            Hashtable Data = new Hashtable();
            // Key 120 is added as a byte, while the later keys are int literals and are boxed as
            // int. Hashtable compares keys with Equals, so a byte 120 and an int 120 would be
            // separate entries. A reader must look up each key with the same type used here.
            Data.Add( (byte)120, PhotonClient.cInt16(nAction) );
            // Keys 122 to 124 hold the scaled nPos components and 126 to 128 the scaled tPos
            // components. Keys 121 and 125 are not set by this method.
            Data.Add( 122, PhotonClient.cInt16(dataX) );
            Data.Add( 123, PhotonClient.cInt16(dataY) );
            Data.Add( 124, PhotonClient.cInt16(dataZ) );
            Data.Add( 126, PhotonClient.cInt16(dataDX) );
            Data.Add( 127, PhotonClient.cInt16(dataDY) );
            Data.Add( 128, PhotonClient.cInt16(dataDZ) );
            // tID is stored as a plain int without passing through cInt16, so it keeps whatever
            // value the caller gave.
            Data.Add( 129, tID );
            // eventData is a second reference to the same Hashtable, not a copy, so anything added
            // to Data also appears in what is sent.
            Hashtable eventData = Data;
            // The actor number is read from mChar at the moment of sending, and the byte 74 is
            // passed together with two true flags. How those flags are handled is decided inside
            // PhotonClient.SendEvent.
            PhotonClient.SendEvent( mChar.ActorNr, (byte)(74), eventData, true, true );
        }
    }
}
