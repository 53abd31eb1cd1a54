/*
 * Replays actions of a character on this Monkey instance from a network event payload.
 * onActionEvent reads an action code, a scaled position, a scaled front vector and an extra
 * integer from a Hashtable. A single switch then maps the code to one RPC_ handler. Handlers that
 * return an enumerator are run with StartCoroutine, and the rest are called directly. Most
 * branches first return without effect when characterControl.isMine is true, but several
 * negative-code creation and hit branches, and code 449, skip that check. Codes with no case are
 * logged as errors and otherwise ignored.
 */
using System.Collections;
using Boo.Lang.Runtime;
using UnityEngine;

public partial class Monkey : MonoBehaviour
{
	/// <summary>
	/// Entry point for one action event. evData must hold values under the byte keys 120, 122, 123,
	/// 124, 126, 127, 128 and 129, because all eight are read before the switch, even for codes
	/// that end in the default branch. Keys 121 and 125 are not read here. The method always
	/// returns void, so callers get no signal of which handler ran or whether the code was
	/// recognised; the only trace of an unknown code is the error log.
	/// </summary>
	public virtual void onActionEvent(Hashtable evData)
	{
		// The action code that picks the switch branch. Hashtable compares keys with Equals, and a
		// boxed byte never equals a boxed int of the same value. Every lookup in this method
		// therefore finds an entry only if the sender stored it under a byte key, not an int key.
		int num = RuntimeServices.UnboxInt32(evData[(byte)120]);
		// Position is sent as three separate floats and multiplied by 0.02 here. For example, raw
		// values (100, 50, -25) become (2, 1, -0.5). Scaling is done once, before branching, so
		// every handler receives the same already-scaled vector and must not scale it again.
		Vector3 p_pos = 0.02f * new Vector3(RuntimeServices.UnboxSingle(evData[(byte)122]), RuntimeServices.UnboxSingle(evData[(byte)123]), RuntimeServices.UnboxSingle(evData[(byte)124]));
		// Front vector is built the same way but multiplied by 0.005. For example, raw (200, 0, 0)
		// becomes (1, 0, 0) and raw (100, 0, 100) becomes (0.5, 0, 0.5). Nothing here normalizes
		// the result, so its length depends entirely on the values the sender wrote.
		Vector3 p_front = 0.005f * new Vector3(RuntimeServices.UnboxSingle(evData[(byte)126]), RuntimeServices.UnboxSingle(evData[(byte)127]), RuntimeServices.UnboxSingle(evData[(byte)128]));
		// Extra integer that is passed unchanged as the third argument to every handler below.
		// This method never inspects it, so its meaning and valid range are decided by the
		// handlers alone.
		int num2 = RuntimeServices.UnboxInt32(evData[(byte)129]);
		// Every case ends with return, so exactly one handler runs per event, and there is no
		// fall-through between cases. Case order has no effect on matching. For instance, the
		// four-digit codes 4321 to 4432 sit among the 430s and still match correctly.
		switch (num)
		{
			// Guard pattern used by most cases: if characterControl.isMine is true, the case
			// returns before any handler is touched. When that check is true, only the unguarded
			// cases listed further down still do anything.
			case 1:
				if (this.characterControl.isMine)
				{
					return;
				}
				// RPC_nAttack1 is run through StartCoroutine, which ties the coroutine's life to
				// this MonoBehaviour. It keeps running across frames after onActionEvent returns
				// and stops if this component's game object is destroyed or deactivated.
				StartCoroutine(this.RPC_nAttack1(p_pos, p_front, num2));
				return;
			case 2:
				if (this.characterControl.isMine)
				{
					return;
				}
				StartCoroutine(this.RPC_nAttack2(p_pos, p_front, num2));
				return;
			case 3:
				if (this.characterControl.isMine)
				{
					return;
				}
				StartCoroutine(this.RPC_mikeBlink1(p_pos, p_front, num2));
				return;
			case 4:
				if (this.characterControl.isMine)
				{
					return;
				}
				StartCoroutine(this.RPC_mikeBlink2(p_pos, p_front, num2));
				return;
			// Negative code -1 calls RPC_nAttack_hit directly rather than as a coroutine. Its work
			// therefore completes before onActionEvent returns.
			case -1:
				if (this.characterControl.isMine)
				{
					return;
				}
				RPC_nAttack_hit(p_pos, p_front, num2);
				return;
			case 11:
				if (this.characterControl.isMine)
				{
					return;
				}
				StartCoroutine(this.RPC_cAttack1(p_pos, p_front, num2));
				return;
			case 12:
				if (this.characterControl.isMine)
				{
					return;
				}
				StartCoroutine(this.RPC_cAttack0(p_pos, p_front, num2));
				return;
			case 72:
				if (this.characterControl.isMine)
				{
					return;
				}
				RPC_cast0(p_pos, p_front, num2);
				return;
			// Codes 80, 81 and 82 each start a separate coroutine handler. 86, 87 and 121 to 124
			// do the same; 88 is the only one of these called directly.
			case 80:
				if (this.characterControl.isMine)
				{
					return;
				}
				StartCoroutine(this.RPC_useItem(p_pos, p_front, num2));
				return;
			case 81:
				if (this.characterControl.isMine)
				{
					return;
				}
				StartCoroutine(this.RPC_useMount(p_pos, p_front, num2));
				return;
			case 82:
				if (this.characterControl.isMine)
				{
					return;
				}
				StartCoroutine(this.RPC_useCoin(p_pos, p_front, num2));
				return;
			case 86:
				if (this.characterControl.isMine)
				{
					return;
				}
				StartCoroutine(this.RPC_petEffect(p_pos, p_front, num2));
				return;
			case 87:
				if (this.characterControl.isMine)
				{
					return;
				}
				StartCoroutine(this.RPC_activateIcon1(p_pos, p_front, num2));
				return;
			case 88:
				if (this.characterControl.isMine)
				{
					return;
				}
				RPC_activateIcon2(p_pos, p_front, num2);
				return;
			case 121:
				if (this.characterControl.isMine)
				{
					return;
				}
				StartCoroutine(this.RPC_summonAttack(p_pos, p_front, num2));
				return;
			case 122:
				if (this.characterControl.isMine)
				{
					return;
				}
				StartCoroutine(this.RPC_summonDefense(p_pos, p_front, num2));
				return;
			case 123:
				if (this.characterControl.isMine)
				{
					return;
				}
				StartCoroutine(this.RPC_unsummon(p_pos, p_front, num2));
				return;
			case 124:
				if (this.characterControl.isMine)
				{
					return;
				}
				StartCoroutine(this.RPC_summonRelease(p_pos, p_front, num2));
				return;
			case 131:
				if (this.characterControl.isMine)
				{
					return;
				}
				// Codes 131 and 132 share RPC_instantCast and differ only in the trailing
				// argument, 1 or 2. It is a direct call, not a coroutine.
				RPC_instantCast(p_pos, p_front, num2, 1);
				return;
			case 132:
				if (this.characterControl.isMine)
				{
					return;
				}
				RPC_instantCast(p_pos, p_front, num2, 2);
				return;
			// Codes 171 to 182 mix coroutine and direct handlers. Only 171, 175, 177 and 180 use
			// StartCoroutine, and -171 is the matching direct hit call for 171.
			case 171:
				if (this.characterControl.isMine)
				{
					return;
				}
				StartCoroutine(this.RPC_obsidianFang(p_pos, p_front, num2));
				return;
			case -171:
				if (this.characterControl.isMine)
				{
					return;
				}
				RPC_obsidianFang_hit(p_pos, p_front, num2);
				return;
			case 172:
				if (this.characterControl.isMine)
				{
					return;
				}
				RPC_stunningGround(p_pos, p_front, num2);
				return;
			case 173:
				if (this.characterControl.isMine)
				{
					return;
				}
				RPC_psalmOfEnergy(p_pos, p_front, num2);
				return;
			case 174:
				if (this.characterControl.isMine)
				{
					return;
				}
				RPC_seaAegis(p_pos, p_front, num2);
				return;
			case 175:
				if (this.characterControl.isMine)
				{
					return;
				}
				StartCoroutine(this.RPC_assassinate(p_pos, p_front, num2));
				return;
			case 176:
				if (this.characterControl.isMine)
				{
					return;
				}
				RPC_zephyrLore(p_pos, p_front, num2);
				return;
			case 177:
				if (this.characterControl.isMine)
				{
					return;
				}
				StartCoroutine(this.RPC_mineWalker(p_pos, p_front, num2));
				return;
			case 178:
				if (this.characterControl.isMine)
				{
					return;
				}
				RPC_replenishment(p_pos, p_front, num2);
				return;
			case 179:
				if (this.characterControl.isMine)
				{
					return;
				}
				RPC_elementalBound(p_pos, p_front, num2);
				return;
			case 180:
				if (this.characterControl.isMine)
				{
					return;
				}
				StartCoroutine(this.RPC_divineChannel(p_pos, p_front, num2));
				return;
			case 181:
				if (this.characterControl.isMine)
				{
					return;
				}
				RPC_astralShift(p_pos, p_front, num2);
				return;
			case 182:
				if (this.characterControl.isMine)
				{
					return;
				}
				RPC_bloodCarnage(p_pos, p_front, num2);
				return;
			// Codes 201 to 204 all call the shared RPC_cast coroutine with the name "fireBall".
			// The trailing argument is the code minus 200, so 203 becomes RPC_cast("fireBall",
			// p_pos, p_front, num2, 3). The same four-step layout repeats for the other named
			// casts below.
			case 201:
				if (this.characterControl.isMine)
				{
					return;
				}
				StartCoroutine(this.RPC_cast("fireBall", p_pos, p_front, num2, 1));
				return;
			case 202:
				if (this.characterControl.isMine)
				{
					return;
				}
				StartCoroutine(this.RPC_cast("fireBall", p_pos, p_front, num2, 2));
				return;
			case 203:
				if (this.characterControl.isMine)
				{
					return;
				}
				StartCoroutine(this.RPC_cast("fireBall", p_pos, p_front, num2, 3));
				return;
			case 204:
				if (this.characterControl.isMine)
				{
					return;
				}
				StartCoroutine(this.RPC_cast("fireBall", p_pos, p_front, num2, 4));
				return;
			// Codes 205 to 208 start RPC_fireBall_cast with a trailing argument equal to the code
			// minus 204. For example, 207 passes 3.
			case 205:
				if (this.characterControl.isMine)
				{
					return;
				}
				StartCoroutine(this.RPC_fireBall_cast(p_pos, p_front, num2, 1));
				return;
			case 206:
				if (this.characterControl.isMine)
				{
					return;
				}
				StartCoroutine(this.RPC_fireBall_cast(p_pos, p_front, num2, 2));
				return;
			case 207:
				if (this.characterControl.isMine)
				{
					return;
				}
				StartCoroutine(this.RPC_fireBall_cast(p_pos, p_front, num2, 3));
				return;
			case 208:
				if (this.characterControl.isMine)
				{
					return;
				}
				StartCoroutine(this.RPC_fireBall_cast(p_pos, p_front, num2, 4));
				return;
			// Negative codes -201 to -204 call RPC_fireBall_fire directly with trailing 1 to 4,
			// the absolute code minus 200. Code -205 instead goes to RPC_fireBall_hit, which takes
			// no trailing argument.
			case -201:
				if (this.characterControl.isMine)
				{
					return;
				}
				RPC_fireBall_fire(p_pos, p_front, num2, 1);
				return;
			case -202:
				if (this.characterControl.isMine)
				{
					return;
				}
				RPC_fireBall_fire(p_pos, p_front, num2, 2);
				return;
			case -203:
				if (this.characterControl.isMine)
				{
					return;
				}
				RPC_fireBall_fire(p_pos, p_front, num2, 3);
				return;
			case -204:
				if (this.characterControl.isMine)
				{
					return;
				}
				RPC_fireBall_fire(p_pos, p_front, num2, 4);
				return;
			case -205:
				if (this.characterControl.isMine)
				{
					return;
				}
				RPC_fireBall_hit(p_pos, p_front, num2);
				return;
			// Phoenix codes follow the fireBall layout: 211 to 214 go to RPC_cast("phoenix") and
			// 215 to 218 go to RPC_phoenix_cast, each with trailing 1 to 4.
			case 211:
				if (this.characterControl.isMine)
				{
					return;
				}
				StartCoroutine(this.RPC_cast("phoenix", p_pos, p_front, num2, 1));
				return;
			case 212:
				if (this.characterControl.isMine)
				{
					return;
				}
				StartCoroutine(this.RPC_cast("phoenix", p_pos, p_front, num2, 2));
				return;
			case 213:
				if (this.characterControl.isMine)
				{
					return;
				}
				StartCoroutine(this.RPC_cast("phoenix", p_pos, p_front, num2, 3));
				return;
			case 214:
				if (this.characterControl.isMine)
				{
					return;
				}
				StartCoroutine(this.RPC_cast("phoenix", p_pos, p_front, num2, 4));
				return;
			case 215:
				if (this.characterControl.isMine)
				{
					return;
				}
				StartCoroutine(this.RPC_phoenix_cast(p_pos, p_front, num2, 1));
				return;
			case 216:
				if (this.characterControl.isMine)
				{
					return;
				}
				StartCoroutine(this.RPC_phoenix_cast(p_pos, p_front, num2, 2));
				return;
			case 217:
				if (this.characterControl.isMine)
				{
					return;
				}
				StartCoroutine(this.RPC_phoenix_cast(p_pos, p_front, num2, 3));
				return;
			case 218:
				if (this.characterControl.isMine)
				{
					return;
				}
				StartCoroutine(this.RPC_phoenix_cast(p_pos, p_front, num2, 4));
				return;
			// Codes -211 to -214 have no isMine guard, so RPC_phoenix_create runs for every
			// instance, including one owned locally. It is a direct call with trailing 1 to 4
			// taken from the absolute code minus 210.
			case -211:
				RPC_phoenix_create(p_pos, p_front, num2, 1);
				return;
			case -212:
				RPC_phoenix_create(p_pos, p_front, num2, 2);
				return;
			case -213:
				RPC_phoenix_create(p_pos, p_front, num2, 3);
				return;
			case -214:
				RPC_phoenix_create(p_pos, p_front, num2, 4);
				return;
			case 224:
				if (this.characterControl.isMine)
				{
					return;
				}
				StartCoroutine(this.RPC_skyCrimson(p_pos, p_front, num2));
				return;
			case 234:
				if (this.characterControl.isMine)
				{
					return;
				}
				StartCoroutine(this.RPC_blazingArrow(p_pos, p_front, num2));
				return;
			// Codes 241 to 244 start RPC_flashFire with trailing 1 to 4 (the code minus 240).
			// There is no separate RPC_cast step for these codes.
			case 241:
				if (this.characterControl.isMine)
				{
					return;
				}
				StartCoroutine(this.RPC_flashFire(p_pos, p_front, num2, 1));
				return;
			case 242:
				if (this.characterControl.isMine)
				{
					return;
				}
				StartCoroutine(this.RPC_flashFire(p_pos, p_front, num2, 2));
				return;
			case 243:
				if (this.characterControl.isMine)
				{
					return;
				}
				StartCoroutine(this.RPC_flashFire(p_pos, p_front, num2, 3));
				return;
			case 244:
				if (this.characterControl.isMine)
				{
					return;
				}
				StartCoroutine(this.RPC_flashFire(p_pos, p_front, num2, 4));
				return;
			// Ja codes mirror phoenix: 251 to 254 go to RPC_cast("ja") and 255 to 258 go to
			// RPC_ja_cast.
			case 251:
				if (this.characterControl.isMine)
				{
					return;
				}
				StartCoroutine(this.RPC_cast("ja", p_pos, p_front, num2, 1));
				return;
			case 252:
				if (this.characterControl.isMine)
				{
					return;
				}
				StartCoroutine(this.RPC_cast("ja", p_pos, p_front, num2, 2));
				return;
			case 253:
				if (this.characterControl.isMine)
				{
					return;
				}
				StartCoroutine(this.RPC_cast("ja", p_pos, p_front, num2, 3));
				return;
			case 254:
				if (this.characterControl.isMine)
				{
					return;
				}
				StartCoroutine(this.RPC_cast("ja", p_pos, p_front, num2, 4));
				return;
			case 255:
				if (this.characterControl.isMine)
				{
					return;
				}
				StartCoroutine(this.RPC_ja_cast(p_pos, p_front, num2, 1));
				return;
			case 256:
				if (this.characterControl.isMine)
				{
					return;
				}
				StartCoroutine(this.RPC_ja_cast(p_pos, p_front, num2, 2));
				return;
			case 257:
				if (this.characterControl.isMine)
				{
					return;
				}
				StartCoroutine(this.RPC_ja_cast(p_pos, p_front, num2, 3));
				return;
			case 258:
				if (this.characterControl.isMine)
				{
					return;
				}
				StartCoroutine(this.RPC_ja_cast(p_pos, p_front, num2, 4));
				return;
			// Like the phoenix creation codes, -251 to -254 skip the isMine guard and call
			// RPC_ja_create directly with trailing 1 to 4.
			case -251:
				RPC_ja_create(p_pos, p_front, num2, 1);
				return;
			case -252:
				RPC_ja_create(p_pos, p_front, num2, 2);
				return;
			case -253:
				RPC_ja_create(p_pos, p_front, num2, 3);
				return;
			case -254:
				RPC_ja_create(p_pos, p_front, num2, 4);
				return;
			// Codes 261, 264 and 268 form one group. 264 starts the RPC_runicFlame coroutine,
			// while 261 and 268 are direct calls.
			case 261:
				if (this.characterControl.isMine)
				{
					return;
				}
				RPC_fireRune(p_pos, p_front, num2);
				return;
			case 264:
				if (this.characterControl.isMine)
				{
					return;
				}
				StartCoroutine(this.RPC_runicFlame(p_pos, p_front, num2));
				return;
			case 268:
				if (this.characterControl.isMine)
				{
					return;
				}
				RPC_runicFlame_fire(p_pos, p_front, num2);
				return;
			// WorldIgnition has only two variants of each cast step. 271 and 272 map to trailing 1
			// and 2 in RPC_cast, and 273 and 274 map to trailing 1 and 2 in
			// RPC_worldIgnition_cast.
			case 271:
				if (this.characterControl.isMine)
				{
					return;
				}
				StartCoroutine(this.RPC_cast("worldIgnition", p_pos, p_front, num2, 1));
				return;
			case 272:
				if (this.characterControl.isMine)
				{
					return;
				}
				StartCoroutine(this.RPC_cast("worldIgnition", p_pos, p_front, num2, 2));
				return;
			case 273:
				if (this.characterControl.isMine)
				{
					return;
				}
				StartCoroutine(this.RPC_worldIgnition_cast(p_pos, p_front, num2, 1));
				return;
			case 274:
				if (this.characterControl.isMine)
				{
					return;
				}
				StartCoroutine(this.RPC_worldIgnition_cast(p_pos, p_front, num2, 2));
				return;
			// Hit codes -271 to -274 take four variants, skip the isMine guard, and, unlike the
			// other unguarded cases, are started as coroutines rather than called directly.
			case -271:
				StartCoroutine(this.RPC_worldIgnition_hit(p_pos, p_front, num2, 1));
				return;
			case -272:
				StartCoroutine(this.RPC_worldIgnition_hit(p_pos, p_front, num2, 2));
				return;
			case -273:
				StartCoroutine(this.RPC_worldIgnition_hit(p_pos, p_front, num2, 3));
				return;
			case -274:
				StartCoroutine(this.RPC_worldIgnition_hit(p_pos, p_front, num2, 4));
				return;
			case 301:
				if (this.characterControl.isMine)
				{
					return;
				}
				StartCoroutine(this.RPC_cast("groundLock", p_pos, p_front, num2, 1));
				return;
			case 302:
				if (this.characterControl.isMine)
				{
					return;
				}
				StartCoroutine(this.RPC_cast("groundLock", p_pos, p_front, num2, 2));
				return;
			case 303:
				if (this.characterControl.isMine)
				{
					return;
				}
				StartCoroutine(this.RPC_cast("groundLock", p_pos, p_front, num2, 3));
				return;
			case 304:
				if (this.characterControl.isMine)
				{
					return;
				}
				StartCoroutine(this.RPC_cast("groundLock", p_pos, p_front, num2, 4));
				return;
			case 305:
				if (this.characterControl.isMine)
				{
					return;
				}
				StartCoroutine(this.RPC_groundLock_cast(p_pos, p_front, num2, 1));
				return;
			case 306:
				if (this.characterControl.isMine)
				{
					return;
				}
				StartCoroutine(this.RPC_groundLock_cast(p_pos, p_front, num2, 2));
				return;
			case 307:
				if (this.characterControl.isMine)
				{
					return;
				}
				StartCoroutine(this.RPC_groundLock_cast(p_pos, p_front, num2, 3));
				return;
			case 308:
				if (this.characterControl.isMine)
				{
					return;
				}
				StartCoroutine(this.RPC_groundLock_cast(p_pos, p_front, num2, 4));
				return;
			// Code -301 keeps the isMine guard and runs RPC_groundLock_hit as a coroutine with no
			// trailing argument. This differs from the unguarded negative creation codes.
			case -301:
				if (this.characterControl.isMine)
				{
					return;
				}
				StartCoroutine(this.RPC_groundLock_hit(p_pos, p_front, num2));
				return;
			case 311:
				if (this.characterControl.isMine)
				{
					return;
				}
				StartCoroutine(this.RPC_cast("gadina", p_pos, p_front, num2, 1));
				return;
			case 312:
				if (this.characterControl.isMine)
				{
					return;
				}
				StartCoroutine(this.RPC_cast("gadina", p_pos, p_front, num2, 2));
				return;
			case 313:
				if (this.characterControl.isMine)
				{
					return;
				}
				StartCoroutine(this.RPC_cast("gadina", p_pos, p_front, num2, 3));
				return;
			case 314:
				if (this.characterControl.isMine)
				{
					return;
				}
				StartCoroutine(this.RPC_cast("gadina", p_pos, p_front, num2, 4));
				return;
			case 315:
				if (this.characterControl.isMine)
				{
					return;
				}
				StartCoroutine(this.RPC_gadina_cast(p_pos, p_front, num2, 1));
				return;
			case 316:
				if (this.characterControl.isMine)
				{
					return;
				}
				StartCoroutine(this.RPC_gadina_cast(p_pos, p_front, num2, 2));
				return;
			case 317:
				if (this.characterControl.isMine)
				{
					return;
				}
				StartCoroutine(this.RPC_gadina_cast(p_pos, p_front, num2, 3));
				return;
			case 318:
				if (this.characterControl.isMine)
				{
					return;
				}
				StartCoroutine(this.RPC_gadina_cast(p_pos, p_front, num2, 4));
				return;
			// Codes -311 to -314 are unguarded direct calls to RPC_gadina_create with trailing 1
			// to 4, the same shape as the phoenix, ja and buiten creation codes.
			case -311:
				RPC_gadina_create(p_pos, p_front, num2, 1);
				return;
			case -312:
				RPC_gadina_create(p_pos, p_front, num2, 2);
				return;
			case -313:
				RPC_gadina_create(p_pos, p_front, num2, 3);
				return;
			case -314:
				RPC_gadina_create(p_pos, p_front, num2, 4);
				return;
			case 324:
				if (this.characterControl.isMine)
				{
					return;
				}
				StartCoroutine(this.RPC_planetBreaker(p_pos, p_front, num2));
				return;
			// Codes 334, 335 and -334 all act on earthPulse. Only 335 is a direct call; 334 and
			// -334 are coroutines, and all three are guarded.
			case 334:
				if (this.characterControl.isMine)
				{
					return;
				}
				StartCoroutine(this.RPC_earthPulse(p_pos, p_front, num2));
				return;
			case 335:
				if (this.characterControl.isMine)
				{
					return;
				}
				RPC_earthPulse_fire(p_pos, p_front, num2);
				return;
			case -334:
				if (this.characterControl.isMine)
				{
					return;
				}
				StartCoroutine(this.RPC_earthPulse_hit(p_pos, p_front, num2));
				return;
			case 341:
				if (this.characterControl.isMine)
				{
					return;
				}
				StartCoroutine(this.RPC_cast("stoneHammer", p_pos, p_front, num2, 1));
				return;
			case 342:
				if (this.characterControl.isMine)
				{
					return;
				}
				StartCoroutine(this.RPC_cast("stoneHammer", p_pos, p_front, num2, 2));
				return;
			case 343:
				if (this.characterControl.isMine)
				{
					return;
				}
				StartCoroutine(this.RPC_cast("stoneHammer", p_pos, p_front, num2, 3));
				return;
			case 344:
				if (this.characterControl.isMine)
				{
					return;
				}
				StartCoroutine(this.RPC_cast("stoneHammer", p_pos, p_front, num2, 4));
				return;
			case 345:
				if (this.characterControl.isMine)
				{
					return;
				}
				StartCoroutine(this.RPC_stoneHammer_cast(p_pos, p_front, num2, 1));
				return;
			case 346:
				if (this.characterControl.isMine)
				{
					return;
				}
				StartCoroutine(this.RPC_stoneHammer_cast(p_pos, p_front, num2, 2));
				return;
			case 347:
				if (this.characterControl.isMine)
				{
					return;
				}
				StartCoroutine(this.RPC_stoneHammer_cast(p_pos, p_front, num2, 3));
				return;
			case 348:
				if (this.characterControl.isMine)
				{
					return;
				}
				StartCoroutine(this.RPC_stoneHammer_cast(p_pos, p_front, num2, 4));
				return;
			// StoneHammer fire codes -341 to -344 are guarded and started as coroutines with
			// trailing 1 to 4. By contrast, the fireBall fire codes are direct calls.
			case -341:
				if (this.characterControl.isMine)
				{
					return;
				}
				StartCoroutine(this.RPC_stoneHammer_fire(p_pos, p_front, num2, 1));
				return;
			case -342:
				if (this.characterControl.isMine)
				{
					return;
				}
				StartCoroutine(this.RPC_stoneHammer_fire(p_pos, p_front, num2, 2));
				return;
			case -343:
				if (this.characterControl.isMine)
				{
					return;
				}
				StartCoroutine(this.RPC_stoneHammer_fire(p_pos, p_front, num2, 3));
				return;
			case -344:
				if (this.characterControl.isMine)
				{
					return;
				}
				StartCoroutine(this.RPC_stoneHammer_fire(p_pos, p_front, num2, 4));
				return;
			case 351:
				if (this.characterControl.isMine)
				{
					return;
				}
				StartCoroutine(this.RPC_cast("buiten", p_pos, p_front, num2, 1));
				return;
			case 352:
				if (this.characterControl.isMine)
				{
					return;
				}
				StartCoroutine(this.RPC_cast("buiten", p_pos, p_front, num2, 2));
				return;
			case 353:
				if (this.characterControl.isMine)
				{
					return;
				}
				StartCoroutine(this.RPC_cast("buiten", p_pos, p_front, num2, 3));
				return;
			case 354:
				if (this.characterControl.isMine)
				{
					return;
				}
				StartCoroutine(this.RPC_cast("buiten", p_pos, p_front, num2, 4));
				return;
			case 355:
				if (this.characterControl.isMine)
				{
					return;
				}
				StartCoroutine(this.RPC_buiten_cast(p_pos, p_front, num2, 1));
				return;
			case 356:
				if (this.characterControl.isMine)
				{
					return;
				}
				StartCoroutine(this.RPC_buiten_cast(p_pos, p_front, num2, 2));
				return;
			case 357:
				if (this.characterControl.isMine)
				{
					return;
				}
				StartCoroutine(this.RPC_buiten_cast(p_pos, p_front, num2, 3));
				return;
			case 358:
				if (this.characterControl.isMine)
				{
					return;
				}
				StartCoroutine(this.RPC_buiten_cast(p_pos, p_front, num2, 4));
				return;
			// Codes -351 to -354 skip the isMine guard and call RPC_buiten_create directly with
			// trailing 1 to 4.
			case -351:
				RPC_buiten_create(p_pos, p_front, num2, 1);
				return;
			case -352:
				RPC_buiten_create(p_pos, p_front, num2, 2);
				return;
			case -353:
				RPC_buiten_create(p_pos, p_front, num2, 3);
				return;
			case -354:
				RPC_buiten_create(p_pos, p_front, num2, 4);
				return;
			// Codes 361, 364 and 368 follow the same one-coroutine, two-direct-call split as 261,
			// 264 and 268.
			case 361:
				if (this.characterControl.isMine)
				{
					return;
				}
				RPC_earthRune(p_pos, p_front, num2);
				return;
			case 364:
				if (this.characterControl.isMine)
				{
					return;
				}
				StartCoroutine(this.RPC_runicSand(p_pos, p_front, num2));
				return;
			case 368:
				if (this.characterControl.isMine)
				{
					return;
				}
				RPC_runicSand_fire(p_pos, p_front, num2);
				return;
			// Lavu codes run from 371 to 378. 371 and 372 go to RPC_cast with trailing 1 and 2,
			// and 373 and 374 go to RPC_lavu_cast. 375 and 378 are direct summon and unsummon
			// calls, while 376 and 377 start the two upheaval coroutines.
			case 371:
				if (this.characterControl.isMine)
				{
					return;
				}
				StartCoroutine(this.RPC_cast("lavu", p_pos, p_front, num2, 1));
				return;
			case 372:
				if (this.characterControl.isMine)
				{
					return;
				}
				StartCoroutine(this.RPC_cast("lavu", p_pos, p_front, num2, 2));
				return;
			case 373:
				if (this.characterControl.isMine)
				{
					return;
				}
				StartCoroutine(this.RPC_lavu_cast(p_pos, p_front, num2, 1));
				return;
			case 374:
				if (this.characterControl.isMine)
				{
					return;
				}
				StartCoroutine(this.RPC_lavu_cast(p_pos, p_front, num2, 2));
				return;
			case 375:
				if (this.characterControl.isMine)
				{
					return;
				}
				RPC_lavu_summon(p_pos, p_front, num2);
				return;
			case 376:
				if (this.characterControl.isMine)
				{
					return;
				}
				StartCoroutine(this.RPC_upheaval(p_pos, p_front, num2));
				return;
			case 377:
				if (this.characterControl.isMine)
				{
					return;
				}
				StartCoroutine(this.RPC_upheaval0(p_pos, p_front, num2));
				return;
			case 378:
				if (this.characterControl.isMine)
				{
					return;
				}
				RPC_lavu_unsummon(p_pos, p_front, num2);
				return;
			// Code 402 is the only case that passes 0 as the trailing argument, to
			// RPC_fireKeep_cast.
			case 402:
				if (this.characterControl.isMine)
				{
					return;
				}
				StartCoroutine(this.RPC_fireKeep_cast(p_pos, p_front, num2, 0));
				return;
			case 412:
				if (this.characterControl.isMine)
				{
					return;
				}
				StartCoroutine(this.RPC_instantBlaze(p_pos, p_front, num2));
				return;
			case 413:
				if (this.characterControl.isMine)
				{
					return;
				}
				StartCoroutine(this.RPC_earthGuard(p_pos, p_front, num2));
				return;
			case 421:
				if (this.characterControl.isMine)
				{
					return;
				}
				StartCoroutine(this.RPC_summonSoul(p_pos, p_front, num2));
				return;
			// Codes 432, 433, 434 and 444 each call RPC_cast with trailing 5, a value none of the
			// four-variant families use. The negative or 438/448 code that follows each one starts
			// its own cast coroutine without a trailing argument.
			case 432:
				if (this.characterControl.isMine)
				{
					return;
				}
				StartCoroutine(this.RPC_cast("fireAvatar", p_pos, p_front, num2, 5));
				return;
			case -432:
				if (this.characterControl.isMine)
				{
					return;
				}
				StartCoroutine(this.RPC_phoenixArmor_cast(p_pos, p_front, num2));
				return;
			// Codes 4321, 4421 and 4422 are three separate phoenixArmor coroutines. Their numeric
			// closeness to 432 has no effect on how the switch matches them.
			case 4321:
				if (this.characterControl.isMine)
				{
					return;
				}
				StartCoroutine(this.RPC_phoenixArmor_nAttack(p_pos, p_front, num2));
				return;
			case 4421:
				if (this.characterControl.isMine)
				{
					return;
				}
				StartCoroutine(this.RPC_phoenixArmor_blazingForm(p_pos, p_front, num2));
				return;
			case 4422:
				if (this.characterControl.isMine)
				{
					return;
				}
				StartCoroutine(this.RPC_phoenixArmor_blazingForm0(p_pos, p_front, num2));
				return;
			case 433:
				if (this.characterControl.isMine)
				{
					return;
				}
				StartCoroutine(this.RPC_cast("earthForm", p_pos, p_front, num2, 5));
				return;
			case -433:
				if (this.characterControl.isMine)
				{
					return;
				}
				StartCoroutine(this.RPC_gadinaArmor_cast(p_pos, p_front, num2));
				return;
			case 4331:
				if (this.characterControl.isMine)
				{
					return;
				}
				StartCoroutine(this.RPC_gadinaArmor_nAttack1(p_pos, p_front, num2));
				return;
			case 4332:
				if (this.characterControl.isMine)
				{
					return;
				}
				StartCoroutine(this.RPC_gadinaArmor_nAttack2(p_pos, p_front, num2));
				return;
			case 4333:
				if (this.characterControl.isMine)
				{
					return;
				}
				StartCoroutine(this.RPC_gadinaArmor_nAttack3(p_pos, p_front, num2));
				return;
			// Code -4331 is the only gadinaArmor action called directly. The other six gadinaArmor
			// codes are coroutines.
			case -4331:
				if (this.characterControl.isMine)
				{
					return;
				}
				RPC_gadinaArmor_hit(p_pos, p_front, num2);
				return;
			case 4431:
				if (this.characterControl.isMine)
				{
					return;
				}
				StartCoroutine(this.RPC_gadinaArmor_sentinalGuard(p_pos, p_front, num2));
				return;
			case 4432:
				if (this.characterControl.isMine)
				{
					return;
				}
				StartCoroutine(this.RPC_gadinaArmor_sentinalGuard0(p_pos, p_front, num2));
				return;
			case 434:
				if (this.characterControl.isMine)
				{
					return;
				}
				StartCoroutine(this.RPC_cast("volcanicEruption", p_pos, p_front, num2, 5));
				return;
			case 438:
				if (this.characterControl.isMine)
				{
					return;
				}
				StartCoroutine(this.RPC_volcanicEruption_cast(p_pos, p_front, num2));
				return;
			case 444:
				if (this.characterControl.isMine)
				{
					return;
				}
				StartCoroutine(this.RPC_cast("summonGaos", p_pos, p_front, num2, 5));
				return;
			case 448:
				if (this.characterControl.isMine)
				{
					return;
				}
				StartCoroutine(this.RPC_summonGaos_cast(p_pos, p_front, num2));
				return;
			// Code 449 has no isMine guard. RPC_summonGaos_create therefore runs directly on every
			// instance, including one that is owned locally.
			case 449:
				RPC_summonGaos_create(p_pos, p_front, num2);
				return;
			// Emotion codes 501 to 504, 511 to 514 and 521 to 524 each pass a fixed name string to
			// the shared RPC_emotion coroutine. Codes in the gaps, such as 505 to 510 or 515 to
			// 520, have no case and reach the default branch.
			case 501:
				if (this.characterControl.isMine)
				{
					return;
				}
				StartCoroutine(this.RPC_emotion("emo_wave", p_pos, p_front, num2));
				return;
			case 502:
				if (this.characterControl.isMine)
				{
					return;
				}
				StartCoroutine(this.RPC_emotion("emo_bow", p_pos, p_front, num2));
				return;
			case 503:
				if (this.characterControl.isMine)
				{
					return;
				}
				StartCoroutine(this.RPC_emotion("emo_sit", p_pos, p_front, num2));
				return;
			case 504:
				if (this.characterControl.isMine)
				{
					return;
				}
				StartCoroutine(this.RPC_emotion("emo_sleep", p_pos, p_front, num2));
				return;
			case 511:
				if (this.characterControl.isMine)
				{
					return;
				}
				StartCoroutine(this.RPC_emotion("emo_laugh", p_pos, p_front, num2));
				return;
			case 512:
				if (this.characterControl.isMine)
				{
					return;
				}
				StartCoroutine(this.RPC_emotion("emo_cry", p_pos, p_front, num2));
				return;
			case 513:
				if (this.characterControl.isMine)
				{
					return;
				}
				StartCoroutine(this.RPC_emotion("emo_cheer", p_pos, p_front, num2));
				return;
			case 514:
				if (this.characterControl.isMine)
				{
					return;
				}
				StartCoroutine(this.RPC_emotion("emo_beg", p_pos, p_front, num2));
				return;
			case 521:
				if (this.characterControl.isMine)
				{
					return;
				}
				StartCoroutine(this.RPC_emotion("emo_chat", p_pos, p_front, num2));
				return;
			case 522:
				if (this.characterControl.isMine)
				{
					return;
				}
				StartCoroutine(this.RPC_emotion("emo_pose", p_pos, p_front, num2));
				return;
			case 523:
				if (this.characterControl.isMine)
				{
					return;
				}
				StartCoroutine(this.RPC_emotion("emo_battle", p_pos, p_front, num2));
				return;
			case 524:
				if (this.characterControl.isMine)
				{
					return;
				}
				StartCoroutine(this.RPC_emotion("emo_dance", p_pos, p_front, num2));
				return;
			// Code 500 is matched even though it is listed after 524. It is a guarded direct call
			// to RPC_emotion0 that takes no name string.
			case 500:
				if (this.characterControl.isMine)
				{
					return;
				}
				RPC_emotion0(p_pos, p_front, num2);
				return;
			// Any code without a case, including ones near handled ranges such as 209 or 275, only
			// logs the code as an error. No handler runs, nothing is thrown, and the values
			// already read from evData are discarded.
			default:
				Debug.LogError("Unknown Action Code:" + num);
				return;
		}
	}
}
