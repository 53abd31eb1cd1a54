/*
 * Turns a named character action, two positions and a target id into a compact network event and
 * sends it through PhotonClient. ActionEvent maps the action name to an integer code through a
 * long chain of string comparisons. It then scales both positions into rounded integers, packs
 * everything under fixed byte keys in a Hashtable and hands it to PhotonClient.SendEvent under
 * characterControl's actor number. The object-array overload only unpacks its arguments and
 * forwards to the virtual overload. Nothing is sent, and nothing is logged, while PhotonClient
 * reports that it is not initialized.
 */
using System.Collections;
using UnityEngine;

public partial class Monkey : MonoBehaviour
{
    // The form that passes the position, target and id as one array.
    public void ActionEvent(string ActionName, object[] args) { ActionEvent(ActionName, (Vector3)args[0], (Vector3)args[1], (int)args[2]); }

    /// <summary>
    /// Because this overload is virtual, an override also catches calls made through the
    /// object-array overload, which forwards here. The name must match one of the strings below
    /// exactly, since == on strings is an ordinal, case-sensitive comparison, so "rpc_nAttack1" or
    /// a trailing space falls through to the error branch.
    /// </summary>
    public virtual void ActionEvent(string ActionName, Vector3 nPos, Vector3 tPos, int tID)
    {
        // The whole body sits inside this check, so a call made before initialization is dropped
        // without a trace and is not repeated later. A caller that needs the action delivered has
        // to wait for initialization itself.
        if (PhotonClient.IsInitialized())
        {
            // No name in the chain maps to 0, so a code of 0 reaches the receiver only when the
            // name was not recognised. Every code assigned below is distinct and lies between
            // -4331 and 4432.
            int num = 0;
            // The chain is tested top to bottom and the first equal string wins, so an action near
            // the end, such as emo_dance, costs well over a hundred comparisons per call. Keep
            // each added name unique, because a repeated name further down could never be reached.
            if (ActionName == "RPC_nAttack1")
            {
                num = 1;
            }
            else if (ActionName == "RPC_nAttack2")
            {
                num = 2;
            }
            else if (ActionName == "RPC_mikeBlink1")
            {
                num = 3;
            }
            else if (ActionName == "RPC_mikeBlink2")
            {
                num = 4;
            }
            else if (ActionName == "RPC_nAttack_hit")
            {
                // The hit variant of the basic attack gets -1, the negated code of RPC_nAttack1.
                // Every name ending in _hit in this chain maps to a negative code: -1, -171, -205,
                // -271 to -274, -301, -334 and -4331.
                num = -1;
            }
            else if (ActionName == "RPC_cAttack1")
            {
                num = 11;
            }
            else if (ActionName == "RPC_cAttack0")
            {
                num = 12;
            }
            else if (ActionName == "RPC_cast0")
            {
                // Codes are not contiguous, and 72 sits alone between 12 and 80, so a code cannot
                // be worked out from a name's position in the chain.
                num = 72;
            }
            else if (ActionName == "RPC_useItem")
            {
                // Item, mount and coin use take the consecutive codes 80, 81 and 82, and after a
                // gap the next three names take 86 to 88.
                num = 80;
            }
            else if (ActionName == "RPC_useMount")
            {
                num = 81;
            }
            else if (ActionName == "RPC_useCoin")
            {
                num = 82;
            }
            else if (ActionName == "RPC_petEffect")
            {
                num = 86;
            }
            else if (ActionName == "RPC_activateIcon1")
            {
                num = 87;
            }
            else if (ActionName == "RPC_activateIcon2")
            {
                num = 88;
            }
            else if (ActionName == "RPC_summonAttack")
            {
                // The four summon names take 121 to 124 in the order they are listed.
                num = 121;
            }
            else if (ActionName == "RPC_summonDefense")
            {
                num = 122;
            }
            else if (ActionName == "RPC_unsummon")
            {
                num = 123;
            }
            else if (ActionName == "RPC_summonRelease")
            {
                num = 124;
            }
            else if (ActionName == "RPC_instantCast1")
            {
                num = 131;
            }
            else if (ActionName == "RPC_instantCast2")
            {
                num = 132;
            }
            else if (ActionName == "RPC_obsidianFang")
            {
                // RPC_obsidianFang and its hit share the magnitude 171 and differ only in sign.
                // The abilities from 172 to 182 that follow have no negative partner.
                num = 171;
            }
            else if (ActionName == "RPC_obsidianFang_hit")
            {
                num = -171;
            }
            else if (ActionName == "RPC_stunningGround")
            {
                num = 172;
            }
            else if (ActionName == "RPC_psalmOfEnergy")
            {
                num = 173;
            }
            else if (ActionName == "RPC_seaAegis")
            {
                num = 174;
            }
            else if (ActionName == "RPC_assassinate")
            {
                num = 175;
            }
            else if (ActionName == "RPC_zephyrLore")
            {
                num = 176;
            }
            else if (ActionName == "RPC_mineWalker")
            {
                num = 177;
            }
            else if (ActionName == "RPC_replenishment")
            {
                num = 178;
            }
            else if (ActionName == "RPC_elementalBound")
            {
                num = 179;
            }
            else if (ActionName == "RPC_divineChannel")
            {
                num = 180;
            }
            else if (ActionName == "RPC_astralShift")
            {
                num = 181;
            }
            else if (ActionName == "RPC_bloodCarnage")
            {
                num = 182;
            }
            else if (ActionName == "RPC_fireBall1")
            {
                // The fireBall family sets a layout that several families below repeat. Variants 1
                // to 4 take 201 to 204, the cast variants add 4 and take 205 to 208, and the fire
                // variants negate the plain codes as -201 to -204. For example, RPC_fireBall_cast3
                // gives 203 + 4 = 207.
                num = 201;
            }
            else if (ActionName == "RPC_fireBall2")
            {
                num = 202;
            }
            else if (ActionName == "RPC_fireBall3")
            {
                num = 203;
            }
            else if (ActionName == "RPC_fireBall4")
            {
                num = 204;
            }
            else if (ActionName == "RPC_fireBall_cast1")
            {
                num = 205;
            }
            else if (ActionName == "RPC_fireBall_cast2")
            {
                num = 206;
            }
            else if (ActionName == "RPC_fireBall_cast3")
            {
                num = 207;
            }
            else if (ActionName == "RPC_fireBall_cast4")
            {
                num = 208;
            }
            else if (ActionName == "RPC_fireBall_fire1")
            {
                num = -201;
            }
            else if (ActionName == "RPC_fireBall_fire2")
            {
                num = -202;
            }
            else if (ActionName == "RPC_fireBall_fire3")
            {
                num = -203;
            }
            else if (ActionName == "RPC_fireBall_fire4")
            {
                num = -204;
            }
            else if (ActionName == "RPC_fireBall_hit")
            {
                // The single fireBall hit takes -205, the next value after the fire codes' -204.
                num = -205;
            }
            else if (ActionName == "RPC_phoenix1")
            {
                // Phoenix follows the same 1-to-4 and cast layout in the 210s, with create
                // variants in place of fire variants, so RPC_phoenix_create2 becomes -212.
                num = 211;
            }
            else if (ActionName == "RPC_phoenix2")
            {
                num = 212;
            }
            else if (ActionName == "RPC_phoenix3")
            {
                num = 213;
            }
            else if (ActionName == "RPC_phoenix4")
            {
                num = 214;
            }
            else if (ActionName == "RPC_phoenix_cast1")
            {
                num = 215;
            }
            else if (ActionName == "RPC_phoenix_cast2")
            {
                num = 216;
            }
            else if (ActionName == "RPC_phoenix_cast3")
            {
                num = 217;
            }
            else if (ActionName == "RPC_phoenix_cast4")
            {
                num = 218;
            }
            else if (ActionName == "RPC_phoenix_create1")
            {
                num = -211;
            }
            else if (ActionName == "RPC_phoenix_create2")
            {
                num = -212;
            }
            else if (ActionName == "RPC_phoenix_create3")
            {
                num = -213;
            }
            else if (ActionName == "RPC_phoenix_create4")
            {
                num = -214;
            }
            else if (ActionName == "RPC_skyCrimson")
            {
                num = 224;
            }
            else if (ActionName == "RPC_blazingArrow")
            {
                num = 234;
            }
            else if (ActionName == "RPC_flashFire1")
            {
                num = 241;
            }
            else if (ActionName == "RPC_flashFire2")
            {
                num = 242;
            }
            else if (ActionName == "RPC_flashFire3")
            {
                num = 243;
            }
            else if (ActionName == "RPC_flashFire4")
            {
                num = 244;
            }
            else if (ActionName == "RPC_ja1")
            {
                // The ja family repeats the phoenix layout in the 250s: 251 to 254, then 255 to
                // 258 for casts, then -251 to -254 for creates.
                num = 251;
            }
            else if (ActionName == "RPC_ja2")
            {
                num = 252;
            }
            else if (ActionName == "RPC_ja3")
            {
                num = 253;
            }
            else if (ActionName == "RPC_ja4")
            {
                num = 254;
            }
            else if (ActionName == "RPC_ja_cast1")
            {
                num = 255;
            }
            else if (ActionName == "RPC_ja_cast2")
            {
                num = 256;
            }
            else if (ActionName == "RPC_ja_cast3")
            {
                num = 257;
            }
            else if (ActionName == "RPC_ja_cast4")
            {
                num = 258;
            }
            else if (ActionName == "RPC_ja_create1")
            {
                num = -251;
            }
            else if (ActionName == "RPC_ja_create2")
            {
                num = -252;
            }
            else if (ActionName == "RPC_ja_create3")
            {
                num = -253;
            }
            else if (ActionName == "RPC_ja_create4")
            {
                num = -254;
            }
            else if (ActionName == "RPC_fireRune")
            {
                // The fire rune group uses 261, 264 and 268, leaving gaps inside the run. The
                // earth group further down uses 361, 364 and 368, exactly 100 higher.
                num = 261;
            }
            else if (ActionName == "RPC_runicFlame")
            {
                num = 264;
            }
            else if (ActionName == "RPC_runicFlame_fire")
            {
                num = 268;
            }
            else if (ActionName == "RPC_worldIgnition1")
            {
                // worldIgnition has only two levels, so its casts are 273 and 274 rather than
                // plain code plus 4. Its four hit variants take -271 to -274 regardless of those
                // two levels.
                num = 271;
            }
            else if (ActionName == "RPC_worldIgnition2")
            {
                num = 272;
            }
            else if (ActionName == "RPC_worldIgnition_cast1")
            {
                num = 273;
            }
            else if (ActionName == "RPC_worldIgnition_cast2")
            {
                num = 274;
            }
            else if (ActionName == "RPC_worldIgnition_hit1")
            {
                num = -271;
            }
            else if (ActionName == "RPC_worldIgnition_hit2")
            {
                num = -272;
            }
            else if (ActionName == "RPC_worldIgnition_hit3")
            {
                num = -273;
            }
            else if (ActionName == "RPC_worldIgnition_hit4")
            {
                num = -274;
            }
            else if (ActionName == "RPC_groundLock1")
            {
                // groundLock uses the fireBall layout 100 higher, in the 300s, but has a single
                // hit code, -301, and no fire variants.
                num = 301;
            }
            else if (ActionName == "RPC_groundLock2")
            {
                num = 302;
            }
            else if (ActionName == "RPC_groundLock3")
            {
                num = 303;
            }
            else if (ActionName == "RPC_groundLock4")
            {
                num = 304;
            }
            else if (ActionName == "RPC_groundLock_cast1")
            {
                num = 305;
            }
            else if (ActionName == "RPC_groundLock_cast2")
            {
                num = 306;
            }
            else if (ActionName == "RPC_groundLock_cast3")
            {
                num = 307;
            }
            else if (ActionName == "RPC_groundLock_cast4")
            {
                num = 308;
            }
            else if (ActionName == "RPC_groundLock_hit")
            {
                num = -301;
            }
            else if (ActionName == "RPC_gadina1")
            {
                // gadina is the phoenix layout shifted up by 100: 311 to 318, with creates at -311
                // to -314.
                num = 311;
            }
            else if (ActionName == "RPC_gadina2")
            {
                num = 312;
            }
            else if (ActionName == "RPC_gadina3")
            {
                num = 313;
            }
            else if (ActionName == "RPC_gadina4")
            {
                num = 314;
            }
            else if (ActionName == "RPC_gadina_cast1")
            {
                num = 315;
            }
            else if (ActionName == "RPC_gadina_cast2")
            {
                num = 316;
            }
            else if (ActionName == "RPC_gadina_cast3")
            {
                num = 317;
            }
            else if (ActionName == "RPC_gadina_cast4")
            {
                num = 318;
            }
            else if (ActionName == "RPC_gadina_create1")
            {
                num = -311;
            }
            else if (ActionName == "RPC_gadina_create2")
            {
                num = -312;
            }
            else if (ActionName == "RPC_gadina_create3")
            {
                num = -313;
            }
            else if (ActionName == "RPC_gadina_create4")
            {
                num = -314;
            }
            else if (ActionName == "RPC_planetBreaker")
            {
                num = 324;
            }
            else if (ActionName == "RPC_earthPulse")
            {
                // earthPulse keeps a positive fire code, 335, while its hit is -334.
                // runicFlame_fire (268) and runicSand_fire (368) are positive too, so a name
                // ending in _fire is not always negative.
                num = 334;
            }
            else if (ActionName == "RPC_earthPulse_fire")
            {
                num = 335;
            }
            else if (ActionName == "RPC_earthPulse_hit")
            {
                num = -334;
            }
            else if (ActionName == "RPC_stoneHammer1")
            {
                // stoneHammer uses 341 to 348, and its four fire variants negate the plain codes
                // as -341 to -344.
                num = 341;
            }
            else if (ActionName == "RPC_stoneHammer2")
            {
                num = 342;
            }
            else if (ActionName == "RPC_stoneHammer3")
            {
                num = 343;
            }
            else if (ActionName == "RPC_stoneHammer4")
            {
                num = 344;
            }
            else if (ActionName == "RPC_stoneHammer_cast1")
            {
                num = 345;
            }
            else if (ActionName == "RPC_stoneHammer_cast2")
            {
                num = 346;
            }
            else if (ActionName == "RPC_stoneHammer_cast3")
            {
                num = 347;
            }
            else if (ActionName == "RPC_stoneHammer_cast4")
            {
                num = 348;
            }
            else if (ActionName == "RPC_stoneHammer_fire1")
            {
                num = -341;
            }
            else if (ActionName == "RPC_stoneHammer_fire2")
            {
                num = -342;
            }
            else if (ActionName == "RPC_stoneHammer_fire3")
            {
                num = -343;
            }
            else if (ActionName == "RPC_stoneHammer_fire4")
            {
                num = -344;
            }
            else if (ActionName == "RPC_buiten1")
            {
                // buiten is the ja layout shifted up by 100: 351 to 358, with creates at -351 to
                // -354.
                num = 351;
            }
            else if (ActionName == "RPC_buiten2")
            {
                num = 352;
            }
            else if (ActionName == "RPC_buiten3")
            {
                num = 353;
            }
            else if (ActionName == "RPC_buiten4")
            {
                num = 354;
            }
            else if (ActionName == "RPC_buiten_cast1")
            {
                num = 355;
            }
            else if (ActionName == "RPC_buiten_cast2")
            {
                num = 356;
            }
            else if (ActionName == "RPC_buiten_cast3")
            {
                num = 357;
            }
            else if (ActionName == "RPC_buiten_cast4")
            {
                num = 358;
            }
            else if (ActionName == "RPC_buiten_create1")
            {
                num = -351;
            }
            else if (ActionName == "RPC_buiten_create2")
            {
                num = -352;
            }
            else if (ActionName == "RPC_buiten_create3")
            {
                num = -353;
            }
            else if (ActionName == "RPC_buiten_create4")
            {
                num = -354;
            }
            else if (ActionName == "RPC_earthRune")
            {
                num = 361;
            }
            else if (ActionName == "RPC_runicSand")
            {
                num = 364;
            }
            else if (ActionName == "RPC_runicSand_fire")
            {
                num = 368;
            }
            else if (ActionName == "RPC_lavu1")
            {
                // lavu fills the whole run 371 to 378. Its summon, the two upheaval names and its
                // unsummon take the slots after the two casts.
                num = 371;
            }
            else if (ActionName == "RPC_lavu2")
            {
                num = 372;
            }
            else if (ActionName == "RPC_lavu_cast1")
            {
                num = 373;
            }
            else if (ActionName == "RPC_lavu_cast2")
            {
                num = 374;
            }
            else if (ActionName == "RPC_lavu_summon")
            {
                num = 375;
            }
            else if (ActionName == "RPC_upheaval")
            {
                num = 376;
            }
            else if (ActionName == "RPC_upheaval0")
            {
                num = 377;
            }
            else if (ActionName == "RPC_lavu_unsummon")
            {
                num = 378;
            }
            else if (ActionName == "RPC_fireKeep_cast")
            {
                num = 402;
            }
            else if (ActionName == "RPC_instantBlaze")
            {
                num = 412;
            }
            else if (ActionName == "RPC_earthGuard")
            {
                num = 413;
            }
            else if (ActionName == "RPC_summonSoul")
            {
                num = 421;
            }
            else if (ActionName == "RPC_phoenixArmor")
            {
                // Armor actions use three patterns: the plain name is positive (432), its cast is
                // negated (-432), and sub-actions get four-digit codes. Here 432 with a 1 appended
                // gives 4321, while the blazingForm pair instead begins with 442 (4421, 4422).
                num = 432;
            }
            else if (ActionName == "RPC_phoenixArmor_cast")
            {
                num = -432;
            }
            else if (ActionName == "RPC_phoenixArmor_nAttack")
            {
                num = 4321;
            }
            else if (ActionName == "RPC_phoenixArmor_blazingForm")
            {
                num = 4421;
            }
            else if (ActionName == "RPC_phoenixArmor_blazingForm0")
            {
                num = 4422;
            }
            else if (ActionName == "RPC_gadinaArmor")
            {
                // gadinaArmor follows the same scheme. It has 433, -433 for the cast, 4331 to 4333
                // for the three normal attacks, -4331 for its hit, and 4431 and 4432 for
                // sentinalGuard.
                num = 433;
            }
            else if (ActionName == "RPC_gadinaArmor_cast")
            {
                num = -433;
            }
            else if (ActionName == "RPC_gadinaArmor_nAttack1")
            {
                num = 4331;
            }
            else if (ActionName == "RPC_gadinaArmor_nAttack2")
            {
                num = 4332;
            }
            else if (ActionName == "RPC_gadinaArmor_nAttack3")
            {
                num = 4333;
            }
            else if (ActionName == "RPC_gadinaArmor_hit")
            {
                num = -4331;
            }
            else if (ActionName == "RPC_gadinaArmor_sentinalGuard")
            {
                num = 4431;
            }
            else if (ActionName == "RPC_gadinaArmor_sentinalGuard0")
            {
                num = 4432;
            }
            else if (ActionName == "RPC_volcanicEruption")
            {
                num = 434;
            }
            else if (ActionName == "RPC_volcanicEruption_cast")
            {
                num = 438;
            }
            else if (ActionName == "RPC_summonGaos")
            {
                num = 444;
            }
            else if (ActionName == "RPC_summonGaos_cast")
            {
                num = 448;
            }
            else if (ActionName == "RPC_summonGaos_create")
            {
                // summonGaos_create is positive 449, unlike the phoenix, ja, gadina and buiten
                // create codes, so the sign cannot be inferred from the suffix alone.
                num = 449;
            }
            else if (ActionName == "RPC_emotion0")
            {
                // Emotes occupy codes from 500 up to 524. RPC_emotion0 takes 500 and the rest come
                // in groups of four: 501 to 504, 511 to 514 and 521 to 524.
                num = 500;
            }
            else if (ActionName == "emo_wave")
            {
                // The emote names carry no RPC_ prefix, so callers must pass them in exactly this
                // form.
                num = 501;
            }
            else if (ActionName == "emo_bow")
            {
                num = 502;
            }
            else if (ActionName == "emo_sit")
            {
                num = 503;
            }
            else if (ActionName == "emo_sleep")
            {
                num = 504;
            }
            else if (ActionName == "emo_laugh")
            {
                num = 511;
            }
            else if (ActionName == "emo_cry")
            {
                num = 512;
            }
            else if (ActionName == "emo_cheer")
            {
                num = 513;
            }
            else if (ActionName == "emo_beg")
            {
                num = 514;
            }
            else if (ActionName == "emo_chat")
            {
                num = 521;
            }
            else if (ActionName == "emo_pose")
            {
                num = 522;
            }
            else if (ActionName == "emo_battle")
            {
                num = 523;
            }
            else if (ActionName == "emo_dance")
            {
                num = 524;
            }
            else
            {
                // An unknown name only logs. Execution continues past the chain, and the event is
                // still sent with code 0 together with the real positions and target id.
                Debug.LogError("Unknown Action Command: " + ActionName);
            }
            // nPos is carried in steps of 1/50 unit. For example, x = 1.234 gives 61.7, which
            // RoundToInt turns into 62, so precision is about 0.02 units. Mathf.RoundToInt returns
            // the even integer when a value lies exactly halfway.
            int num2 = Mathf.RoundToInt(nPos.x * 50f);
            int num3 = Mathf.RoundToInt(nPos.y * 50f);
            int num4 = Mathf.RoundToInt(nPos.z * 50f);
            // tPos uses a factor of 200, four times finer than nPos, so each step is 0.005 units.
            // For example, x = 0.5 gives 100, and x = -0.0126 gives -2.52, which rounds to -3.
            int num5 = Mathf.RoundToInt(200f * tPos.x);
            int num6 = Mathf.RoundToInt(200f * tPos.y);
            int num7 = Mathf.RoundToInt(200f * tPos.z);
            // Keys are boxed bytes. A non-generic Hashtable compares keys with Equals, which also
            // checks the boxed type, so a lookup with the int 120 would not find the byte key 120.
            Hashtable hashtable = new Hashtable();
            // The action code and the six scaled coordinates each pass through PhotonClient.cInt16
            // before being stored. The stored values therefore take whatever type that call
            // returns, not the int computed above.
            hashtable.Add((byte)120, PhotonClient.cInt16(num));
            hashtable.Add((byte)122, PhotonClient.cInt16(num2));
            hashtable.Add((byte)123, PhotonClient.cInt16(num3));
            hashtable.Add((byte)124, PhotonClient.cInt16(num4));
            hashtable.Add((byte)126, PhotonClient.cInt16(num5));
            hashtable.Add((byte)127, PhotonClient.cInt16(num6));
            hashtable.Add((byte)128, PhotonClient.cInt16(num7));
            // tID is stored as a plain boxed int, without the cInt16 step the other values get, so
            // the value under this key has a different type from those under keys 120 to 128.
            hashtable.Add((byte)129, tID);
            // Sends event code 74 under the actor number of characterControl with the two true
            // flags, and receivers dispatch on that code. The hashtable is built fresh for each
            // call, so no state is shared between sends.
            PhotonClient.SendEvent(characterControl.ActorNr, (byte)74, hashtable, true, true);
        }
    }
}
