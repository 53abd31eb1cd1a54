/*
 * Decodes one incoming action event and replays it on this Penguin by passing it to a matching
 * handler. onActionEvent reads an integer action code, two scaled Vector3 values sP and sR, and an
 * integer sSpeed from fixed byte keys of the Hashtable, then switches on the code. Each case
 * except the codes -251 to -254 and the default branch first checks mChar.isMine and does nothing
 * when it is true, so the replay runs only on characters that are not owned locally. Handlers that
 * are coroutines go through StartCoroutine, and the others are called directly. From 201 upward,
 * many skills share one code layout: some positive codes start a generic cast stage, related codes
 * run the skill's own cast handler with a level, and negated codes run its fire, hit, move or
 * destroy stage.
 */
using Boo.Lang.Runtime;
using UnityEngine;

public partial class Penguin : MonoBehaviour
{
    /// <summary>
    /// The event payload is a Hashtable keyed by byte values. The code below expects all eight keys
    /// it reads to be present, and it does not test for a missing key before unboxing.
    /// </summary>
    public virtual void onActionEvent(System.Collections.Hashtable evData)
    {
        // Key 120 carries the action code. Its sign matters, because the switch uses positive and
        // negative codes for different stages of the same skill, such as 201 and -201.
        int sndAction = RuntimeServices.UnboxInt32(evData[(byte)120]);
        // sP is built from keys 122, 123 and 124, each unboxed as a float, and the whole vector is
        // multiplied by 0.02. A stored component of 500 becomes 10, and one of -250 becomes -5.
        // The same sP is passed unchanged to whichever handler the switch picks.
        Vector3 sP = 0.02f * new Vector3(RuntimeServices.UnboxSingle(evData[(byte)122]), RuntimeServices.UnboxSingle(evData[(byte)123]), RuntimeServices.UnboxSingle(evData[(byte)124]));
        // sR comes from keys 126, 127 and 128 and is scaled by 0.005, a quarter of the factor used
        // for sP. A stored component of 200 becomes 1, and one of 7200 becomes 36. Keys 121 and
        // 125 are not read here.
        Vector3 sR = 0.005f * new Vector3(RuntimeServices.UnboxSingle(evData[(byte)126]), RuntimeServices.UnboxSingle(evData[(byte)127]), RuntimeServices.UnboxSingle(evData[(byte)128]));
        // sSpeed is the last shared argument and is passed unscaled to every handler. It is
        // unboxed as an integer, unlike the float components above.
        int sSpeed = RuntimeServices.UnboxInt32(evData[(byte)129]);
        // Each case maps one code to one handler call. C# rejects duplicate case labels, so adding
        // a code that already exists fails to compile. The order of the labels does not affect
        // which branch runs, which is why 4321 to 4324 can sit between 422 and 423.
        switch (sndAction)
        {
            // Codes 1 to 3 start the three basic attack coroutines. The mChar.isMine guard
            // repeated across the cases means these replays happen only for a character controlled
            // elsewhere; the local owner's own actions are skipped here.
            case 1:
                if (!mChar.isMine) StartCoroutine(RPC_nAttack1(sP, sR, sSpeed));
                break;
            case 2:
                if (!mChar.isMine) StartCoroutine(RPC_nAttack2(sP, sR, sSpeed));
                break;
            case 3:
                if (!mChar.isMine) StartCoroutine(RPC_nAttack3(sP, sR, sSpeed));
                break;
            // Codes -1 and -2 are called directly instead of through StartCoroutine.
            // StartCoroutine takes an IEnumerator, and calling an iterator method directly would
            // not run its body. If a handler's return type changes, its case must move between the
            // two styles to match.
            case -1:
                if (!mChar.isMine) RPC_nAttack_fire(sP, sR, sSpeed);
                break;
            case -2:
                if (!mChar.isMine) RPC_nAttack_hit(sP, sR, sSpeed);
                break;
            // Codes 11 and 12 both start coroutines, but their handler names run in the opposite
            // order: 11 runs RPC_cAttack1 and 12 runs RPC_cAttack0.
            case 11:
                if (!mChar.isMine) StartCoroutine(RPC_cAttack1(sP, sR, sSpeed));
                break;
            case 12:
                if (!mChar.isMine) StartCoroutine(RPC_cAttack0(sP, sR, sSpeed));
                break;
            // Codes 131 and 132 share RPC_multiCast and differ only in the final argument, 1 or 2.
            case 131:
                if (!mChar.isMine) RPC_multiCast(sP, sR, sSpeed, 1);
                break;
            case 132:
                if (!mChar.isMine) RPC_multiCast(sP, sR, sSpeed, 2);
                break;
            // Code 72 and codes 80 to 88 are single-code actions with no level argument. Code 88
            // is called directly, while 80 to 87 are started as coroutines.
            case 72:
                if (!mChar.isMine) RPC_cast0(sP, sR, sSpeed);
                break;
            case 80:
                if (!mChar.isMine) StartCoroutine(RPC_useItem(sP, sR, sSpeed));
                break;
            case 81:
                if (!mChar.isMine) StartCoroutine(RPC_useMount(sP, sR, sSpeed));
                break;
            case 82:
                if (!mChar.isMine) StartCoroutine(RPC_useCoin(sP, sR, sSpeed));
                break;
            case 86:
                if (!mChar.isMine) StartCoroutine(RPC_petEffect(sP, sR, sSpeed));
                break;
            case 87:
                if (!mChar.isMine) StartCoroutine(RPC_activateIcon1(sP, sR, sSpeed));
                break;
            case 88:
                if (!mChar.isMine) RPC_activateIcon2(sP, sR, sSpeed);
                break;
            // Codes 171 to 182 form a block of single-code skills. Only 171, 175, 177 and 180 are
            // coroutines. The block's one negative code, -171, calls RPC_obsidianFang_hit
            // directly.
            case 171:
                if (!mChar.isMine) StartCoroutine(RPC_obsidianFang(sP, sR, sSpeed));
                break;
            case -171:
                if (!mChar.isMine) RPC_obsidianFang_hit(sP, sR, sSpeed);
                break;
            case 172:
                if (!mChar.isMine) RPC_stunningGround(sP, sR, sSpeed);
                break;
            case 173:
                if (!mChar.isMine) RPC_psalmOfEnergy(sP, sR, sSpeed);
                break;
            case 174:
                if (!mChar.isMine) RPC_seaAegis(sP, sR, sSpeed);
                break;
            case 175:
                if (!mChar.isMine) StartCoroutine(RPC_assassinate(sP, sR, sSpeed));
                break;
            case 176:
                if (!mChar.isMine) RPC_zephyrLore(sP, sR, sSpeed);
                break;
            case 177:
                if (!mChar.isMine) StartCoroutine(RPC_mineWalker(sP, sR, sSpeed));
                break;
            case 178:
                if (!mChar.isMine) RPC_replenishment(sP, sR, sSpeed);
                break;
            case 179:
                if (!mChar.isMine) RPC_elementalBound(sP, sR, sSpeed);
                break;
            case 180:
                if (!mChar.isMine) StartCoroutine(RPC_divineChannel(sP, sR, sSpeed));
                break;
            case 181:
                if (!mChar.isMine) RPC_astralShift(sP, sR, sSpeed);
                break;
            case 182:
                if (!mChar.isMine) RPC_bloodCarnage(sP, sR, sSpeed);
                break;
            // From here on, many skills follow one layout: the first codes of a band call
            // RPC_cast1 with the skill name and a level, the next codes call the skill's own cast
            // coroutine with the same levels, and the negated first codes call its fire stage. For
            // example, 203 gives RPC_cast1("manaMissile", ..., 3), 207 gives
            // RPC_manaMissile_cast(..., 3), and -203 gives RPC_manaMissile_fire(..., 3).
            case 201:
                if (!mChar.isMine) StartCoroutine(RPC_cast1("manaMissile", sP, sR, sSpeed, 1));
                break;
            case 202:
                if (!mChar.isMine) StartCoroutine(RPC_cast1("manaMissile", sP, sR, sSpeed, 2));
                break;
            case 203:
                if (!mChar.isMine) StartCoroutine(RPC_cast1("manaMissile", sP, sR, sSpeed, 3));
                break;
            case 204:
                if (!mChar.isMine) StartCoroutine(RPC_cast1("manaMissile", sP, sR, sSpeed, 4));
                break;
            case 205:
                if (!mChar.isMine) StartCoroutine(RPC_manaMissile_cast(sP, sR, sSpeed, 1));
                break;
            case 206:
                if (!mChar.isMine) StartCoroutine(RPC_manaMissile_cast(sP, sR, sSpeed, 2));
                break;
            case 207:
                if (!mChar.isMine) StartCoroutine(RPC_manaMissile_cast(sP, sR, sSpeed, 3));
                break;
            case 208:
                if (!mChar.isMine) StartCoroutine(RPC_manaMissile_cast(sP, sR, sSpeed, 4));
                break;
            case -201:
                if (!mChar.isMine) RPC_manaMissile_fire(sP, sR, sSpeed, 1);
                break;
            case -202:
                if (!mChar.isMine) RPC_manaMissile_fire(sP, sR, sSpeed, 2);
                break;
            case -203:
                if (!mChar.isMine) RPC_manaMissile_fire(sP, sR, sSpeed, 3);
                break;
            case -204:
                if (!mChar.isMine) RPC_manaMissile_fire(sP, sR, sSpeed, 4);
                break;
            // -205 breaks the -201 to -204 fire pattern: it calls RPC_manaMissile_hit with no
            // level.
            case -205:
                if (!mChar.isMine) RPC_manaMissile_hit(sP, sR, sSpeed);
                break;
            // Codes 211 to 214 pass levels 1 to 4 straight to RPC_manaArc, with no RPC_cast1 stage
            // in this switch.
            case 211:
                if (!mChar.isMine) StartCoroutine(RPC_manaArc(sP, sR, sSpeed, 1));
                break;
            case 212:
                if (!mChar.isMine) StartCoroutine(RPC_manaArc(sP, sR, sSpeed, 2));
                break;
            case 213:
                if (!mChar.isMine) StartCoroutine(RPC_manaArc(sP, sR, sSpeed, 3));
                break;
            case 214:
                if (!mChar.isMine) StartCoroutine(RPC_manaArc(sP, sR, sSpeed, 4));
                break;
            // This band interleaves two skills. The odd codes 221 and 223 go to RPC_dispell with
            // levels 1 and 2, and the even codes 222 and 224 go to RPC_blink with levels 1 and 2.
            case 221:
                if (!mChar.isMine) StartCoroutine(RPC_dispell(sP, sR, sSpeed, 1));
                break;
            case 222:
                if (!mChar.isMine) StartCoroutine(RPC_blink(sP, sR, sSpeed, 1));
                break;
            case 223:
                if (!mChar.isMine) StartCoroutine(RPC_dispell(sP, sR, sSpeed, 2));
                break;
            case 224:
                if (!mChar.isMine) StartCoroutine(RPC_blink(sP, sR, sSpeed, 2));
                break;
            // Codes 231 to 234 interleave mpTransfer and manaBurn the same way. 231 and 233 are
            // RPC_mpTransfer at levels 1 and 2, and 232 and 234 are the manaBurn RPC_cast1 stage
            // at levels 1 and 2. Then 235 and 236 run manaBurn's cast stage, and -235 and -236 run
            // its fire stage, which here is also a coroutine.
            case 231:
                if (!mChar.isMine) StartCoroutine(RPC_mpTransfer(sP, sR, sSpeed, 1));
                break;
            case 232:
                if (!mChar.isMine) StartCoroutine(RPC_cast1("manaBurn", sP, sR, sSpeed, 1));
                break;
            case 233:
                if (!mChar.isMine) StartCoroutine(RPC_mpTransfer(sP, sR, sSpeed, 2));
                break;
            case 234:
                if (!mChar.isMine) StartCoroutine(RPC_cast1("manaBurn", sP, sR, sSpeed, 2));
                break;
            case 235:
                if (!mChar.isMine) StartCoroutine(RPC_manaBurn_cast(sP, sR, sSpeed, 1));
                break;
            case 236:
                if (!mChar.isMine) StartCoroutine(RPC_manaBurn_cast(sP, sR, sSpeed, 2));
                break;
            case -235:
                if (!mChar.isMine) StartCoroutine(RPC_manaBurn_fire(sP, sR, sSpeed, 1));
                break;
            case -236:
                if (!mChar.isMine) StartCoroutine(RPC_manaBurn_fire(sP, sR, sSpeed, 2));
                break;
            // Codes 241 to 248 mix fallingStars and fallingComets. 241 and 242 start
            // RPC_fallingStars, 243 and 244 start the fallingComets RPC_cast1 stage, 245 and 246
            // start fallingStars fire, 247 and 248 start the fallingComets cast stage, and -247
            // and -248 start its fire stage. The fallingStars fire stage uses positive codes,
            // unlike the negated fire codes elsewhere.
            case 241:
                if (!mChar.isMine) StartCoroutine(RPC_fallingStars(sP, sR, sSpeed, 1));
                break;
            case 242:
                if (!mChar.isMine) StartCoroutine(RPC_fallingStars(sP, sR, sSpeed, 2));
                break;
            case 243:
                if (!mChar.isMine) StartCoroutine(RPC_cast1("fallingComets", sP, sR, sSpeed, 1));
                break;
            case 244:
                if (!mChar.isMine) StartCoroutine(RPC_cast1("fallingComets", sP, sR, sSpeed, 2));
                break;
            case 245:
                if (!mChar.isMine) StartCoroutine(RPC_fallingStars_fire(sP, sR, sSpeed, 1));
                break;
            case 246:
                if (!mChar.isMine) StartCoroutine(RPC_fallingStars_fire(sP, sR, sSpeed, 2));
                break;
            case 247:
                if (!mChar.isMine) StartCoroutine(RPC_fallingComets_cast(sP, sR, sSpeed, 1));
                break;
            case 248:
                if (!mChar.isMine) StartCoroutine(RPC_fallingComets_cast(sP, sR, sSpeed, 2));
                break;
            case -247:
                if (!mChar.isMine) StartCoroutine(RPC_fallingComets_fire(sP, sR, sSpeed, 1));
                break;
            case -248:
                if (!mChar.isMine) StartCoroutine(RPC_fallingComets_fire(sP, sR, sSpeed, 2));
                break;
            // manaVortex uses levels 1 to 3: 251 to 253 call RPC_cast1, and 255 to 257 call its
            // cast stage. Code 254 sits between them and runs RPC_novaFlare with no level.
            case 251:
                if (!mChar.isMine) StartCoroutine(RPC_cast1("manaVortex", sP, sR, sSpeed, 1));
                break;
            case 252:
                if (!mChar.isMine) StartCoroutine(RPC_cast1("manaVortex", sP, sR, sSpeed, 2));
                break;
            case 253:
                if (!mChar.isMine) StartCoroutine(RPC_cast1("manaVortex", sP, sR, sSpeed, 3));
                break;
            case 254:
                if (!mChar.isMine) StartCoroutine(RPC_novaFlare(sP, sR, sSpeed));
                break;
            case 255:
                if (!mChar.isMine) StartCoroutine(RPC_manaVortex_cast(sP, sR, sSpeed, 1));
                break;
            case 256:
                if (!mChar.isMine) StartCoroutine(RPC_manaVortex_cast(sP, sR, sSpeed, 2));
                break;
            case 257:
                if (!mChar.isMine) StartCoroutine(RPC_manaVortex_cast(sP, sR, sSpeed, 3));
                break;
            // -251 to -253 call RPC_manaVortex_create with levels 1 to 3, and -254 calls
            // RPC_manaPool_hit. These four are the only handler cases with no mChar.isMine check,
            // so they run for the local owner's character as well as for others.
            case -251:
                RPC_manaVortex_create(sP, sR, sSpeed, 1);
                break;
            case -252:
                RPC_manaVortex_create(sP, sR, sSpeed, 2);
                break;
            case -253:
                RPC_manaVortex_create(sP, sR, sSpeed, 3);
                break;
            case -254:
                RPC_manaPool_hit(sP, sR, sSpeed);
                break;
            // meteora uses 271 and 272 for RPC_cast1, 275 and 276 for its cast stage, and 277 and
            // 278 for its fire stage, all positive and all with levels 1 and 2. Codes 273 and 274
            // have no case and fall through to the default branch.
            case 271:
                if (!mChar.isMine) StartCoroutine(RPC_cast1("meteora", sP, sR, sSpeed, 1));
                break;
            case 272:
                if (!mChar.isMine) StartCoroutine(RPC_cast1("meteora", sP, sR, sSpeed, 2));
                break;
            case 275:
                if (!mChar.isMine) StartCoroutine(RPC_meteora_cast(sP, sR, sSpeed, 1));
                break;
            case 276:
                if (!mChar.isMine) StartCoroutine(RPC_meteora_cast(sP, sR, sSpeed, 2));
                break;
            case 277:
                if (!mChar.isMine) StartCoroutine(RPC_meteora_fire(sP, sR, sSpeed, 1));
                break;
            case 278:
                if (!mChar.isMine) StartCoroutine(RPC_meteora_fire(sP, sR, sSpeed, 2));
                break;
            // frozenBlast (301 to 308 and -301 to -304) and arcticWind (311 to 318 and -311 to
            // -314) follow the four-level layout exactly, and every fire stage is started as a
            // coroutine.
            case 301:
                if (!mChar.isMine) StartCoroutine(RPC_cast1("frozenBlast", sP, sR, sSpeed, 1));
                break;
            case 302:
                if (!mChar.isMine) StartCoroutine(RPC_cast1("frozenBlast", sP, sR, sSpeed, 2));
                break;
            case 303:
                if (!mChar.isMine) StartCoroutine(RPC_cast1("frozenBlast", sP, sR, sSpeed, 3));
                break;
            case 304:
                if (!mChar.isMine) StartCoroutine(RPC_cast1("frozenBlast", sP, sR, sSpeed, 4));
                break;
            case 305:
                if (!mChar.isMine) StartCoroutine(RPC_frozenBlast_cast(sP, sR, sSpeed, 1));
                break;
            case 306:
                if (!mChar.isMine) StartCoroutine(RPC_frozenBlast_cast(sP, sR, sSpeed, 2));
                break;
            case 307:
                if (!mChar.isMine) StartCoroutine(RPC_frozenBlast_cast(sP, sR, sSpeed, 3));
                break;
            case 308:
                if (!mChar.isMine) StartCoroutine(RPC_frozenBlast_cast(sP, sR, sSpeed, 4));
                break;
            case -301:
                if (!mChar.isMine) StartCoroutine(RPC_frozenBlast_fire(sP, sR, sSpeed, 1));
                break;
            case -302:
                if (!mChar.isMine) StartCoroutine(RPC_frozenBlast_fire(sP, sR, sSpeed, 2));
                break;
            case -303:
                if (!mChar.isMine) StartCoroutine(RPC_frozenBlast_fire(sP, sR, sSpeed, 3));
                break;
            case -304:
                if (!mChar.isMine) StartCoroutine(RPC_frozenBlast_fire(sP, sR, sSpeed, 4));
                break;
            case 311:
                if (!mChar.isMine) StartCoroutine(RPC_cast1("arcticWind", sP, sR, sSpeed, 1));
                break;
            case 312:
                if (!mChar.isMine) StartCoroutine(RPC_cast1("arcticWind", sP, sR, sSpeed, 2));
                break;
            case 313:
                if (!mChar.isMine) StartCoroutine(RPC_cast1("arcticWind", sP, sR, sSpeed, 3));
                break;
            case 314:
                if (!mChar.isMine) StartCoroutine(RPC_cast1("arcticWind", sP, sR, sSpeed, 4));
                break;
            case 315:
                if (!mChar.isMine) StartCoroutine(RPC_arcticWind_cast(sP, sR, sSpeed, 1));
                break;
            case 316:
                if (!mChar.isMine) StartCoroutine(RPC_arcticWind_cast(sP, sR, sSpeed, 2));
                break;
            case 317:
                if (!mChar.isMine) StartCoroutine(RPC_arcticWind_cast(sP, sR, sSpeed, 3));
                break;
            case 318:
                if (!mChar.isMine) StartCoroutine(RPC_arcticWind_cast(sP, sR, sSpeed, 4));
                break;
            case -311:
                if (!mChar.isMine) StartCoroutine(RPC_arcticWind_fire(sP, sR, sSpeed, 1));
                break;
            case -312:
                if (!mChar.isMine) StartCoroutine(RPC_arcticWind_fire(sP, sR, sSpeed, 2));
                break;
            case -313:
                if (!mChar.isMine) StartCoroutine(RPC_arcticWind_fire(sP, sR, sSpeed, 3));
                break;
            case -314:
                if (!mChar.isMine) StartCoroutine(RPC_arcticWind_fire(sP, sR, sSpeed, 4));
                break;
            // iceShield has RPC_cast1 and cast stages at 321 to 328 but no negative code in this
            // switch.
            case 321:
                if (!mChar.isMine) StartCoroutine(RPC_cast1("iceShield", sP, sR, sSpeed, 1));
                break;
            case 322:
                if (!mChar.isMine) StartCoroutine(RPC_cast1("iceShield", sP, sR, sSpeed, 2));
                break;
            case 323:
                if (!mChar.isMine) StartCoroutine(RPC_cast1("iceShield", sP, sR, sSpeed, 3));
                break;
            case 324:
                if (!mChar.isMine) StartCoroutine(RPC_cast1("iceShield", sP, sR, sSpeed, 4));
                break;
            case 325:
                if (!mChar.isMine) StartCoroutine(RPC_iceShield_cast(sP, sR, sSpeed, 1));
                break;
            case 326:
                if (!mChar.isMine) StartCoroutine(RPC_iceShield_cast(sP, sR, sSpeed, 2));
                break;
            case 327:
                if (!mChar.isMine) StartCoroutine(RPC_iceShield_cast(sP, sR, sSpeed, 3));
                break;
            case 328:
                if (!mChar.isMine) StartCoroutine(RPC_iceShield_cast(sP, sR, sSpeed, 4));
                break;
            // iceBlock and snowMan share this band and interleave. The iceBlock codes 331 and 333
            // pass levels 1 and 2, and so do 335 and 337. The fire stage tells -331 and -333 apart
            // as levels 1 and 2.
            case 331:
                if (!mChar.isMine) StartCoroutine(RPC_cast1("iceBlock", sP, sR, sSpeed, 1));
                break;
            case 332:
                if (!mChar.isMine) StartCoroutine(RPC_cast1("snowMan", sP, sR, sSpeed, 1));
                break;
            case 333:
                if (!mChar.isMine) StartCoroutine(RPC_cast1("iceBlock", sP, sR, sSpeed, 2));
                break;
            case 334:
                if (!mChar.isMine) StartCoroutine(RPC_cast1("snowMan", sP, sR, sSpeed, 2));
                break;
            case 335:
                if (!mChar.isMine) StartCoroutine(RPC_iceBlock_cast(sP, sR, sSpeed, 1));
                break;
            case 336:
                if (!mChar.isMine) StartCoroutine(RPC_snowMan_cast(sP, sR, sSpeed, 1));
                break;
            case 337:
                if (!mChar.isMine) StartCoroutine(RPC_iceBlock_cast(sP, sR, sSpeed, 2));
                break;
            case 338:
                if (!mChar.isMine) StartCoroutine(RPC_snowMan_cast(sP, sR, sSpeed, 2));
                break;
            // The iceBlock fire stage is called directly rather than as a coroutine. snowMan has
            // no negative code in this switch.
            case -331:
                if (!mChar.isMine) RPC_iceBlock_fire(sP, sR, sSpeed, 1);
                break;
            case -333:
                if (!mChar.isMine) RPC_iceBlock_fire(sP, sR, sSpeed, 2);
                break;
            // tornado uses levels 1 to 3: 341 to 343 call RPC_cast1, 345 to 347 call its cast
            // stage, and -341 to -343 call fire; 344 has no case. -345, -346 and -347 are not
            // levels but separate move, destroy and hit calls with no level argument.
            case 341:
                if (!mChar.isMine) StartCoroutine(RPC_cast1("tornado", sP, sR, sSpeed, 1));
                break;
            case 342:
                if (!mChar.isMine) StartCoroutine(RPC_cast1("tornado", sP, sR, sSpeed, 2));
                break;
            case 343:
                if (!mChar.isMine) StartCoroutine(RPC_cast1("tornado", sP, sR, sSpeed, 3));
                break;
            case 345:
                if (!mChar.isMine) StartCoroutine(RPC_tornado_cast(sP, sR, sSpeed, 1));
                break;
            case 346:
                if (!mChar.isMine) StartCoroutine(RPC_tornado_cast(sP, sR, sSpeed, 2));
                break;
            case 347:
                if (!mChar.isMine) StartCoroutine(RPC_tornado_cast(sP, sR, sSpeed, 3));
                break;
            case -341:
                if (!mChar.isMine) RPC_tornado_fire(sP, sR, sSpeed, 1);
                break;
            case -342:
                if (!mChar.isMine) RPC_tornado_fire(sP, sR, sSpeed, 2);
                break;
            case -343:
                if (!mChar.isMine) RPC_tornado_fire(sP, sR, sSpeed, 3);
                break;
            case -345:
                if (!mChar.isMine) RPC_tornado_move(sP, sR, sSpeed);
                break;
            case -346:
                if (!mChar.isMine) RPC_tornado_destroy(sP, sR, sSpeed);
                break;
            case -347:
                if (!mChar.isMine) RPC_tornado_hit(sP, sR, sSpeed);
                break;
            // typhoon starts directly at its cast stage with 351 to 353 and has no RPC_cast1 code
            // here. -351 to -353 fire by level, and -355 and -356 move and destroy with no level.
            // -354 has no case and reaches the default log.
            case 351:
                if (!mChar.isMine) StartCoroutine(RPC_typhoon_cast(sP, sR, sSpeed, 1));
                break;
            case 352:
                if (!mChar.isMine) StartCoroutine(RPC_typhoon_cast(sP, sR, sSpeed, 2));
                break;
            case 353:
                if (!mChar.isMine) StartCoroutine(RPC_typhoon_cast(sP, sR, sSpeed, 3));
                break;
            case -351:
                if (!mChar.isMine) RPC_typhoon_fire(sP, sR, sSpeed, 1);
                break;
            case -352:
                if (!mChar.isMine) RPC_typhoon_fire(sP, sR, sSpeed, 2);
                break;
            case -353:
                if (!mChar.isMine) RPC_typhoon_fire(sP, sR, sSpeed, 3);
                break;
            case -355:
                if (!mChar.isMine) RPC_typhoon_move(sP, sR, sSpeed);
                break;
            case -356:
                if (!mChar.isMine) RPC_typhoon_destroy(sP, sR, sSpeed);
                break;
            // Codes 361 to 368 interleave absoluteZero and blizzard in pairs. 361/362 and 363/364
            // are their RPC_cast1 stages at levels 1 and 2, and 365/366 and 367/368 are their cast
            // stages.
            case 361:
                if (!mChar.isMine) StartCoroutine(RPC_cast1("absoluteZero", sP, sR, sSpeed, 1));
                break;
            case 362:
                if (!mChar.isMine) StartCoroutine(RPC_cast1("absoluteZero", sP, sR, sSpeed, 2));
                break;
            case 363:
                if (!mChar.isMine) StartCoroutine(RPC_cast1("blizzard", sP, sR, sSpeed, 1));
                break;
            case 364:
                if (!mChar.isMine) StartCoroutine(RPC_cast1("blizzard", sP, sR, sSpeed, 2));
                break;
            case 365:
                if (!mChar.isMine) StartCoroutine(RPC_absoluteZero_cast(sP, sR, sSpeed, 1));
                break;
            case 366:
                if (!mChar.isMine) StartCoroutine(RPC_absoluteZero_cast(sP, sR, sSpeed, 2));
                break;
            case 367:
                if (!mChar.isMine) StartCoroutine(RPC_blizzard_cast(sP, sR, sSpeed, 1));
                break;
            case 368:
                if (!mChar.isMine) StartCoroutine(RPC_blizzard_cast(sP, sR, sSpeed, 2));
                break;
            // Codes 371 and 372 start RPC_arcticEmperor at levels 1 and 2, with no separate cast
            // or fire codes.
            case 371:
                if (!mChar.isMine) StartCoroutine(RPC_arcticEmperor(sP, sR, sSpeed, 1));
                break;
            case 372:
                if (!mChar.isMine) StartCoroutine(RPC_arcticEmperor(sP, sR, sSpeed, 2));
                break;
            // Codes 401, 421, 422 and 423 are single-code skills with no level; among them, only
            // 401 is called directly.
            case 401:
                if (!mChar.isMine) RPC_spreadShot_fire(sP, sR, sSpeed);
                break;
            case 421:
                if (!mChar.isMine) StartCoroutine(RPC_focusIntellect(sP, sR, sSpeed));
                break;
            case 422:
                if (!mChar.isMine) StartCoroutine(RPC_parallelShift(sP, sR, sSpeed));
                break;
            // In the four-digit codes 4321 to 4324, the first two pass levels 1 and 2 to
            // RPC_giantStars_fire, and the last two pass them to RPC_giantComets_fire.
            case 4321:
                if (!mChar.isMine) StartCoroutine(RPC_giantStars_fire(sP, sR, sSpeed, 1));
                break;
            case 4322:
                if (!mChar.isMine) StartCoroutine(RPC_giantStars_fire(sP, sR, sSpeed, 2));
                break;
            case 4323:
                if (!mChar.isMine) StartCoroutine(RPC_giantComets_fire(sP, sR, sSpeed, 1));
                break;
            case 4324:
                if (!mChar.isMine) StartCoroutine(RPC_giantComets_fire(sP, sR, sSpeed, 2));
                break;
            case 423:
                if (!mChar.isMine) StartCoroutine(RPC_frostSpike_fire(sP, sR, sSpeed));
                break;
            // Codes 433, 434 and 444 call RPC_cast1 with level 5, a value no other band uses.
            // Their four-digit partners 4331, 4341 and 4441 run the cast stage with no level, and
            // 4440 calls RPC_cosmicFriday_cancel directly.
            case 433:
                if (!mChar.isMine) StartCoroutine(RPC_cast1("snowBall", sP, sR, sSpeed, 5));
                break;
            case 4331:
                if (!mChar.isMine) StartCoroutine(RPC_snowBall_cast(sP, sR, sSpeed));
                break;
            case 434:
                if (!mChar.isMine) StartCoroutine(RPC_cast1("cosmicRift", sP, sR, sSpeed, 5));
                break;
            case 4341:
                if (!mChar.isMine) StartCoroutine(RPC_cosmicRift_cast(sP, sR, sSpeed));
                break;
            case 444:
                if (!mChar.isMine) StartCoroutine(RPC_cast1("cosmicFriday", sP, sR, sSpeed, 5));
                break;
            case 4441:
                if (!mChar.isMine) StartCoroutine(RPC_cosmicFriday_cast(sP, sR, sSpeed));
                break;
            case 4440:
                if (!mChar.isMine) RPC_cosmicFriday_cancel(sP, sR, sSpeed);
                break;
            // Codes 501 to 524 each pass a fixed string, such as "emo_wave", to RPC_emotion. They
            // form three groups of four: 501 to 504, 511 to 514 and 521 to 524. A new emotion
            // needs both a code and its string here.
            case 501:
                if (!mChar.isMine) StartCoroutine(RPC_emotion("emo_wave", sP, sR, sSpeed));
                break;
            case 502:
                if (!mChar.isMine) StartCoroutine(RPC_emotion("emo_bow", sP, sR, sSpeed));
                break;
            case 503:
                if (!mChar.isMine) StartCoroutine(RPC_emotion("emo_sit", sP, sR, sSpeed));
                break;
            case 504:
                if (!mChar.isMine) StartCoroutine(RPC_emotion("emo_sleep", sP, sR, sSpeed));
                break;
            case 511:
                if (!mChar.isMine) StartCoroutine(RPC_emotion("emo_laugh", sP, sR, sSpeed));
                break;
            case 512:
                if (!mChar.isMine) StartCoroutine(RPC_emotion("emo_cry", sP, sR, sSpeed));
                break;
            case 513:
                if (!mChar.isMine) StartCoroutine(RPC_emotion("emo_cheer", sP, sR, sSpeed));
                break;
            case 514:
                if (!mChar.isMine) StartCoroutine(RPC_emotion("emo_beg", sP, sR, sSpeed));
                break;
            case 521:
                if (!mChar.isMine) StartCoroutine(RPC_emotion("emo_chat", sP, sR, sSpeed));
                break;
            case 522:
                if (!mChar.isMine) StartCoroutine(RPC_emotion("emo_pose", sP, sR, sSpeed));
                break;
            case 523:
                if (!mChar.isMine) StartCoroutine(RPC_emotion("emo_battle", sP, sR, sSpeed));
                break;
            case 524:
                if (!mChar.isMine) StartCoroutine(RPC_emotion("emo_dance", sP, sR, sSpeed));
                break;
            // Code 500 is the one emotion code that calls RPC_emotion0 directly, with no string.
            case 500:
                if (!mChar.isMine) RPC_emotion0(sP, sR, sSpeed);
                break;
            // Any code without a case, such as 273 or -354, only writes an error with the code
            // appended to the Unity log, and no handler runs. This branch has no isMine check, so
            // unknown codes are logged for owned characters too.
            default:
                Debug.LogError("Unknown Action Code:" + sndAction);
                break;
        }
    }
}
