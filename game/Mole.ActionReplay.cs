/*
 * Unpacks one replicated action event from a Hashtable whose keys are bytes, turns its fields into
 * an action code, two scaled vectors and one integer, and calls the matching RPC_ handler on this
 * Mole. For nearly every code the handler runs only when mChar.isMine is false, so the instance
 * whose character is locally owned does nothing. Nine codes have no such guard and run on every
 * instance: the autoGyroGun, barrelBot, kingKaiser and warCapital create codes. Some handlers
 * return an IEnumerator and are started with StartCoroutine; the rest are plain calls that finish
 * before this method returns. Many families map consecutive codes onto a level argument, and a
 * code that matches no case is written to the error log.
 */
using System;
using System.Collections;
using UnityEngine;
using Boo.Lang.Runtime;

public partial class Mole : MonoBehaviour
{
    /// <summary>
    /// Receives the event table and gives nothing back; all of its work is done inside the handler
    /// it picks. It reads keys 120, 122 to 124, 126 to 128 and 129. It reads all of them before the
    /// switch, so even an event with an unknown code goes through every unboxing step first.
    /// </summary>
    public virtual void onActionEvent(Hashtable evData)
    {
        // The key is cast to byte because a Hashtable compares keys with Equals, and a boxed byte
        // is never equal to a boxed int of the same number. The sender must therefore have stored
        // these fields under byte keys, or the lookups return null.
        int actionCode = RuntimeServices.UnboxInt32(evData[(byte)120]);
        // The three floats under keys 122 to 124 are scaled by 0.02 into one vector. For example,
        // stored values 50, 100 and -25 become (1, 2, -0.5). Every handler below receives this
        // vector as its first position argument.
        Vector3 origin = 0.02f * new Vector3(RuntimeServices.UnboxSingle(evData[(byte)122]), RuntimeServices.UnboxSingle(evData[(byte)123]), RuntimeServices.UnboxSingle(evData[(byte)124]));
        // The three floats under keys 126 to 128 are scaled by the smaller factor 0.005, so a
        // stored 200 becomes 1.0 and a stored -100 becomes -0.5. Keys 121 and 125 are not part of
        // either vector.
        Vector3 strikeDir = 0.005f * new Vector3(RuntimeServices.UnboxSingle(evData[(byte)126]), RuntimeServices.UnboxSingle(evData[(byte)127]), RuntimeServices.UnboxSingle(evData[(byte)128]));
        // This integer goes through unchanged to most handlers. Codes 2 to 5 are the exception:
        // they pass their own code number in its place.
        int value = RuntimeServices.UnboxInt32(evData[(byte)129]);
        // Every case ends in return, so control reaches the log call after the switch only when no
        // case label matches. Because the labels are exact integers, a four-digit code such as
        // 4310 is a case of its own and has nothing to do with 431.
        switch (actionCode)
        {
            case 1:
                // This guard appears in almost every case: when the character is locally owned,
                // the event is dropped and nothing is logged. Only the create cases for
                // autoGyroGun, barrelBot, kingKaiser and warCapital leave it out.
                if (this.mChar.isMine)
                {
                    return;
                }
                // StartCoroutine runs the handler up to its first yield right away, then resumes
                // it on later frames managed by Unity. The plain calls further down run to
                // completion before this method returns.
                StartCoroutine(this.RPC_nAttack1(origin, strikeDir, value));
                return;
            case 2:
                if (this.mChar.isMine)
                {
                    return;
                }
                // Codes 2, 3, 4 and 5 all start RPC_nAttack2 and pass the code itself as the third
                // argument, dropping the integer from key 129. For example, code 4 results in
                // RPC_nAttack2(origin, strikeDir, 4).
                StartCoroutine(this.RPC_nAttack2(origin, strikeDir, 2));
                return;
            case 3:
                if (this.mChar.isMine)
                {
                    return;
                }
                StartCoroutine(this.RPC_nAttack2(origin, strikeDir, 3));
                return;
            case 4:
                if (this.mChar.isMine)
                {
                    return;
                }
                StartCoroutine(this.RPC_nAttack2(origin, strikeDir, 4));
                return;
            case 5:
                if (this.mChar.isMine)
                {
                    return;
                }
                StartCoroutine(this.RPC_nAttack2(origin, strikeDir, 5));
                return;
            case -1:
                if (this.mChar.isMine)
                {
                    return;
                }
                // Codes -1 and -2 call RPC_nAttack_fire and RPC_nAttack_hit directly rather than
                // as coroutines, so their effects are applied within this call.
                this.RPC_nAttack_fire(origin, strikeDir, value);
                return;
            case -2:
                if (this.mChar.isMine)
                {
                    return;
                }
                this.RPC_nAttack_hit(origin, strikeDir, value);
                return;
            case 11:
                if (this.mChar.isMine)
                {
                    return;
                }
                // Code 11 starts RPC_cAttack1 and code 12 starts RPC_cAttack0; the order of the
                // handler names does not follow the order of the code numbers.
                StartCoroutine(this.RPC_cAttack1(origin, strikeDir, value));
                return;
            case 12:
                if (this.mChar.isMine)
                {
                    return;
                }
                StartCoroutine(this.RPC_cAttack0(origin, strikeDir, value));
                return;
            case 72:
                if (this.mChar.isMine)
                {
                    return;
                }
                // Code 72 calls RPC_assemble0 directly with no extra arguments. It has nothing to
                // do with the assemble1 calls further down, which take an object name and a level.
                this.RPC_assemble0(origin, strikeDir, value);
                return;
            case 80:
                if (this.mChar.isMine)
                {
                    return;
                }
                // Codes 80 to 87 start item, mount, coin, pet and first-icon handlers as
                // coroutines, and code 88 calls RPC_activateIcon2 directly. Codes 83, 84 and 85
                // have no case and are logged as unknown.
                StartCoroutine(this.RPC_useItem(origin, strikeDir, value));
                return;
            case 81:
                if (this.mChar.isMine)
                {
                    return;
                }
                StartCoroutine(this.RPC_useMount(origin, strikeDir, value));
                return;
            case 82:
                if (this.mChar.isMine)
                {
                    return;
                }
                StartCoroutine(this.RPC_useCoin(origin, strikeDir, value));
                return;
            case 86:
                if (this.mChar.isMine)
                {
                    return;
                }
                StartCoroutine(this.RPC_petEffect(origin, strikeDir, value));
                return;
            case 87:
                if (this.mChar.isMine)
                {
                    return;
                }
                StartCoroutine(this.RPC_activateIcon1(origin, strikeDir, value));
                return;
            case 88:
                if (this.mChar.isMine)
                {
                    return;
                }
                this.RPC_activateIcon2(origin, strikeDir, value);
                return;
            case 131:
                if (this.mChar.isMine)
                {
                    return;
                }
                // Codes 131 and 132 share RPC_reload and differ only in the last argument: 131
                // passes 1 and 132 passes 2.
                this.RPC_reload(origin, strikeDir, value, 1);
                return;
            case 132:
                if (this.mChar.isMine)
                {
                    return;
                }
                this.RPC_reload(origin, strikeDir, value, 2);
                return;
            case 171:
                if (this.mChar.isMine)
                {
                    return;
                }
                // Codes 171 to 182 each map to their own handler with the value passed through and
                // no level argument. Only 171, 175, 177 and 180 are started as coroutines; the
                // others are called directly. Code -171 calls RPC_obsidianFang_hit synchronously.
                StartCoroutine(this.RPC_obsidianFang(origin, strikeDir, value));
                return;
            case -171:
                if (this.mChar.isMine)
                {
                    return;
                }
                this.RPC_obsidianFang_hit(origin, strikeDir, value);
                return;
            case 172:
                if (this.mChar.isMine)
                {
                    return;
                }
                this.RPC_stunningGround(origin, strikeDir, value);
                return;
            case 173:
                if (this.mChar.isMine)
                {
                    return;
                }
                this.RPC_psalmOfEnergy(origin, strikeDir, value);
                return;
            case 174:
                if (this.mChar.isMine)
                {
                    return;
                }
                this.RPC_seaAegis(origin, strikeDir, value);
                return;
            case 175:
                if (this.mChar.isMine)
                {
                    return;
                }
                StartCoroutine(this.RPC_assassinate(origin, strikeDir, value));
                return;
            case 176:
                if (this.mChar.isMine)
                {
                    return;
                }
                this.RPC_zephyrLore(origin, strikeDir, value);
                return;
            case 177:
                if (this.mChar.isMine)
                {
                    return;
                }
                StartCoroutine(this.RPC_mineWalker(origin, strikeDir, value));
                return;
            case 178:
                if (this.mChar.isMine)
                {
                    return;
                }
                this.RPC_replenishment(origin, strikeDir, value);
                return;
            case 179:
                if (this.mChar.isMine)
                {
                    return;
                }
                this.RPC_elementalBound(origin, strikeDir, value);
                return;
            case 180:
                if (this.mChar.isMine)
                {
                    return;
                }
                StartCoroutine(this.RPC_divineChannel(origin, strikeDir, value));
                return;
            case 181:
                if (this.mChar.isMine)
                {
                    return;
                }
                this.RPC_astralShift(origin, strikeDir, value);
                return;
            case 182:
                if (this.mChar.isMine)
                {
                    return;
                }
                this.RPC_bloodCarnage(origin, strikeDir, value);
                return;
            case 201:
                if (this.mChar.isMine)
                {
                    return;
                }
                // Codes 201 to 204 start RPC_mine with levels 1 to 4, where the level is the code
                // minus 200. For example, code 203 starts RPC_mine(origin, strikeDir, value, 3).
                StartCoroutine(this.RPC_mine(origin, strikeDir, value, 1));
                return;
            case 202:
                if (this.mChar.isMine)
                {
                    return;
                }
                StartCoroutine(this.RPC_mine(origin, strikeDir, value, 2));
                return;
            case 203:
                if (this.mChar.isMine)
                {
                    return;
                }
                StartCoroutine(this.RPC_mine(origin, strikeDir, value, 3));
                return;
            case 204:
                if (this.mChar.isMine)
                {
                    return;
                }
                StartCoroutine(this.RPC_mine(origin, strikeDir, value, 4));
                return;
            case 205:
                if (this.mChar.isMine)
                {
                    return;
                }
                // Codes 205 to 208 start RPC_mine_create with level equal to the code minus 204.
                // For example, code 207 gives level 3.
                StartCoroutine(this.RPC_mine_create(origin, strikeDir, value, 1));
                return;
            case 206:
                if (this.mChar.isMine)
                {
                    return;
                }
                StartCoroutine(this.RPC_mine_create(origin, strikeDir, value, 2));
                return;
            case 207:
                if (this.mChar.isMine)
                {
                    return;
                }
                StartCoroutine(this.RPC_mine_create(origin, strikeDir, value, 3));
                return;
            case 208:
                if (this.mChar.isMine)
                {
                    return;
                }
                StartCoroutine(this.RPC_mine_create(origin, strikeDir, value, 4));
                return;
            case -201:
                if (this.mChar.isMine)
                {
                    return;
                }
                // Codes -201 to -204 call RPC_mine_hit directly, with level equal to minus the
                // code minus 200. For example, -202 gives level 2.
                this.RPC_mine_hit(origin, strikeDir, value, 1);
                return;
            case -202:
                if (this.mChar.isMine)
                {
                    return;
                }
                this.RPC_mine_hit(origin, strikeDir, value, 2);
                return;
            case -203:
                if (this.mChar.isMine)
                {
                    return;
                }
                this.RPC_mine_hit(origin, strikeDir, value, 3);
                return;
            case -204:
                if (this.mChar.isMine)
                {
                    return;
                }
                this.RPC_mine_hit(origin, strikeDir, value, 4);
                return;
            case 211:
                if (this.mChar.isMine)
                {
                    return;
                }
                // Codes 211 and 212 start RPC_mortarShot with levels 1 and 2, and 213 and 214
                // start RPC_bunker with levels 1 and 2. The negative codes -211, -212 and -213
                // call their handlers directly and carry no level at all.
                StartCoroutine(this.RPC_mortarShot(origin, strikeDir, value, 1));
                return;
            case 212:
                if (this.mChar.isMine)
                {
                    return;
                }
                StartCoroutine(this.RPC_mortarShot(origin, strikeDir, value, 2));
                return;
            case 213:
                if (this.mChar.isMine)
                {
                    return;
                }
                StartCoroutine(this.RPC_bunker(origin, strikeDir, value, 1));
                return;
            case 214:
                if (this.mChar.isMine)
                {
                    return;
                }
                StartCoroutine(this.RPC_bunker(origin, strikeDir, value, 2));
                return;
            case -211:
                if (this.mChar.isMine)
                {
                    return;
                }
                this.RPC_mortarShot_fire(origin, strikeDir, value);
                return;
            case -212:
                if (this.mChar.isMine)
                {
                    return;
                }
                this.RPC_mortarShot_hit(origin, strikeDir, value);
                return;
            case -213:
                if (this.mChar.isMine)
                {
                    return;
                }
                this.RPC_bunker0(origin, strikeDir, value);
                return;
            case 221:
                if (this.mChar.isMine)
                {
                    return;
                }
                // Codes 221 to 224 start RPC_tnt with level equal to the code minus 220, so 224
                // gives level 4.
                StartCoroutine(this.RPC_tnt(origin, strikeDir, value, 1));
                return;
            case 222:
                if (this.mChar.isMine)
                {
                    return;
                }
                StartCoroutine(this.RPC_tnt(origin, strikeDir, value, 2));
                return;
            case 223:
                if (this.mChar.isMine)
                {
                    return;
                }
                StartCoroutine(this.RPC_tnt(origin, strikeDir, value, 3));
                return;
            case 224:
                if (this.mChar.isMine)
                {
                    return;
                }
                StartCoroutine(this.RPC_tnt(origin, strikeDir, value, 4));
                return;
            case 231:
                if (this.mChar.isMine)
                {
                    return;
                }
                // In the stun family, 231 and 232 start the mine, 233 and 234 the grenade, 235 and
                // 236 the mine create, and 237 and 238 call the grenade fire handler directly.
                // Within each pair the odd code passes level 1 and the even code passes level 2.
                StartCoroutine(this.RPC_stunMine(origin, strikeDir, value, 1));
                return;
            case 232:
                if (this.mChar.isMine)
                {
                    return;
                }
                StartCoroutine(this.RPC_stunMine(origin, strikeDir, value, 2));
                return;
            case 233:
                if (this.mChar.isMine)
                {
                    return;
                }
                StartCoroutine(this.RPC_stunGrenade(origin, strikeDir, value, 1));
                return;
            case 234:
                if (this.mChar.isMine)
                {
                    return;
                }
                StartCoroutine(this.RPC_stunGrenade(origin, strikeDir, value, 2));
                return;
            case 235:
                if (this.mChar.isMine)
                {
                    return;
                }
                StartCoroutine(this.RPC_stunMine_create(origin, strikeDir, value, 1));
                return;
            case 236:
                if (this.mChar.isMine)
                {
                    return;
                }
                StartCoroutine(this.RPC_stunMine_create(origin, strikeDir, value, 2));
                return;
            case 237:
                if (this.mChar.isMine)
                {
                    return;
                }
                this.RPC_stunGrenade_fire(origin, strikeDir, value, 1);
                return;
            case 238:
                if (this.mChar.isMine)
                {
                    return;
                }
                this.RPC_stunGrenade_fire(origin, strikeDir, value, 2);
                return;
            case -231:
                if (this.mChar.isMine)
                {
                    return;
                }
                // The negative stun codes call their hit handlers directly. -231 and -232 go to
                // the mine with levels 1 and 2, and -233 and -234 go to the grenade with levels 1
                // and 2.
                this.RPC_stunMine_hit(origin, strikeDir, value, 1);
                return;
            case -232:
                if (this.mChar.isMine)
                {
                    return;
                }
                this.RPC_stunMine_hit(origin, strikeDir, value, 2);
                return;
            case -233:
                if (this.mChar.isMine)
                {
                    return;
                }
                this.RPC_stunGrenade_hit(origin, strikeDir, value, 1);
                return;
            case -234:
                if (this.mChar.isMine)
                {
                    return;
                }
                this.RPC_stunGrenade_hit(origin, strikeDir, value, 2);
                return;
            case 241:
                if (this.mChar.isMine)
                {
                    return;
                }
                // Codes 241 to 243 start RPC_flameTurret with levels 1 to 3. Code 245 calls
                // RPC_flameTurret_rotate directly with no level. Code 244 has no case and reaches
                // the error log.
                StartCoroutine(this.RPC_flameTurret(origin, strikeDir, value, 1));
                return;
            case 242:
                if (this.mChar.isMine)
                {
                    return;
                }
                StartCoroutine(this.RPC_flameTurret(origin, strikeDir, value, 2));
                return;
            case 243:
                if (this.mChar.isMine)
                {
                    return;
                }
                StartCoroutine(this.RPC_flameTurret(origin, strikeDir, value, 3));
                return;
            case 245:
                if (this.mChar.isMine)
                {
                    return;
                }
                this.RPC_flameTurret_rotate(origin, strikeDir, value);
                return;
            case 251:
                if (this.mChar.isMine)
                {
                    return;
                }
                // Codes 251 and 252 start RPC_fireBarrage, and 253 and 254 start RPC_bombardment.
                // Within each pair the lower code passes level 1 and the higher passes level 2.
                StartCoroutine(this.RPC_fireBarrage(origin, strikeDir, value, 1));
                return;
            case 252:
                if (this.mChar.isMine)
                {
                    return;
                }
                StartCoroutine(this.RPC_fireBarrage(origin, strikeDir, value, 2));
                return;
            case 253:
                if (this.mChar.isMine)
                {
                    return;
                }
                StartCoroutine(this.RPC_bombardment(origin, strikeDir, value, 1));
                return;
            case 254:
                if (this.mChar.isMine)
                {
                    return;
                }
                StartCoroutine(this.RPC_bombardment(origin, strikeDir, value, 2));
                return;
            case 255:
                if (this.mChar.isMine)
                {
                    return;
                }
                // Code 255 passes level 1 and code 256 passes level 2, the same way as the
                // neighbouring pairs 257 and 258.
                StartCoroutine(this.RPC_fireBarrage_fire(origin, strikeDir, value, 1));
                return;
            case 256:
                if (this.mChar.isMine)
                {
                    return;
                }
                StartCoroutine(this.RPC_fireBarrage_fire(origin, strikeDir, value, 2));
                return;
            case 257:
                if (this.mChar.isMine)
                {
                    return;
                }
                StartCoroutine(this.RPC_bombardment_fire(origin, strikeDir, value, 1));
                return;
            case 258:
                if (this.mChar.isMine)
                {
                    return;
                }
                StartCoroutine(this.RPC_bombardment_fire(origin, strikeDir, value, 2));
                return;
            case -253:
                if (this.mChar.isMine)
                {
                    return;
                }
                // Unlike most hit codes, -253 and -254 start RPC_bombardment_hit as a coroutine,
                // with levels 1 and 2. Code -264 calls RPC_smartShell_hit directly and passes no
                // level.
                StartCoroutine(this.RPC_bombardment_hit(origin, strikeDir, value, 1));
                return;
            case -254:
                if (this.mChar.isMine)
                {
                    return;
                }
                StartCoroutine(this.RPC_bombardment_hit(origin, strikeDir, value, 2));
                return;
            case -264:
                if (this.mChar.isMine)
                {
                    return;
                }
                this.RPC_smartShell_hit(origin, strikeDir, value);
                return;
            case 271:
                if (this.mChar.isMine)
                {
                    return;
                }
                // Codes 271 and 272 start RPC_timeNuke with levels 1 and 2. Code 273 starts
                // RPC_detonate, always with level 1. Codes -271 and -272 call RPC_timeNuke_create
                // synchronously with levels 1 and 2.
                StartCoroutine(this.RPC_timeNuke(origin, strikeDir, value, 1));
                return;
            case 272:
                if (this.mChar.isMine)
                {
                    return;
                }
                StartCoroutine(this.RPC_timeNuke(origin, strikeDir, value, 2));
                return;
            case 273:
                if (this.mChar.isMine)
                {
                    return;
                }
                StartCoroutine(this.RPC_detonate(origin, strikeDir, value, 1));
                return;
            case -271:
                if (this.mChar.isMine)
                {
                    return;
                }
                this.RPC_timeNuke_create(origin, strikeDir, value, 1);
                return;
            case -272:
                if (this.mChar.isMine)
                {
                    return;
                }
                this.RPC_timeNuke_create(origin, strikeDir, value, 2);
                return;
            case 301:
                if (this.mChar.isMine)
                {
                    return;
                }
                // Codes 301 to 304 start the shared RPC_assemble1 handler with the name
                // "autoGyroGun" and level equal to the code minus 300. The barrelBot codes 321 to
                // 324 and the warCapital code 444 use the same handler with their own names.
                StartCoroutine(this.RPC_assemble1("autoGyroGun", origin, strikeDir, value, 1));
                return;
            case 302:
                if (this.mChar.isMine)
                {
                    return;
                }
                StartCoroutine(this.RPC_assemble1("autoGyroGun", origin, strikeDir, value, 2));
                return;
            case 303:
                if (this.mChar.isMine)
                {
                    return;
                }
                StartCoroutine(this.RPC_assemble1("autoGyroGun", origin, strikeDir, value, 3));
                return;
            case 304:
                if (this.mChar.isMine)
                {
                    return;
                }
                StartCoroutine(this.RPC_assemble1("autoGyroGun", origin, strikeDir, value, 4));
                return;
            case -301:
                // Codes -301 to -304 have no isMine guard, so RPC_autoGyroGun_create runs on the
                // owning instance as well as on the others. The level is minus the code minus 300.
                this.RPC_autoGyroGun_create(origin, strikeDir, value, 1);
                return;
            case -302:
                this.RPC_autoGyroGun_create(origin, strikeDir, value, 2);
                return;
            case -303:
                this.RPC_autoGyroGun_create(origin, strikeDir, value, 3);
                return;
            case -304:
                this.RPC_autoGyroGun_create(origin, strikeDir, value, 4);
                return;
            case 313:
                if (this.mChar.isMine)
                {
                    return;
                }
                // Codes 313 and 314 start RPC_skyDrill with levels 1 and 2. Code -313 calls
                // RPC_skyDrill_hit with a fixed last argument of 0.
                StartCoroutine(this.RPC_skyDrill(origin, strikeDir, value, 1));
                return;
            case 314:
                if (this.mChar.isMine)
                {
                    return;
                }
                StartCoroutine(this.RPC_skyDrill(origin, strikeDir, value, 2));
                return;
            case -313:
                if (this.mChar.isMine)
                {
                    return;
                }
                this.RPC_skyDrill_hit(origin, strikeDir, value, 0);
                return;
            case 321:
                if (this.mChar.isMine)
                {
                    return;
                }
                // Codes 321 to 324 reuse RPC_assemble1 with the name "barrelBot" and level equal
                // to the code minus 320.
                StartCoroutine(this.RPC_assemble1("barrelBot", origin, strikeDir, value, 1));
                return;
            case 322:
                if (this.mChar.isMine)
                {
                    return;
                }
                StartCoroutine(this.RPC_assemble1("barrelBot", origin, strikeDir, value, 2));
                return;
            case 323:
                if (this.mChar.isMine)
                {
                    return;
                }
                StartCoroutine(this.RPC_assemble1("barrelBot", origin, strikeDir, value, 3));
                return;
            case 324:
                if (this.mChar.isMine)
                {
                    return;
                }
                StartCoroutine(this.RPC_assemble1("barrelBot", origin, strikeDir, value, 4));
                return;
            case -321:
                // Like the autoGyroGun create codes, -321 to -324 have no isMine guard. They call
                // RPC_barrelBot_create with level equal to minus the code minus 320.
                this.RPC_barrelBot_create(origin, strikeDir, value, 1);
                return;
            case -322:
                this.RPC_barrelBot_create(origin, strikeDir, value, 2);
                return;
            case -323:
                this.RPC_barrelBot_create(origin, strikeDir, value, 3);
                return;
            case -324:
                this.RPC_barrelBot_create(origin, strikeDir, value, 4);
                return;
            case 331:
                if (this.mChar.isMine)
                {
                    return;
                }
                // Codes 331 and 332 start RPC_megaPunch, and 333 and 334 start RPC_megaHammer,
                // each with levels 1 and 2. Code -331 calls RPC_megaPunch_hit directly with no
                // level.
                StartCoroutine(this.RPC_megaPunch(origin, strikeDir, value, 1));
                return;
            case 332:
                if (this.mChar.isMine)
                {
                    return;
                }
                StartCoroutine(this.RPC_megaPunch(origin, strikeDir, value, 2));
                return;
            case 333:
                if (this.mChar.isMine)
                {
                    return;
                }
                StartCoroutine(this.RPC_megaHammer(origin, strikeDir, value, 1));
                return;
            case 334:
                if (this.mChar.isMine)
                {
                    return;
                }
                StartCoroutine(this.RPC_megaHammer(origin, strikeDir, value, 2));
                return;
            case -331:
                if (this.mChar.isMine)
                {
                    return;
                }
                this.RPC_megaPunch_hit(origin, strikeDir, value);
                return;
            case 341:
                if (this.mChar.isMine)
                {
                    return;
                }
                // Codes 341 to 343 start RPC_chopper with levels 1 to 3. Code -341 calls
                // RPC_chopper_hit with a fixed last argument of 0.
                StartCoroutine(this.RPC_chopper(origin, strikeDir, value, 1));
                return;
            case 342:
                if (this.mChar.isMine)
                {
                    return;
                }
                StartCoroutine(this.RPC_chopper(origin, strikeDir, value, 2));
                return;
            case 343:
                if (this.mChar.isMine)
                {
                    return;
                }
                StartCoroutine(this.RPC_chopper(origin, strikeDir, value, 3));
                return;
            case -341:
                if (this.mChar.isMine)
                {
                    return;
                }
                this.RPC_chopper_hit(origin, strikeDir, value, 0);
                return;
            case 351:
                if (this.mChar.isMine)
                {
                    return;
                }
                // Codes 351 to 354 start RPC_missile with level equal to the code minus 350. The
                // codes -351 and -352 call the fire and hit handlers directly with no level.
                StartCoroutine(this.RPC_missile(origin, strikeDir, value, 1));
                return;
            case 352:
                if (this.mChar.isMine)
                {
                    return;
                }
                StartCoroutine(this.RPC_missile(origin, strikeDir, value, 2));
                return;
            case 353:
                if (this.mChar.isMine)
                {
                    return;
                }
                StartCoroutine(this.RPC_missile(origin, strikeDir, value, 3));
                return;
            case 354:
                if (this.mChar.isMine)
                {
                    return;
                }
                StartCoroutine(this.RPC_missile(origin, strikeDir, value, 4));
                return;
            case -351:
                if (this.mChar.isMine)
                {
                    return;
                }
                this.RPC_missile_fire(origin, strikeDir, value);
                return;
            case -352:
                if (this.mChar.isMine)
                {
                    return;
                }
                this.RPC_missile_hit(origin, strikeDir, value);
                return;
            case 363:
                if (this.mChar.isMine)
                {
                    return;
                }
                // Codes 363 and 364 call RPC_synchroMole directly with levels 1 and 2. Code -363
                // calls RPC_synchroMole0 and passes no level.
                this.RPC_synchroMole(origin, strikeDir, value, 1);
                return;
            case 364:
                if (this.mChar.isMine)
                {
                    return;
                }
                this.RPC_synchroMole(origin, strikeDir, value, 2);
                return;
            case -363:
                if (this.mChar.isMine)
                {
                    return;
                }
                this.RPC_synchroMole0(origin, strikeDir, value);
                return;
            case 371:
                if (this.mChar.isMine)
                {
                    return;
                }
                // Code 371 starts RPC_kingKaiser under the usual guard. Code -371 starts
                // RPC_kingKaiser_create as a coroutine with no guard, so it also runs on the
                // owning instance.
                StartCoroutine(this.RPC_kingKaiser(origin, strikeDir, value));
                return;
            case -371:
                StartCoroutine(this.RPC_kingKaiser_create(origin, strikeDir, value));
                return;
            case 431:
                if (this.mChar.isMine)
                {
                    return;
                }
                // Codes 431 and 4310 are unrelated labels: 431 starts RPC_advanceRepair as a
                // coroutine, and 4310 calls RPC_advanceRepair0 directly.
                StartCoroutine(this.RPC_advanceRepair(origin, strikeDir, value));
                return;
            case 4310:
                if (this.mChar.isMine)
                {
                    return;
                }
                this.RPC_advanceRepair0(origin, strikeDir, value);
                return;
            case 412:
                if (this.mChar.isMine)
                {
                    return;
                }
                // The napalm group mixes call styles: code 412 is a coroutine, 416 is a direct
                // fire call, and -416 starts the hit handler as a coroutine.
                StartCoroutine(this.RPC_napalm(origin, strikeDir, value));
                return;
            case 416:
                if (this.mChar.isMine)
                {
                    return;
                }
                this.RPC_napalm_fire(origin, strikeDir, value);
                return;
            case -416:
                if (this.mChar.isMine)
                {
                    return;
                }
                StartCoroutine(this.RPC_napalm_hit(origin, strikeDir, value));
                return;
            case 432:
                if (this.mChar.isMine)
                {
                    return;
                }
                // Code 432 starts RPC_grenadeCluster, while 4321 and -4321 call its fire and hit
                // handlers directly.
                StartCoroutine(this.RPC_grenadeCluster(origin, strikeDir, value));
                return;
            case 4321:
                if (this.mChar.isMine)
                {
                    return;
                }
                this.RPC_grenadeCluster_fire(origin, strikeDir, value);
                return;
            case -4321:
                if (this.mChar.isMine)
                {
                    return;
                }
                this.RPC_grenadeCluster_hit(origin, strikeDir, value);
                return;
            case 442:
                if (this.mChar.isMine)
                {
                    return;
                }
                // Codes 442 and 4421 both start coroutines, one for RPC_flameCarnival and one for
                // its fire handler.
                StartCoroutine(this.RPC_flameCarnival(origin, strikeDir, value));
                return;
            case 4421:
                if (this.mChar.isMine)
                {
                    return;
                }
                StartCoroutine(this.RPC_flameCarnival_fire(origin, strikeDir, value));
                return;
            case 433:
                if (this.mChar.isMine)
                {
                    return;
                }
                // Code 433 starts RPC_megaDrill, and -433 calls its hit handler directly.
                StartCoroutine(this.RPC_megaDrill(origin, strikeDir, value));
                return;
            case -433:
                if (this.mChar.isMine)
                {
                    return;
                }
                this.RPC_megaDrill_hit(origin, strikeDir, value);
                return;
            case 443:
                if (this.mChar.isMine)
                {
                    return;
                }
                StartCoroutine(this.RPC_barrelCannon(origin, strikeDir, value));
                return;
            case 4341:
                if (this.mChar.isMine)
                {
                    return;
                }
                // For codes 4341 to 4345, the positive code starts the main handler as a
                // coroutine, and the matching negative code calls the hit handler directly. Codes
                // 443 and 4343 have no hit code in this switch.
                StartCoroutine(this.RPC_sawMachine(origin, strikeDir, value));
                return;
            case -4341:
                if (this.mChar.isMine)
                {
                    return;
                }
                this.RPC_sawMachine_hit(origin, strikeDir, value);
                return;
            case 4342:
                if (this.mChar.isMine)
                {
                    return;
                }
                StartCoroutine(this.RPC_bazooka(origin, strikeDir, value));
                return;
            case -4342:
                if (this.mChar.isMine)
                {
                    return;
                }
                this.RPC_bazooka_hit(origin, strikeDir, value);
                return;
            case 4343:
                if (this.mChar.isMine)
                {
                    return;
                }
                StartCoroutine(this.RPC_teslaCoil(origin, strikeDir, value));
                return;
            case 4344:
                if (this.mChar.isMine)
                {
                    return;
                }
                StartCoroutine(this.RPC_rollerMachine(origin, strikeDir, value));
                return;
            case -4344:
                if (this.mChar.isMine)
                {
                    return;
                }
                this.RPC_rollerMachine_hit(origin, strikeDir, value);
                return;
            case 4345:
                if (this.mChar.isMine)
                {
                    return;
                }
                StartCoroutine(this.RPC_cartBomb(origin, strikeDir, value));
                return;
            case 4346:
                if (this.mChar.isMine)
                {
                    return;
                }
                // Code 4346 calls RPC_cartBomb_update directly. It sits next to 4345, which starts
                // the cart bomb, and -4345, which calls its hit handler.
                this.RPC_cartBomb_update(origin, strikeDir, value);
                return;
            case -4345:
                if (this.mChar.isMine)
                {
                    return;
                }
                this.RPC_cartBomb_hit(origin, strikeDir, value);
                return;
            case 444:
                if (this.mChar.isMine)
                {
                    return;
                }
                // Code 444 uses RPC_assemble1 with the name "warCapital" and the fixed level 5,
                // outside the 1 to 4 range used by the autoGyroGun and barrelBot codes.
                StartCoroutine(this.RPC_assemble1("warCapital", origin, strikeDir, value, 5));
                return;
            case 4441:
                // Code 4441 has no isMine guard, so RPC_warCapital_create also runs on the owning
                // instance. Code -4442 starts the fire handler as a coroutine, and -4443 and -4444
                // call the warMissile handlers directly.
                this.RPC_warCapital_create(origin, strikeDir, value);
                return;
            case -4442:
                if (this.mChar.isMine)
                {
                    return;
                }
                StartCoroutine(this.RPC_warCapital_fire(origin, strikeDir, value));
                return;
            case -4443:
                if (this.mChar.isMine)
                {
                    return;
                }
                this.RPC_warMissile_fire(origin, strikeDir, value);
                return;
            case -4444:
                if (this.mChar.isMine)
                {
                    return;
                }
                this.RPC_warMissile_hit(origin, strikeDir, value);
                return;
            case 501:
                if (this.mChar.isMine)
                {
                    return;
                }
                // Codes 501 to 504, 511 to 514 and 521 to 524 all start RPC_emotion with a fixed
                // string per code and pass the value through. Codes between these groups, such as
                // 505 or 515, reach the error log.
                StartCoroutine(this.RPC_emotion("emo_wave", origin, strikeDir, value));
                return;
            case 502:
                if (this.mChar.isMine)
                {
                    return;
                }
                StartCoroutine(this.RPC_emotion("emo_bow", origin, strikeDir, value));
                return;
            case 503:
                if (this.mChar.isMine)
                {
                    return;
                }
                StartCoroutine(this.RPC_emotion("emo_sit", origin, strikeDir, value));
                return;
            case 504:
                if (this.mChar.isMine)
                {
                    return;
                }
                StartCoroutine(this.RPC_emotion("emo_sleep", origin, strikeDir, value));
                return;
            case 511:
                if (this.mChar.isMine)
                {
                    return;
                }
                StartCoroutine(this.RPC_emotion("emo_laugh", origin, strikeDir, value));
                return;
            case 512:
                if (this.mChar.isMine)
                {
                    return;
                }
                StartCoroutine(this.RPC_emotion("emo_cry", origin, strikeDir, value));
                return;
            case 513:
                if (this.mChar.isMine)
                {
                    return;
                }
                StartCoroutine(this.RPC_emotion("emo_cheer", origin, strikeDir, value));
                return;
            case 514:
                if (this.mChar.isMine)
                {
                    return;
                }
                StartCoroutine(this.RPC_emotion("emo_beg", origin, strikeDir, value));
                return;
            case 521:
                if (this.mChar.isMine)
                {
                    return;
                }
                StartCoroutine(this.RPC_emotion("emo_chat", origin, strikeDir, value));
                return;
            case 522:
                if (this.mChar.isMine)
                {
                    return;
                }
                StartCoroutine(this.RPC_emotion("emo_pose", origin, strikeDir, value));
                return;
            case 523:
                if (this.mChar.isMine)
                {
                    return;
                }
                StartCoroutine(this.RPC_emotion("emo_battle", origin, strikeDir, value));
                return;
            case 524:
                if (this.mChar.isMine)
                {
                    return;
                }
                StartCoroutine(this.RPC_emotion("emo_dance", origin, strikeDir, value));
                return;
            case 500:
                if (this.mChar.isMine)
                {
                    return;
                }
                // Code 500 calls RPC_emotion0 directly, without a string argument.
                this.RPC_emotion0(origin, strikeDir, value);
                return;
        }
        // This line runs only for a code that no case matches. A matched code returns earlier even
        // when the isMine guard drops it. Nothing is thrown, so the caller carries on after the
        // log.
        Debug.LogError("Unknown Action Code:" + actionCode);
    }
}
