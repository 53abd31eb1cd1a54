/*
 * Turns a named penguin action, two positions and a target ID into one numeric network event.
 * ActionEvent looks up the action name in a fixed chain of string comparisons to get an integer
 * action code. It scales both positions into integers, packs them with the code and target ID into
 * a Hashtable under byte keys, and passes it to PhotonClient.SendEvent as event code 74 with
 * mChar's ActorNr. Nothing runs unless PhotonClient reports it is initialized. Three mana vortex
 * names also call RPC_manaVortex_create locally before the send.
 */
using UnityEngine;
using System;
using System.Collections;

public partial class Penguin : MonoBehaviour
{
    /// <summary>
    /// Virtual, so a subclass can override how actions are encoded or sent. nPos and tPos are
    /// scaled by different factors below, and tID is forwarded as is. ActionName must exactly match
    /// one of the literals in the chain. The comparison is an ordinal, case-sensitive string
    /// equality, so "rpc_nAttack1" or a name with trailing spaces falls through to the unknown
    /// branch.
    /// </summary>
    public virtual void ActionEvent(string ActionName, Vector3 nPos, Vector3 tPos, int tID)
    {
        // When PhotonClient is not initialized, the whole method does nothing. It logs nothing,
        // builds no parameters and skips even the local RPC_manaVortex_create calls, so callers
        // get no signal that the action was dropped.
        if (PhotonClient.IsInitialized())
        {
            // Stays 0 when no name matches. The event below is still built and sent with action
            // code 0, after the error is logged. A null ActionName matches nothing and takes the
            // same path, and its log line ends right after the colon.
            int iAction = 0;

            // Every name is checked in order and the first match wins. Each literal appears once,
            // so order only affects speed, not the result. Codes are grouped by family, and a
            // leveled variant usually adds its level to the family base: manaMissile1 to 4 give
            // 201 to 204, and their cast variants give 205 to 208. Many _fire, _hit, _move,
            // _destroy and _create steps use the negative of a related code, for example
            // manaMissile_fire2 gives -202. Some _fire names are positive, though
            // (fallingStars_fire1 is 245, spreadShot_fire is 401), so the sign alone does not tell
            // which step it is. The emote entries match names starting with emo_ without the RPC_
            // prefix, except RPC_emotion0. The three manaVortex_create branches are the only ones
            // that do more than set the code: they call RPC_manaVortex_create with level 1, 2 or 3
            // and then still fall through to the send.
            if (ActionName == "RPC_nAttack1") iAction = 1;
            else if (ActionName == "RPC_nAttack2") iAction = 2;
            else if (ActionName == "RPC_nAttack3") iAction = 3;
            else if (ActionName == "RPC_nAttack_fire") iAction = -1;
            else if (ActionName == "RPC_nAttack_hit") iAction = -2;
            else if (ActionName == "RPC_cAttack1") iAction = 11;
            else if (ActionName == "RPC_cAttack0") iAction = 12;
            else if (ActionName == "RPC_multiCast1") iAction = 131;
            else if (ActionName == "RPC_multiCast2") iAction = 132;

            else if (ActionName == "RPC_cast0") iAction = 72;
            else if (ActionName == "RPC_useItem") iAction = 80;
            else if (ActionName == "RPC_useMount") iAction = 81;
            else if (ActionName == "RPC_useCoin") iAction = 82;
            else if (ActionName == "RPC_petEffect") iAction = 86;
            else if (ActionName == "RPC_activateIcon1") iAction = 87;
            else if (ActionName == "RPC_activateIcon2") iAction = 88;

            else if (ActionName == "RPC_obsidianFang") iAction = 171;
            else if (ActionName == "RPC_obsidianFang_hit") iAction = -171;
            else if (ActionName == "RPC_stunningGround") iAction = 172;
            else if (ActionName == "RPC_psalmOfEnergy") iAction = 173;
            else if (ActionName == "RPC_seaAegis") iAction = 174;
            else if (ActionName == "RPC_assassinate") iAction = 175;
            else if (ActionName == "RPC_zephyrLore") iAction = 176;
            else if (ActionName == "RPC_mineWalker") iAction = 177;
            else if (ActionName == "RPC_replenishment") iAction = 178;
            else if (ActionName == "RPC_elementalBound") iAction = 179;
            else if (ActionName == "RPC_divineChannel") iAction = 180;
            else if (ActionName == "RPC_astralShift") iAction = 181;
            else if (ActionName == "RPC_bloodCarnage") iAction = 182;

            else if (ActionName == "RPC_manaMissile1") iAction = 201;
            else if (ActionName == "RPC_manaMissile2") iAction = 202;
            else if (ActionName == "RPC_manaMissile3") iAction = 203;
            else if (ActionName == "RPC_manaMissile4") iAction = 204;
            else if (ActionName == "RPC_manaMissile_cast1") iAction = 205;
            else if (ActionName == "RPC_manaMissile_cast2") iAction = 206;
            else if (ActionName == "RPC_manaMissile_cast3") iAction = 207;
            else if (ActionName == "RPC_manaMissile_cast4") iAction = 208;
            else if (ActionName == "RPC_manaMissile_fire1") iAction = -201;
            else if (ActionName == "RPC_manaMissile_fire2") iAction = -202;
            else if (ActionName == "RPC_manaMissile_fire3") iAction = -203;
            else if (ActionName == "RPC_manaMissile_fire4") iAction = -204;
            else if (ActionName == "RPC_manaMissile_hit") iAction = -205;

            else if (ActionName == "RPC_manaArc1") iAction = 211;
            else if (ActionName == "RPC_manaArc2") iAction = 212;
            else if (ActionName == "RPC_manaArc3") iAction = 213;
            else if (ActionName == "RPC_manaArc4") iAction = 214;

            else if (ActionName == "RPC_dispell1") iAction = 221;
            else if (ActionName == "RPC_blink1") iAction = 222;
            else if (ActionName == "RPC_dispell2") iAction = 223;
            else if (ActionName == "RPC_blink2") iAction = 224;

            else if (ActionName == "RPC_mpTransfer1") iAction = 231;
            else if (ActionName == "RPC_manaBurn1") iAction = 232;
            else if (ActionName == "RPC_mpTransfer2") iAction = 233;
            else if (ActionName == "RPC_manaBurn2") iAction = 234;
            else if (ActionName == "RPC_manaBurn_cast1") iAction = 235;
            else if (ActionName == "RPC_manaBurn_cast2") iAction = 236;
            else if (ActionName == "RPC_manaBurn_fire1") iAction = -235;
            else if (ActionName == "RPC_manaBurn_fire2") iAction = -236;

            else if (ActionName == "RPC_fallingStars1") iAction = 241;
            else if (ActionName == "RPC_fallingStars2") iAction = 242;
            else if (ActionName == "RPC_fallingComets1") iAction = 243;
            else if (ActionName == "RPC_fallingComets2") iAction = 244;
            else if (ActionName == "RPC_fallingStars_fire1") iAction = 245;
            else if (ActionName == "RPC_fallingStars_fire2") iAction = 246;
            else if (ActionName == "RPC_fallingComets_cast1") iAction = 247;
            else if (ActionName == "RPC_fallingComets_cast2") iAction = 248;
            else if (ActionName == "RPC_fallingComets_fire1") iAction = -247;
            else if (ActionName == "RPC_fallingComets_fire2") iAction = -248;

            else if (ActionName == "RPC_manaVortex1") iAction = 251;
            else if (ActionName == "RPC_manaVortex2") iAction = 252;
            else if (ActionName == "RPC_manaVortex3") iAction = 253;
            else if (ActionName == "RPC_novaFlare") iAction = 254;
            else if (ActionName == "RPC_manaVortex_cast1") iAction = 255;
            else if (ActionName == "RPC_manaVortex_cast2") iAction = 256;
            else if (ActionName == "RPC_manaVortex_cast3") iAction = 257;
            else if (ActionName == "RPC_manaVortex_create1") { iAction = -251; RPC_manaVortex_create(nPos, tPos, tID, 1); }
            else if (ActionName == "RPC_manaVortex_create2") { iAction = -252; RPC_manaVortex_create(nPos, tPos, tID, 2); }
            else if (ActionName == "RPC_manaVortex_create3") { iAction = -253; RPC_manaVortex_create(nPos, tPos, tID, 3); }
            else if (ActionName == "RPC_manaPool_hit") iAction = -254;

            else if (ActionName == "RPC_meteora1") iAction = 271;
            else if (ActionName == "RPC_meteora2") iAction = 272;
            else if (ActionName == "RPC_meteora_cast1") iAction = 275;
            else if (ActionName == "RPC_meteora_cast2") iAction = 276;
            else if (ActionName == "RPC_meteora_fire1") iAction = 277;
            else if (ActionName == "RPC_meteora_fire2") iAction = 278;

            else if (ActionName == "RPC_frozenBlast1") iAction = 301;
            else if (ActionName == "RPC_frozenBlast2") iAction = 302;
            else if (ActionName == "RPC_frozenBlast3") iAction = 303;
            else if (ActionName == "RPC_frozenBlast4") iAction = 304;
            else if (ActionName == "RPC_frozenBlast_cast1") iAction = 305;
            else if (ActionName == "RPC_frozenBlast_cast2") iAction = 306;
            else if (ActionName == "RPC_frozenBlast_cast3") iAction = 307;
            else if (ActionName == "RPC_frozenBlast_cast4") iAction = 308;
            else if (ActionName == "RPC_frozenBlast_fire1") iAction = -301;
            else if (ActionName == "RPC_frozenBlast_fire2") iAction = -302;
            else if (ActionName == "RPC_frozenBlast_fire3") iAction = -303;
            else if (ActionName == "RPC_frozenBlast_fire4") iAction = -304;

            else if (ActionName == "RPC_arcticWind1") iAction = 311;
            else if (ActionName == "RPC_arcticWind2") iAction = 312;
            else if (ActionName == "RPC_arcticWind3") iAction = 313;
            else if (ActionName == "RPC_arcticWind4") iAction = 314;
            else if (ActionName == "RPC_arcticWind_cast1") iAction = 315;
            else if (ActionName == "RPC_arcticWind_cast2") iAction = 316;
            else if (ActionName == "RPC_arcticWind_cast3") iAction = 317;
            else if (ActionName == "RPC_arcticWind_cast4") iAction = 318;
            else if (ActionName == "RPC_arcticWind_fire1") iAction = -311;
            else if (ActionName == "RPC_arcticWind_fire2") iAction = -312;
            else if (ActionName == "RPC_arcticWind_fire3") iAction = -313;
            else if (ActionName == "RPC_arcticWind_fire4") iAction = -314;

            else if (ActionName == "RPC_iceShield1") iAction = 321;
            else if (ActionName == "RPC_iceShield2") iAction = 322;
            else if (ActionName == "RPC_iceShield3") iAction = 323;
            else if (ActionName == "RPC_iceShield4") iAction = 324;
            else if (ActionName == "RPC_iceShield_cast1") iAction = 325;
            else if (ActionName == "RPC_iceShield_cast2") iAction = 326;
            else if (ActionName == "RPC_iceShield_cast3") iAction = 327;
            else if (ActionName == "RPC_iceShield_cast4") iAction = 328;

            else if (ActionName == "RPC_iceBlock1") iAction = 331;
            else if (ActionName == "RPC_snowMan1") iAction = 332;
            else if (ActionName == "RPC_iceBlock2") iAction = 333;
            else if (ActionName == "RPC_snowMan2") iAction = 334;
            else if (ActionName == "RPC_iceBlock_cast1") iAction = 335;
            else if (ActionName == "RPC_snowMan_cast1") iAction = 336;
            else if (ActionName == "RPC_iceBlock_cast2") iAction = 337;
            else if (ActionName == "RPC_snowMan_cast2") iAction = 338;
            else if (ActionName == "RPC_iceBlock_fire1") iAction = -331;
            else if (ActionName == "RPC_iceBlock_fire2") iAction = -333;

            else if (ActionName == "RPC_tornado1") iAction = 341;
            else if (ActionName == "RPC_tornado2") iAction = 342;
            else if (ActionName == "RPC_tornado3") iAction = 343;
            else if (ActionName == "RPC_tornado_cast1") iAction = 345;
            else if (ActionName == "RPC_tornado_cast2") iAction = 346;
            else if (ActionName == "RPC_tornado_cast3") iAction = 347;
            else if (ActionName == "RPC_tornado_fire1") iAction = -341;
            else if (ActionName == "RPC_tornado_fire2") iAction = -342;
            else if (ActionName == "RPC_tornado_fire3") iAction = -343;
            else if (ActionName == "RPC_tornado_move") iAction = -345;
            else if (ActionName == "RPC_tornado_destroy") iAction = -346;
            else if (ActionName == "RPC_tornado_hit") iAction = -347;
            else if (ActionName == "RPC_typhoon_cast1") iAction = 351;
            else if (ActionName == "RPC_typhoon_cast2") iAction = 352;
            else if (ActionName == "RPC_typhoon_cast3") iAction = 353;
            else if (ActionName == "RPC_typhoon_fire1") iAction = -351;
            else if (ActionName == "RPC_typhoon_fire2") iAction = -352;
            else if (ActionName == "RPC_typhoon_fire3") iAction = -353;
            else if (ActionName == "RPC_typhoon_move") iAction = -355;
            else if (ActionName == "RPC_typhoon_destroy") iAction = -356;

            else if (ActionName == "RPC_absoluteZero1") iAction = 361;
            else if (ActionName == "RPC_absoluteZero2") iAction = 362;
            else if (ActionName == "RPC_blizzard1") iAction = 363;
            else if (ActionName == "RPC_blizzard2") iAction = 364;
            else if (ActionName == "RPC_absoluteZero_cast1") iAction = 365;
            else if (ActionName == "RPC_absoluteZero_cast2") iAction = 366;
            else if (ActionName == "RPC_blizzard_cast1") iAction = 367;
            else if (ActionName == "RPC_blizzard_cast2") iAction = 368;
            else if (ActionName == "RPC_arcticEmperor1") iAction = 371;
            else if (ActionName == "RPC_arcticEmperor2") iAction = 372;

            else if (ActionName == "RPC_spreadShot_fire") iAction = 401;

            else if (ActionName == "RPC_focusIntellect") iAction = 421;
            else if (ActionName == "RPC_parallelShift") iAction = 422;
            else if (ActionName == "RPC_giantStars_fire1") iAction = 4321;
            else if (ActionName == "RPC_giantStars_fire2") iAction = 4322;
            else if (ActionName == "RPC_giantComets_fire1") iAction = 4323;
            else if (ActionName == "RPC_giantComets_fire2") iAction = 4324;
            else if (ActionName == "RPC_frostSpike_fire") iAction = 423;
            else if (ActionName == "RPC_snowBall") iAction = 433;
            else if (ActionName == "RPC_snowBall_cast") iAction = 4331;
            else if (ActionName == "RPC_cosmicRift") iAction = 434;
            else if (ActionName == "RPC_cosmicRift_cast") iAction = 4341;
            else if (ActionName == "RPC_cosmicFriday") iAction = 444;
            else if (ActionName == "RPC_cosmicFriday_cast") iAction = 4441;
            else if (ActionName == "RPC_cosmicFriday_cancel") iAction = 4440;

            else if (ActionName == "RPC_emotion0") iAction = 500;
            else if (ActionName == "emo_wave") iAction = 501;
            else if (ActionName == "emo_bow") iAction = 502;
            else if (ActionName == "emo_sit") iAction = 503;
            else if (ActionName == "emo_sleep") iAction = 504;
            else if (ActionName == "emo_laugh") iAction = 511;
            else if (ActionName == "emo_cry") iAction = 512;
            else if (ActionName == "emo_cheer") iAction = 513;
            else if (ActionName == "emo_beg") iAction = 514;
            else if (ActionName == "emo_chat") iAction = 521;
            else if (ActionName == "emo_pose") iAction = 522;
            else if (ActionName == "emo_battle") iAction = 523;
            else if (ActionName == "emo_dance") iAction = 524;

            else Debug.LogError("Unknown Action Command: " + ActionName);

            // The nPos components are multiplied by 50 and rounded to the nearest integer, which
            // keeps a resolution of 0.02 units. For example, x = 1.234 gives 61.7, which becomes
            // 62. A receiver dividing by 50 gets back 1.24. Mathf.RoundToInt sends exact halves to
            // the even integer, so 0.01 gives 0.5, which becomes 0.
            int npx = Mathf.RoundToInt(nPos.x * 50f);
            int npy = Mathf.RoundToInt(nPos.y * 50f);
            int npz = Mathf.RoundToInt(nPos.z * 50f);

            // tPos uses a finer factor of 200, a resolution of 0.005 units, so the two positions
            // cannot share one decode scale. For example, tPos.y = -0.3 gives -60. The factor sits
            // on the left here and on the right for nPos, but the result is the same.
            int tpx = Mathf.RoundToInt(200f * tPos.x);
            int tpy = Mathf.RoundToInt(200f * tPos.y);
            int tpz = Mathf.RoundToInt(200f * tPos.z);

            // The byte keys are the parameter slots the receiver reads. Each value goes through
            // PhotonClient.cInt16 before being added.
            Hashtable parameters = new Hashtable();            
            // Action code, before any scaling. Hashtable.Add throws on a repeated key, so each
            // byte key may be added only once per event. Keys 121 and 125 are not used by this
            // method.
            parameters.Add((byte)120, PhotonClient.cInt16(iAction));
            // Keys 122 to 124 hold the x, y and z of nPos after the ×50 scaling. A receiver has to
            // read them in this key order and scale them back by the same factor.
            parameters.Add((byte)122, PhotonClient.cInt16(npx));
            parameters.Add((byte)123, PhotonClient.cInt16(npy));
            parameters.Add((byte)124, PhotonClient.cInt16(npz));

            // Keys 126 to 128 hold the x, y and z of tPos after the ×200 scaling. Their decode
            // factor differs from keys 122 to 124.
            parameters.Add((byte)126, PhotonClient.cInt16(tpx));
            parameters.Add((byte)127, PhotonClient.cInt16(tpy));
            parameters.Add((byte)128, PhotonClient.cInt16(tpz));

            // The target ID is passed through cInt16 unchanged, with no scaling, unlike the
            // positions.
            parameters.Add((byte)129, PhotonClient.cInt16(tID));
           

            // Sends the packed parameters as event code 74 under mChar's ActorNr, with both
            // boolean flags true. This is the only network call in the method. The local
            // RPC_manaVortex_create call for the vortex names has already happened by this point,
            // whatever SendEvent does.
            PhotonClient.SendEvent(mChar.ActorNr, (byte)74, parameters, true, true);
        }
    }
}
