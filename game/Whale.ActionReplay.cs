/*
 * Replays character actions on this Whale component from event data, for characters whose
 * mChar.isMine is false. onActionEvent reads an action code, a scaled position, a scaled angle
 * vector and a skill code from a Hashtable. It then switches on the code to call the matching RPC_
 * handler with those values, plus a trailing stage number or an effect name for some codes.
 * Handlers passed to StartCoroutine_Auto play out over frames as coroutines, while the rest run at
 * once. Codes with no case are logged as errors.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;
public partial class Whale : MonoBehaviour
{
    /// <summary>
    /// Receives one event's Hashtable, whose keys read below must hold boxed numbers the Boo
    /// runtime unbox helpers can convert. At most one handler is called or started per event. A
    /// started coroutine is not awaited, so coroutines started by successive events can run at the
    /// same time.
    /// </summary>
    public virtual void onActionEvent(System.Collections.Hashtable evData)
    {
        // The action code under key 120 picks the switch branch below and, unlike position and
        // angle, is used without scaling.
        int actionCode = RuntimeServices.UnboxInt32(evData[(byte)120]);
        // Position components from keys 122 to 124 are multiplied by 0.02, so a sent (50, 0, -100)
        // becomes (1, 0, -2). Scaling happens once here, so every handler receives the already
        // scaled vector.
        Vector3 pos = 0.02f * new Vector3(RuntimeServices.UnboxSingle(evData[(byte)122]), RuntimeServices.UnboxSingle(evData[(byte)123]), RuntimeServices.UnboxSingle(evData[(byte)124]));
        // Angle components from keys 126 to 128 are scaled by 0.005, so a sent 200 becomes 1 and
        // 72000 becomes 360.
        Vector3 ang = 0.005f * new Vector3(RuntimeServices.UnboxSingle(evData[(byte)126]), RuntimeServices.UnboxSingle(evData[(byte)127]), RuntimeServices.UnboxSingle(evData[(byte)128]));
        // The skill code from key 129 is passed unscaled to every handler below.
        int skCode = RuntimeServices.UnboxInt32(evData[(byte)129]);
        // Each case repeats the mChar.isMine check itself instead of returning early. Because of
        // this, an unknown code still reaches the default error log even when the flag is true.
        switch (actionCode)
        {
            // Codes 1 to 3 start RPC_nAttack1 to RPC_nAttack3 as coroutines, one code per handler.
            case 1:
                if (!mChar.isMine) StartCoroutine_Auto(RPC_nAttack1(pos, ang, skCode));
                break;
            case 2:
                if (!mChar.isMine) StartCoroutine_Auto(RPC_nAttack2(pos, ang, skCode));
                break;
            case 3:
                if (!mChar.isMine) StartCoroutine_Auto(RPC_nAttack3(pos, ang, skCode));
                break;
            // Every negative code in this switch goes to a method whose name ends in _hit or
            // _fire. Here -1 calls RPC_nAttack_hit synchronously.
            case -1:
                if (!mChar.isMine) RPC_nAttack_hit(pos, ang, skCode);
                break;
            // Codes 11 to 13 do not follow numeric order: 13 starts RPC_cAttack0, not a third
            // cAttack.
            case 11:
                if (!mChar.isMine) StartCoroutine_Auto(RPC_cAttack1(pos, ang, skCode));
                break;
            case 12:
                if (!mChar.isMine) StartCoroutine_Auto(RPC_cAttack2(pos, ang, skCode));
                break;
            case 13:
                if (!mChar.isMine) StartCoroutine_Auto(RPC_cAttack0(pos, ang, skCode));
                break;
            // This shieldBash case always passes the trailing stage argument 1; its hit code is
            // -14.
            case 14:
                if (!mChar.isMine) StartCoroutine_Auto(RPC_shieldBash(pos, ang, skCode, 1));
                break;
            case -14:
                if (!mChar.isMine) RPC_shieldBash_hit(pos, ang, skCode);
                break;
            // Code 72 runs RPC_cast0 synchronously, unlike the RPC_cast1 cases further down, which
            // are started as coroutines with a name and a stage.
            case 72:
                if (!mChar.isMine) RPC_cast0(pos, ang, skCode);
                break;
            // Codes 80 to 88 go to item, mount, coin, pet and icon handlers. Here 87 starts
            // RPC_activateIcon1 as a coroutine, while 88 calls RPC_activateIcon2 directly.
            case 80:
                if (!mChar.isMine) StartCoroutine_Auto(RPC_useItem(pos, ang, skCode));
                break;
            case 81:
                if (!mChar.isMine) StartCoroutine_Auto(RPC_useMount(pos, ang, skCode));
                break;
            case 82:
                if (!mChar.isMine) StartCoroutine_Auto(RPC_useCoin(pos, ang, skCode));
                break;
            case 86:
                if (!mChar.isMine) StartCoroutine_Auto(RPC_petEffect(pos, ang, skCode));
                break;
            case 87:
                if (!mChar.isMine) StartCoroutine_Auto(RPC_activateIcon1(pos, ang, skCode));
                break;
            case 88:
                if (!mChar.isMine) RPC_activateIcon2(pos, ang, skCode);
                break;
            // Codes 171 to 182 each map to one distinct handler. Only 171, 175, 177 and 180 are
            // wrapped in StartCoroutine_Auto, which needs an IEnumerator.
            case 171:
                if (!mChar.isMine) StartCoroutine_Auto(RPC_obsidianFang(pos, ang, skCode));
                break;
            case -171:
                if (!mChar.isMine) RPC_obsidianFang_hit(pos, ang, skCode);
                break;
            case 172:
                if (!mChar.isMine) RPC_stunningGround(pos, ang, skCode);
                break;
            case 173:
                if (!mChar.isMine) RPC_psalmOfEnergy(pos, ang, skCode);
                break;
            case 174:
                if (!mChar.isMine) RPC_seaAegis(pos, ang, skCode);
                break;
            case 175:
                if (!mChar.isMine) StartCoroutine_Auto(RPC_assassinate(pos, ang, skCode));
                break;
            case 176:
                if (!mChar.isMine) RPC_zephyrLore(pos, ang, skCode);
                break;
            case 177:
                if (!mChar.isMine) StartCoroutine_Auto(RPC_mineWalker(pos, ang, skCode));
                break;
            case 178:
                if (!mChar.isMine) RPC_replenishment(pos, ang, skCode);
                break;
            case 179:
                if (!mChar.isMine) RPC_elementalBound(pos, ang, skCode);
                break;
            case 180:
                if (!mChar.isMine) StartCoroutine_Auto(RPC_divineChannel(pos, ang, skCode));
                break;
            case 181:
                if (!mChar.isMine) RPC_astralShift(pos, ang, skCode);
                break;
            case 182:
                if (!mChar.isMine) RPC_bloodCarnage(pos, ang, skCode);
                break;
            // From 201 upward, pairs or runs of codes share one handler and differ only in the
            // trailing int. For example, 201 passes 1 and 202 passes 2 to RPC_sweep.
            case 201:
                if (!mChar.isMine) StartCoroutine_Auto(RPC_sweep(pos, ang, skCode, 1));
                break;
            case 202:
                if (!mChar.isMine) StartCoroutine_Auto(RPC_sweep(pos, ang, skCode, 2));
                break;
            case 203:
                if (!mChar.isMine) StartCoroutine_Auto(RPC_javelin(pos, ang, skCode, 1));
                break;
            case 204:
                if (!mChar.isMine) StartCoroutine_Auto(RPC_javelin(pos, ang, skCode, 2));
                break;
            case 205:
                // Codes 205 and 206 call RPC_javelin_fire directly with stage 1 or 2, while the
                // single hit code -203 passes no stage.
                if (!mChar.isMine) RPC_javelin_fire(pos, ang, skCode, 1);
                break;
            case 206:
                if (!mChar.isMine) RPC_javelin_fire(pos, ang, skCode, 2);
                break;
            case -203:
                if (!mChar.isMine) RPC_javelin_hit(pos, ang, skCode);
                break;
            // Codes 211 to 214 pass stages 1 to 4 to RPC_honor in order.
            case 211:
                if (!mChar.isMine) StartCoroutine_Auto(RPC_honor(pos, ang, skCode, 1));
                break;
            case 212:
                if (!mChar.isMine) StartCoroutine_Auto(RPC_honor(pos, ang, skCode, 2));
                break;
            case 213:
                if (!mChar.isMine) StartCoroutine_Auto(RPC_honor(pos, ang, skCode, 3));
                break;
            case 214:
                if (!mChar.isMine) StartCoroutine_Auto(RPC_honor(pos, ang, skCode, 4));
                break;
            // Codes 221/222 go to RPC_shieldRush and 223/224 to RPC_flyingShield, each with stages
            // 1 and 2. Their hit codes are -221 and -223.
            case 221:
                if (!mChar.isMine) StartCoroutine_Auto(RPC_shieldRush(pos, ang, skCode, 1));
                break;
            case 222:
                if (!mChar.isMine) StartCoroutine_Auto(RPC_shieldRush(pos, ang, skCode, 2));
                break;
            case 223:
                if (!mChar.isMine) StartCoroutine_Auto(RPC_flyingShield(pos, ang, skCode, 1));
                break;
            case 224:
                if (!mChar.isMine) StartCoroutine_Auto(RPC_flyingShield(pos, ang, skCode, 2));
                break;
            case -221:
                if (!mChar.isMine) RPC_shieldRush_hit(pos, ang, skCode);
                break;
            case -223:
                if (!mChar.isMine) RPC_flyingShield_hit(pos, ang, skCode);
                break;
            // Codes 231/232 pass stages 1 and 2 to RPC_swallow. Code 233 is the only gobbleUp
            // start code and passes stage 1.
            case 231:
                if (!mChar.isMine) StartCoroutine_Auto(RPC_swallow(pos, ang, skCode, 1));
                break;
            case 232:
                if (!mChar.isMine) StartCoroutine_Auto(RPC_swallow(pos, ang, skCode, 2));
                break;
            case 233:
                if (!mChar.isMine) StartCoroutine_Auto(RPC_gobbleUp(pos, ang, skCode, 1));
                break;
            case -231:
                if (!mChar.isMine) RPC_swallow_hit(pos, ang, skCode);
                break;
            case -233:
                if (!mChar.isMine) RPC_gobbleUp_hit(pos, ang, skCode);
                break;
            // Codes 241/242 and 243/244 send stages 1 and 2 to RPC_peninsulaImpale and
            // RPC_peninsulaRound respectively.
            case 241:
                if (!mChar.isMine) StartCoroutine_Auto(RPC_peninsulaImpale(pos, ang, skCode, 1));
                break;
            case 242:
                if (!mChar.isMine) StartCoroutine_Auto(RPC_peninsulaImpale(pos, ang, skCode, 2));
                break;
            case 243:
                if (!mChar.isMine) StartCoroutine_Auto(RPC_peninsulaRound(pos, ang, skCode, 1));
                break;
            case 244:
                if (!mChar.isMine) StartCoroutine_Auto(RPC_peninsulaRound(pos, ang, skCode, 2));
                break;
            // Code -251 is the only wallPuncture code here and calls its hit handler directly.
            case -251:
                if (!mChar.isMine) RPC_wallPuncture_hit(pos, ang, skCode);
                break;
            // Codes 271/272 pass stages 1 and 2 to RPC_kingdomKnight. Code 275 starts the attack
            // coroutine and 276 calls RPC_kingdomKnight_unsummon at once.
            case 271:
                if (!mChar.isMine) StartCoroutine_Auto(RPC_kingdomKnight(pos, ang, skCode, 1));
                break;
            case 272:
                if (!mChar.isMine) StartCoroutine_Auto(RPC_kingdomKnight(pos, ang, skCode, 2));
                break;
            case 275:
                if (!mChar.isMine) StartCoroutine_Auto(RPC_kingdomKnight_attack(pos, ang, skCode));
                break;
            case 276:
                if (!mChar.isMine) RPC_kingdomKnight_unsummon(pos, ang, skCode);
                break;
            // Codes 301 to 304 route to the shared RPC_cast1 with the name "bubbleShield" and
            // stages 1 to 4. Codes 305 to 308 then send the same stages to RPC_bubbleShield_cast.
            case 301:
                if (!mChar.isMine) StartCoroutine_Auto(RPC_cast1("bubbleShield", pos, ang, skCode, 1));
                break;
            case 302:
                if (!mChar.isMine) StartCoroutine_Auto(RPC_cast1("bubbleShield", pos, ang, skCode, 2));
                break;
            case 303:
                if (!mChar.isMine) StartCoroutine_Auto(RPC_cast1("bubbleShield", pos, ang, skCode, 3));
                break;
            case 304:
                if (!mChar.isMine) StartCoroutine_Auto(RPC_cast1("bubbleShield", pos, ang, skCode, 4));
                break;
            case 305:
                if (!mChar.isMine) StartCoroutine_Auto(RPC_bubbleShield_cast(pos, ang, skCode, 1));
                break;
            case 306:
                if (!mChar.isMine) StartCoroutine_Auto(RPC_bubbleShield_cast(pos, ang, skCode, 2));
                break;
            case 307:
                if (!mChar.isMine) StartCoroutine_Auto(RPC_bubbleShield_cast(pos, ang, skCode, 3));
                break;
            case 308:
                if (!mChar.isMine) StartCoroutine_Auto(RPC_bubbleShield_cast(pos, ang, skCode, 4));
                break;
            // heavyWeight uses two stages only: 311/312 go to RPC_cast1 and 315/316 to
            // RPC_heavyWeight_cast.
            case 311:
                if (!mChar.isMine) StartCoroutine_Auto(RPC_cast1("heavyWeight", pos, ang, skCode, 1));
                break;
            case 312:
                if (!mChar.isMine) StartCoroutine_Auto(RPC_cast1("heavyWeight", pos, ang, skCode, 2));
                break;
            case 315:
                if (!mChar.isMine) StartCoroutine_Auto(RPC_heavyWeight_cast(pos, ang, skCode, 1));
                break;
            case 316:
                if (!mChar.isMine) StartCoroutine_Auto(RPC_heavyWeight_cast(pos, ang, skCode, 2));
                break;
            // hydroBlast uses the four-stage layout: 321 to 324 go to RPC_cast1 and 325 to 328 to
            // RPC_hydroBlast_cast.
            case 321:
                if (!mChar.isMine) StartCoroutine_Auto(RPC_cast1("hydroBlast", pos, ang, skCode, 1));
                break;
            case 322:
                if (!mChar.isMine) StartCoroutine_Auto(RPC_cast1("hydroBlast", pos, ang, skCode, 2));
                break;
            case 323:
                if (!mChar.isMine) StartCoroutine_Auto(RPC_cast1("hydroBlast", pos, ang, skCode, 3));
                break;
            case 324:
                if (!mChar.isMine) StartCoroutine_Auto(RPC_cast1("hydroBlast", pos, ang, skCode, 4));
                break;
            case 325:
                if (!mChar.isMine) StartCoroutine_Auto(RPC_hydroBlast_cast(pos, ang, skCode, 1));
                break;
            case 326:
                if (!mChar.isMine) StartCoroutine_Auto(RPC_hydroBlast_cast(pos, ang, skCode, 2));
                break;
            case 327:
                if (!mChar.isMine) StartCoroutine_Auto(RPC_hydroBlast_cast(pos, ang, skCode, 3));
                break;
            case 328:
                if (!mChar.isMine) StartCoroutine_Auto(RPC_hydroBlast_cast(pos, ang, skCode, 4));
                break;
            // The negative hydroBlast codes carry the stage in the code itself, from -321 giving 1
            // through -324 giving 4. These fire handlers run synchronously.
            case -321:
                if (!mChar.isMine) RPC_hydroBlast_fire(pos, ang, skCode, 1);
                break;
            case -322:
                if (!mChar.isMine) RPC_hydroBlast_fire(pos, ang, skCode, 2);
                break;
            case -323:
                if (!mChar.isMine) RPC_hydroBlast_fire(pos, ang, skCode, 3);
                break;
            case -324:
                if (!mChar.isMine) RPC_hydroBlast_fire(pos, ang, skCode, 4);
                break;
            // rejuvenate uses the same four-stage layout, with 331 to 334 going to RPC_cast1 and
            // 335 to 338 to RPC_rejuvenate_cast.
            case 331:
                if (!mChar.isMine) StartCoroutine_Auto(RPC_cast1("rejuvenate", pos, ang, skCode, 1));
                break;
            case 332:
                if (!mChar.isMine) StartCoroutine_Auto(RPC_cast1("rejuvenate", pos, ang, skCode, 2));
                break;
            case 333:
                if (!mChar.isMine) StartCoroutine_Auto(RPC_cast1("rejuvenate", pos, ang, skCode, 3));
                break;
            case 334:
                if (!mChar.isMine) StartCoroutine_Auto(RPC_cast1("rejuvenate", pos, ang, skCode, 4));
                break;
            case 335:
                if (!mChar.isMine) StartCoroutine_Auto(RPC_rejuvenate_cast(pos, ang, skCode, 1));
                break;
            case 336:
                if (!mChar.isMine) StartCoroutine_Auto(RPC_rejuvenate_cast(pos, ang, skCode, 2));
                break;
            case 337:
                if (!mChar.isMine) StartCoroutine_Auto(RPC_rejuvenate_cast(pos, ang, skCode, 3));
                break;
            case 338:
                if (!mChar.isMine) StartCoroutine_Auto(RPC_rejuvenate_cast(pos, ang, skCode, 4));
                break;
            // Codes 341 to 344 bypass RPC_cast1 and start RPC_whaleWave or RPC_malStorm directly,
            // each with stages 1 and 2.
            case 341:
                if (!mChar.isMine) StartCoroutine_Auto(RPC_whaleWave(pos, ang, skCode, 1));
                break;
            case 342:
                if (!mChar.isMine) StartCoroutine_Auto(RPC_whaleWave(pos, ang, skCode, 2));
                break;
            case 343:
                if (!mChar.isMine) StartCoroutine_Auto(RPC_malStorm(pos, ang, skCode, 1));
                break;
            case 344:
                if (!mChar.isMine) StartCoroutine_Auto(RPC_malStorm(pos, ang, skCode, 2));
                break;
            // Code 361 casts "callToArm" at stage 1, and 362/363 cast "salvation" at stages 1 and
            // 2. The matching cast coroutines are 365 and 366/367.
            case 361:
                if (!mChar.isMine) StartCoroutine_Auto(RPC_cast1("callToArm", pos, ang, skCode, 1));
                break;
            case 362:
                if (!mChar.isMine) StartCoroutine_Auto(RPC_cast1("salvation", pos, ang, skCode, 1));
                break;
            case 363:
                if (!mChar.isMine) StartCoroutine_Auto(RPC_cast1("salvation", pos, ang, skCode, 2));
                break;
            case 365:
                if (!mChar.isMine) StartCoroutine_Auto(RPC_callToArm_cast(pos, ang, skCode, 1));
                break;
            case 366:
                if (!mChar.isMine) StartCoroutine_Auto(RPC_salvation_cast(pos, ang, skCode, 1));
                break;
            case 367:
                if (!mChar.isMine) StartCoroutine_Auto(RPC_salvation_cast(pos, ang, skCode, 2));
                break;
            // Codes 371/372 pass the name "megalodon" to RPC_cast1, and 373/374 start
            // RPC_megalodon_cast, each with stages 1 and 2.
            case 371:
                if (!mChar.isMine) StartCoroutine_Auto(RPC_cast1("megalodon", pos, ang, skCode, 1));
                break;
            case 372:
                if (!mChar.isMine) StartCoroutine_Auto(RPC_cast1("megalodon", pos, ang, skCode, 2));
                break;
            case 373:
                if (!mChar.isMine) StartCoroutine_Auto(RPC_megalodon_cast(pos, ang, skCode, 1));
                break;
            case 374:
                if (!mChar.isMine) StartCoroutine_Auto(RPC_megalodon_cast(pos, ang, skCode, 2));
                break;
            // Unlike every other negative code, -371 through -374 start RPC_megalodon_fire as a
            // coroutine, with stages 1 to 4 taken from the code.
            case -371:
                if (!mChar.isMine) StartCoroutine_Auto(RPC_megalodon_fire(pos, ang, skCode, 1));
                break;
            case -372:
                if (!mChar.isMine) StartCoroutine_Auto(RPC_megalodon_fire(pos, ang, skCode, 2));
                break;
            case -373:
                if (!mChar.isMine) StartCoroutine_Auto(RPC_megalodon_fire(pos, ang, skCode, 3));
                break;
            case -374:
                if (!mChar.isMine) StartCoroutine_Auto(RPC_megalodon_fire(pos, ang, skCode, 4));
                break;
            case 403:
                if (!mChar.isMine) StartCoroutine_Auto(RPC_bubbleBurst(pos, ang, skCode));
                break;
            // Code 422 starts RPC_homingShield, while 425, 426 and 427 call its fire, move and
            // destroy handlers synchronously.
            case 422:
                if (!mChar.isMine) StartCoroutine_Auto(RPC_homingShield(pos, ang, skCode));
                break;
            case 425:
                if (!mChar.isMine) RPC_homingShield_fire(pos, ang, skCode);
                break;
            case 426:
                if (!mChar.isMine) RPC_homingShield_move(pos, ang, skCode);
                break;
            case 427:
                if (!mChar.isMine) RPC_homingShield_destroy(pos, ang, skCode);
                break;
            // Codes 433 and 438 are the revitalize cast and cast-coroutine codes. Listing 438
            // before 434 has no effect, since switch cases match by value, not by position.
            case 433:
                if (!mChar.isMine) StartCoroutine_Auto(RPC_cast1("revitalize", pos, ang, skCode, 1));
                break;
            case 438:
                if (!mChar.isMine) StartCoroutine_Auto(RPC_revitalize_cast(pos, ang, skCode, 1));
                break;
            case 434:
                if (!mChar.isMine) StartCoroutine_Auto(RPC_bowlingWhale(pos, ang, skCode));
                break;
            // Code -434 is the synchronous hit step of bowlingWhale, which 434 starts as a
            // coroutine.
            case -434:
                if (!mChar.isMine) RPC_bowlingWhale_hit(pos, ang, skCode);
                break;
            case 444:
                if (!mChar.isMine) StartCoroutine_Auto(RPC_grandTide(pos, ang, skCode));
                break;
            // Code 4440 is separate from 444 and starts RPC_grandTide0 rather than RPC_grandTide.
            case 4440:
                if (!mChar.isMine) StartCoroutine_Auto(RPC_grandTide0(pos, ang, skCode));
                break;
            // Codes 501 to 504, 511 to 514 and 521 to 524 all start RPC_emotion, differing only in
            // the emo_ name string passed first.
            case 501:
                if (!mChar.isMine) StartCoroutine_Auto(RPC_emotion("emo_wave", pos, ang, skCode));
                break;
            case 502:
                if (!mChar.isMine) StartCoroutine_Auto(RPC_emotion("emo_bow", pos, ang, skCode));
                break;
            case 503:
                if (!mChar.isMine) StartCoroutine_Auto(RPC_emotion("emo_sit", pos, ang, skCode));
                break;
            case 504:
                if (!mChar.isMine) StartCoroutine_Auto(RPC_emotion("emo_sleep", pos, ang, skCode));
                break;
            case 511:
                if (!mChar.isMine) StartCoroutine_Auto(RPC_emotion("emo_laugh", pos, ang, skCode));
                break;
            case 512:
                if (!mChar.isMine) StartCoroutine_Auto(RPC_emotion("emo_cry", pos, ang, skCode));
                break;
            case 513:
                if (!mChar.isMine) StartCoroutine_Auto(RPC_emotion("emo_cheer", pos, ang, skCode));
                break;
            case 514:
                if (!mChar.isMine) StartCoroutine_Auto(RPC_emotion("emo_beg", pos, ang, skCode));
                break;
            case 521:
                if (!mChar.isMine) StartCoroutine_Auto(RPC_emotion("emo_chat", pos, ang, skCode));
                break;
            case 522:
                if (!mChar.isMine) StartCoroutine_Auto(RPC_emotion("emo_pose", pos, ang, skCode));
                break;
            case 523:
                if (!mChar.isMine) StartCoroutine_Auto(RPC_emotion("emo_battle", pos, ang, skCode));
                break;
            case 524:
                if (!mChar.isMine) StartCoroutine_Auto(RPC_emotion("emo_dance", pos, ang, skCode));
                break;
            // Code 500 calls RPC_emotion0 synchronously, with no name string.
            case 500:
                if (!mChar.isMine) RPC_emotion0(pos, ang, skCode);
                break;
            // Any other code is logged and otherwise ignored, whatever mChar.isMine holds. For
            // example, code 999 logs the prefix followed by 999.
            default:
                Debug.LogError((object)RuntimeServices.op_Addition("Unknown Action Code:", actionCode));
                break;
        }
    }
}
