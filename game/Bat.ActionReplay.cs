/*
 * Replays action events on a character. onActionEvent unpacks one event Hashtable into an integer
 * action code, a scaled position p, a scaled vector v and a timing value. It then switches on the
 * code and calls one RPC_ handler for that action. Almost every case drops the event when
 * mChar.isMine is true, so those handlers run only on copies the local client does not own; the
 * shadowIllusion and mimic create codes and the default branch have no such check. Handlers that
 * return coroutines are started on this component with StartCoroutine; the others finish inside
 * the call.
 */
using UnityEngine;
using System.Collections;


public partial class Bat : MonoBehaviour
{
    /// <summary>
    /// Handles one action event. It reads all fields before the switch, so a missing or malformed
    /// field defaults or throws even for codes whose handler never uses it. The chosen handler gets
    /// p, v and timing unchanged, and some cases add a fixed variant number or skill name string.
    /// </summary>
    public virtual void  onActionEvent (Hashtable evData)
	{
        // ActionEvent sends the action code as a short under key 120; Convert accepts any numeric
        // type. A missing key gives 0, which matches no case.
        int action = System.Convert.ToInt32(evData[(byte)120]);
        // Each received number is multiplied by 0.02, so 150 becomes 3.0 and 50 becomes 1.0.
        // Convert.ToSingle turns a null entry into 0, so an absent component reads as zero instead
        // of throwing.
        Vector3 p = 0.02f * new Vector3(System.Convert.ToSingle(evData[122]), System.Convert.ToSingle(evData[123]), System.Convert.ToSingle(evData[124]));
        // The second vector is unpacked the same way with a finer step of 0.005, so 200 becomes
        // 1.0. Its components come from keys 126 to 128, which skips 125.
        Vector3 v = 0.005f * new Vector3(System.Convert.ToSingle(evData[126]), System.Convert.ToSingle(evData[127]), System.Convert.ToSingle(evData[128]));
        // Unlike the Convert calls above, this is a direct unbox cast, so the entry must hold a
        // boxed int. A short or byte throws InvalidCastException, a missing key throws
        // NullReferenceException, and in both cases no action runs.
        int timing = (int)evData[129];


        // Codes group by tens and hundreds. Positive codes mostly start an action or its cast
        // step, and negative codes mostly play its fire, hit or create step. The last digit often
        // picks a variant passed on as an int. C# rejects duplicate case labels, so a new code
        // must not reuse an existing one.
        switch (action)
        {
            case 1:
                // The ownership check sits inside each case rather than before the switch, so
                // cases that omit it still run for the owner. return and break act alike here
                // because nothing follows the switch.
                if (mChar.isMine) return;
                // Codes 1 to 3 start the nAttack1, nAttack2 and nAttack3 coroutines. Each runs
                // over frames on this component and stops if its GameObject is deactivated or
                // destroyed.
                StartCoroutine(RPC_nAttack1(p,v,timing));
                break;
            case 2:
                if (mChar.isMine) return;
                StartCoroutine(RPC_nAttack2(p, v, timing));
                break;
            case 3:
                if (mChar.isMine) return;
                StartCoroutine(RPC_nAttack3(p, v, timing));
                break;

            case -1:
                if (mChar.isMine) return;
                // -1 and -2 call the fire steps and -3 calls the hit step directly, so each
                // completes within this call with no frames in between.
                RPC_nAttack_fire1(p, v, timing);
                break;
            case -2:
                if (mChar.isMine) return;
                RPC_nAttack_fire2(p, v, timing);
                break;
            case -3:
                if (mChar.isMine) return;
                RPC_nAttack_hit(p, v, timing);
                break;





            case 11:
                if (mChar.isMine) return;
                // 11 starts RPC_cAttack1 and 12 starts RPC_cAttack0, so the higher code maps to
                // the routine suffixed 0.
                StartCoroutine(RPC_cAttack1(p, v, timing));
                break;
            case 12:
                if (mChar.isMine) return;
                StartCoroutine(RPC_cAttack0(p, v, timing));
                break;

            case -11:
                if (mChar.isMine) return;
                // -11 is the synchronous hit step that goes with the cAttack codes.
                RPC_cAttack_hit(p, v, timing);
                break;

            //CAST 70s

            case 72:
                if (mChar.isMine) return;
                // 72 is the only code handled in the 70s; it calls RPC_cast0 directly.
                RPC_cast0(p, v, timing);
                break;
            

            //ITEMUSE 80s
            case 80:
                if (mChar.isMine) return;
                // Codes 80, 81 and 82 start separate coroutines for item, mount and coin use.
                // Codes 83 to 85 have no case and fall to the default log.
                StartCoroutine(RPC_useItem(p, v, timing));
                break;
            case 81:
                if (mChar.isMine) return;
                StartCoroutine(RPC_useMount(p, v, timing));
                break;
            case 82:
                if (mChar.isMine) return;
                StartCoroutine(RPC_useCoin(p, v, timing));
                break;
            case 86:
                // 86 and 87 start coroutines, while 88 calls RPC_activateIcon2 directly, so 88
                // finishes before this method returns.
                if (mChar.isMine) return;
                StartCoroutine(RPC_petEffect(p, v, timing));
                break;

            case 87:
                if (mChar.isMine) return;
                StartCoroutine(RPC_activateIcon1(p, v, timing));
                break;

            case 88:
                if (mChar.isMine) return;
                RPC_activateIcon2(p, v, timing);
                break;
           



            //areaEffect 130s
            case 131:
                if (mChar.isMine) return;
                // 131 and 132 share RPC_massCast and differ only in the trailing variant, 1 or 2;
                // the call is synchronous.
                RPC_massCast(p, v, timing,1);
                break;
            case 132:
                if (mChar.isMine) return;
                RPC_massCast(p, v, timing, 2);
                break;



            //WEAPON SKILLS 170s
            case 171:
                if (mChar.isMine) return;
                // Weapon skills 171 to 182 each have their own handler. 171, 175, 177 and 180 are
                // coroutines and the rest run synchronously; -171 is the synchronous hit for 171.
                StartCoroutine(RPC_obsidianFang(p, v, timing));
                break;
            case -171:
                if (mChar.isMine) return;
                RPC_obsidianFang_hit(p, v, timing);
                break;
            case 172:
                if (mChar.isMine) return;
                RPC_stunningGround(p, v, timing);
                break;
            case 173:
                if (mChar.isMine) return;
                RPC_psalmOfEnergy(p, v, timing);
                break;
            case 174:
                if (mChar.isMine) return;
                RPC_seaAegis(p, v, timing);
                break;
            case 175:
                if (mChar.isMine) return;
                StartCoroutine(RPC_assassinate(p, v, timing));
                break;
            case 176:
                if (mChar.isMine) return;
                RPC_zephyrLore(p, v, timing);
                break;
            case 177:
                if (mChar.isMine) return;
                StartCoroutine(RPC_mineWalker(p, v, timing));
                break;
            case 178:
                if (mChar.isMine) return;
                RPC_replenishment(p, v, timing);
                break;
            case 179:
                if (mChar.isMine) return;
                RPC_elementalBound(p, v, timing);
                break;
            case 180:
                if (mChar.isMine) return;
                StartCoroutine(RPC_divineChannel(p, v, timing));
                break;
            case 181:
                if (mChar.isMine) return;
                RPC_astralShift(p, v, timing);
                break;
            case 182:
                if (mChar.isMine) return;
                RPC_bloodCarnage(p, v, timing);
                break;



            //phantomBane 200s
            case 201:
                if (mChar.isMine) return;
                // 201 to 204 pass the name "phantomBane" and variant code − 200 to the shared
                // RPC_cast1 coroutine, so 203 gives variant 3.
                StartCoroutine(RPC_cast1("phantomBane",p, v, timing, 1));
                break;
            case 202:
                if (mChar.isMine) return;
                StartCoroutine(RPC_cast1("phantomBane", p, v, timing, 2));
                break;
            case 203:
                if (mChar.isMine) return;
                StartCoroutine(RPC_cast1("phantomBane", p, v, timing, 3));
                break;
            case 204:
                if (mChar.isMine) return;
                StartCoroutine(RPC_cast1("phantomBane", p, v, timing, 4));
                break;

            //phantomBane (cast) 200s
            case 205:
                // 205 to 208 start RPC_phantomBane_cast with variant code − 204; for example, 207
                // − 204 = 3.
                if (mChar.isMine) return;
                StartCoroutine(RPC_phantomBane_cast(p, v, timing,1));
                break;
            case 206:
                if (mChar.isMine) return;
                StartCoroutine(RPC_phantomBane_cast(p, v, timing,2));
                break;
            case 207:
                if (mChar.isMine) return;
                StartCoroutine(RPC_phantomBane_cast(p, v, timing,3));
                break;
            case 208:
                if (mChar.isMine) return;
                StartCoroutine(RPC_phantomBane_cast(p, v, timing,4));
                break;

            case 211:
                if (mChar.isMine) return;
                // 211 to 214 call RPC_shadowGaze synchronously with variant code − 210.
                RPC_shadowGaze(p, v, timing, 1);
                break;
            case 212:
                if (mChar.isMine) return;
                RPC_shadowGaze(p, v, timing, 2);
                break;
            case 213:
                if (mChar.isMine) return;
                RPC_shadowGaze(p, v, timing, 3);
                break;
            case 214:
                if (mChar.isMine) return;
                RPC_shadowGaze(p, v, timing, 4);
                break;
          

            case 221:
                if (mChar.isMine) return;
                // The 220s interleave two names. 221 and 223 pass "dissolute" and 222 and 224 pass
                // "corruption", with variant 1 for 221–222 and 2 for 223–224. Codes 225 to 228
                // repeat that split for the _cast coroutines.
                StartCoroutine(RPC_cast1("dissolute",p, v, timing, 1));
                break;
            case 222:
                if (mChar.isMine) return;
                StartCoroutine(RPC_cast1("corruption",p, v, timing, 1));
                break;
            case 223:
                if (mChar.isMine) return;
                StartCoroutine(RPC_cast1("dissolute",p, v, timing, 2));
                break;
            case 224:
                if (mChar.isMine) return;
                StartCoroutine(RPC_cast1("corruption",p, v, timing, 2));
                break;
            case 225:
                if (mChar.isMine) return;
                StartCoroutine(RPC_dissolute_cast(p, v, timing, 1));
                break;
            case 226:
                if (mChar.isMine) return;
                StartCoroutine(RPC_corruption_cast(p, v, timing, 1));
                break;
            case 227:
                if (mChar.isMine) return;
                StartCoroutine(RPC_dissolute_cast(p, v, timing, 2));
                break;
            case 228:
                if (mChar.isMine) return;
                StartCoroutine(RPC_corruption_cast(p, v, timing, 2));
                break;


            case 231:
                if (mChar.isMine) return;
                // 231 to 234 are curse variants code − 230 through RPC_cast1, and 235 to 238 are
                // the RPC_curse_cast variants code − 234.
                StartCoroutine(RPC_cast1("curse",p, v, timing, 1));
                break;
            case 232:
                if (mChar.isMine) return;
                StartCoroutine(RPC_cast1("curse",p, v, timing, 2));
                break;
            case 233:
                if (mChar.isMine) return;
                StartCoroutine(RPC_cast1("curse",p, v, timing, 3));
                break;
            case 234:
                if (mChar.isMine) return;
                StartCoroutine(RPC_cast1("curse",p, v, timing, 4));
                break;
            case 235:
                if (mChar.isMine) return;
                StartCoroutine(RPC_curse_cast(p, v, timing,1));
                break;
            case 236:
                if (mChar.isMine) return;
                StartCoroutine(RPC_curse_cast(p, v, timing,2));
                break;
            case 237:
                if (mChar.isMine) return;
                StartCoroutine(RPC_curse_cast(p, v, timing,3));
                break;
            case 238:
                if (mChar.isMine) return;
                StartCoroutine(RPC_curse_cast(p, v, timing,4));
                break;




            //echoes 240s
            case 241:
                if (mChar.isMine) return;
                // 241 and 242 start RPC_echoes with variants 1 and 2, while 243 and 244 in the
                // same decade pass "nightmare" to RPC_cast1.
                StartCoroutine(RPC_echoes(p, v, timing,1));
                break;
            case 242:
                if (mChar.isMine) return;
                StartCoroutine(RPC_echoes(p, v, timing, 2));
                break;
          
            //nightmare 240s
            case 243:
                if (mChar.isMine) return;
                StartCoroutine(RPC_cast1("nightmare",p, v, timing, 1));
                break;
            case 244:
                if (mChar.isMine) return;
                StartCoroutine(RPC_cast1("nightmare",p, v, timing, 2));
                break;
            case 247:
                if (mChar.isMine) return;
                // The nightmare _cast variants sit at 247 and 248, and 245 and 246 have no case.
                // 249 calls RPC_nightmare0 synchronously.
                StartCoroutine(RPC_nightmare_cast(p, v, timing,1));
                break;
            case 248:
                if (mChar.isMine) return;
                StartCoroutine(RPC_nightmare_cast(p, v, timing,2));
                break;
            case 249:
                if (mChar.isMine) return;
                RPC_nightmare0(p, v, timing);
                break;



            //echoes 240s
            case -240:
                if (mChar.isMine) return;
                // -240 to -242 fire echoes with variant |code| − 240, which gives 0, 1 and 2. -243
                // is the echoes hit, and all four are synchronous.
                RPC_echoes_fire(p, v, timing, 0);
                break;
            case -241:
                if (mChar.isMine) return;
                RPC_echoes_fire(p, v, timing, 1);
                break;
            case -242:
                if (mChar.isMine) return;
                RPC_echoes_fire(p, v, timing, 2);
                break;
            case -243:
                if (mChar.isMine) return;
                RPC_echoes_hit(p, v, timing);
                break;




            




            //doom 260s
            case 261:
                if (mChar.isMine) return;
                // 261 and 262 give doom variants 1 and 2 through RPC_cast1. 265 and 266 pass the
                // same variants to RPC_doom_cast, and 263 and 264 fall to default.
                StartCoroutine(RPC_cast1("doom",p, v, timing, 1));
                break;
            case 262:
                if (mChar.isMine) return;
                StartCoroutine(RPC_cast1("doom",p, v, timing, 2));
                break;
            case 265:
                if (mChar.isMine) return;
                StartCoroutine(RPC_doom_cast(p, v, timing, 1));
                break;
            case 266:
                if (mChar.isMine) return;
                StartCoroutine(RPC_doom_cast(p, v, timing, 2));
                break;




            //guardianOfTheNight 270s
            case 271:
                if (mChar.isMine) return;
                // 271/272 and 275/276 start guardianOfTheNight and its _cast with variants 1 and
                // 2. Codes 277 to 279 and -277 then run the guardian's attack, cast, unsummon and
                // hit synchronously.
                StartCoroutine(RPC_guardianOfTheNight( p, v, timing,1));
                break;
            case 272:
                if (mChar.isMine) return;
                StartCoroutine(RPC_guardianOfTheNight(p, v, timing, 2));
                break;
            case 275:
                if (mChar.isMine) return;
                StartCoroutine(RPC_guardianOfTheNight_cast(p, v, timing, 1));
                break;
            case 276:
                if (mChar.isMine) return;
                StartCoroutine(RPC_guardianOfTheNight_cast(p, v, timing, 2));
                break;
            case 277:
                if (mChar.isMine) return;
                RPC_guardian_attack(p, v, timing);
                break;
            case 278:
                if (mChar.isMine) return;
                RPC_guardian_cast(p, v, timing);
                break;
            case 279:
                if (mChar.isMine) return;
                RPC_guardian_unsummon(p, v, timing);
                break;

            case -277:
                if (mChar.isMine) return;
                RPC_guardian_hit(p, v, timing);
                break;
            



            //mirageOrb 300s
            case 301:
                if (mChar.isMine) return;
                // 301 to 304 pass "mirageOrb" with variant code − 300, and 305 to 308 start
                // RPC_mirageOrb_cast with variant code − 304.
                StartCoroutine(RPC_cast1("mirageOrb",p, v, timing, 1));
                break;
            case 302:
                if (mChar.isMine) return;
                StartCoroutine(RPC_cast1("mirageOrb",p, v, timing,2));
                break;
            case 303:
                if (mChar.isMine) return;
                StartCoroutine(RPC_cast1("mirageOrb",p, v, timing, 3));
                break;
            case 304:
                if (mChar.isMine) return;
                StartCoroutine(RPC_cast1("mirageOrb",p, v, timing, 4));
                break;
            case 305:
                if (mChar.isMine) return;
                StartCoroutine(RPC_mirageOrb_cast(p, v, timing, 1));
                break;
            case 306:
                if (mChar.isMine) return;
                StartCoroutine(RPC_mirageOrb_cast(p, v, timing, 2));
                break;
            case 307:
                if (mChar.isMine) return;
                StartCoroutine(RPC_mirageOrb_cast(p, v, timing, 3));
                break;
            case 308:
                if (mChar.isMine) return;
                StartCoroutine(RPC_mirageOrb_cast(p, v, timing, 4));
                break;


            case -301:
                if (mChar.isMine) return;
                // -301 to -304 fire orb variants 1 to 4, and -305 destroys the orb; all run
                // synchronously.
                RPC_mirageOrb_fire(p, v, timing, 1);
                break;
            case -302:
                if (mChar.isMine) return;
                RPC_mirageOrb_fire(p, v, timing, 2);
                break;
            case -303:
                if (mChar.isMine) return;
                RPC_mirageOrb_fire(p, v, timing, 3);
                break;
            case -304:
                if (mChar.isMine) return;
                RPC_mirageOrb_fire(p, v, timing, 4);
                break;
            case -305:
                if (mChar.isMine) return;
                RPC_mirageOrb_destroy(p, v, timing);
                break;

            




            //shadowIllusion 310s
            case 311:
                if (mChar.isMine) return;
                // Illusion codes follow the four-variant layout: 311 to 314 go through RPC_cast1
                // with "illusion", and 315 to 318 go through RPC_shadowIllusion_cast.
                StartCoroutine(RPC_cast1("illusion",p, v, timing, 1));
                break;
            case 312:
                if (mChar.isMine) return;
                StartCoroutine(RPC_cast1("illusion",p, v, timing, 2));
                break;
            case 313:
                if (mChar.isMine) return;
                StartCoroutine(RPC_cast1("illusion",p, v, timing, 3));
                break;
            case 314:
                if (mChar.isMine) return;
                StartCoroutine(RPC_cast1("illusion",p, v, timing, 4));
                break;
            case 315:
                if (mChar.isMine) return;
                StartCoroutine(RPC_shadowIllusion_cast(p, v, timing,1));
                break;
            case 316:
                if (mChar.isMine) return;
                StartCoroutine(RPC_shadowIllusion_cast(p, v, timing, 2));
                break;
            case 317:
                if (mChar.isMine) return;
                StartCoroutine(RPC_shadowIllusion_cast(p, v, timing, 3));
                break;
            case 318:
                if (mChar.isMine) return;
                StartCoroutine(RPC_shadowIllusion_cast(p, v, timing, 4));
                break;

            // -311 to -316 have no isMine check, so the create step also runs on the locally owned
            // character. They pass variants 1 to 6, which is two more than the cast codes above.
            case -311:
                RPC_shadowIllusion_create(p, v, timing,1);
                break;
            case -312:
                RPC_shadowIllusion_create(p, v, timing,2);
                break;
            case -313:
                RPC_shadowIllusion_create(p, v, timing, 3);
                break;
            case -314:
                RPC_shadowIllusion_create(p, v, timing, 4);
                break;
            case -315:
                RPC_shadowIllusion_create(p, v, timing, 5);
                break;
            case -316:
                RPC_shadowIllusion_create(p, v, timing, 6);
                break;


            //blind 320s
            case 321:
                if (mChar.isMine) return;
                // 321 and 322 pass "blind" and 323 and 324 pass "confusion", each with variants 1
                // and 2. Codes 325 to 328 repeat that split for the _cast coroutines.
                StartCoroutine(RPC_cast1("blind",p, v, timing, 1));
                break;
            case 322:
                if (mChar.isMine) return;
                StartCoroutine(RPC_cast1("blind",p, v, timing, 2));
                break;
            case 323:
                if (mChar.isMine) return;
                StartCoroutine(RPC_cast1("confusion",p, v, timing, 1));
                break;
            case 324:
                if (mChar.isMine) return;
                StartCoroutine(RPC_cast1("confusion",p, v, timing,2));
                break;
            case 325:
                if (mChar.isMine) return;
                StartCoroutine(RPC_blind_cast(p, v, timing,1));
                break;
            case 326:
                if (mChar.isMine) return;
                StartCoroutine(RPC_blind_cast(p, v, timing, 2));
                break;
            case 327:
                if (mChar.isMine) return;
                StartCoroutine(RPC_confusion_cast(p, v, timing,1));
                break;
            case 328:
                if (mChar.isMine) return;
                StartCoroutine(RPC_confusion_cast(p, v, timing, 2));
                break;


            
            //hateTransfer 330s
            case 331:
                if (mChar.isMine) return;
                // Only 331 and 332 pass "hateTransfer". 333 calls RPC_switch directly, and 334
                // starts RPC_cast1 with "swap" and variant 2.
                StartCoroutine(RPC_cast1("hateTransfer",p, v, timing,1));
                break;
            case 332:
                if (mChar.isMine) return;
                StartCoroutine(RPC_cast1("hateTransfer",p, v, timing, 2));
                break;
            case 333:
                if (mChar.isMine) return;
                RPC_switch(p, v, timing);
                break;
            case 334:
                if (mChar.isMine) return;
                StartCoroutine(RPC_cast1("swap",p, v, timing, 2));
                break;
            case 335:
                if (mChar.isMine) return;
                StartCoroutine(RPC_hateTransfer_cast(p, v, timing,1));
                break;
            case 336:
                if (mChar.isMine) return;
                StartCoroutine(RPC_hateTransfer_cast(p, v, timing,2));
                break;
           
            case 338:
                if (mChar.isMine) return;
                // 338 starts RPC_swap_cast with no variant, and -334 plays the swap hit
                // synchronously; 337 has no case.
                StartCoroutine(RPC_swap_cast(p, v, timing));
                break;
            case -334:
                if (mChar.isMine) return;
                RPC_swap_hit(p, v, timing);
                break;


            
            case 341:
                if (mChar.isMine) return;
                // 341 and 342 pass "dreamDazzle" and 343 and 344 pass "phantasmBlast", each with
                // variants 1 and 2. Codes 345 to 348 start the matching _cast coroutines.
                StartCoroutine(RPC_cast1("dreamDazzle",p, v, timing, 1));
                break;
            case 342:
                if (mChar.isMine) return;
                StartCoroutine(RPC_cast1("dreamDazzle",p, v, timing, 2));
                break;
            case 343:
                if (mChar.isMine) return;
                StartCoroutine(RPC_cast1("phantasmBlast",p, v, timing, 1));
                break;
            case 344:
                if (mChar.isMine) return;
                StartCoroutine(RPC_cast1("phantasmBlast",p, v, timing, 2));
                break;
            case 345:
                if (mChar.isMine) return;
                StartCoroutine(RPC_dreamDazzle_cast(p, v, timing,1));
                break;
            case 346:
                if (mChar.isMine) return;
                StartCoroutine(RPC_dreamDazzle_cast(p, v, timing,2));
                break;
            case 347:
                if (mChar.isMine) return;
                StartCoroutine(RPC_phantasmBlast_cast(p, v, timing,1));
                break;
            case 348:
                if (mChar.isMine) return;
                StartCoroutine(RPC_phantasmBlast_cast(p, v, timing,2));
                break;
            case -345:
                if (mChar.isMine) return;
                // -345 to -348 mirror 345 to 348 for the hit steps. Unlike most negative codes
                // here, these hits start coroutines.
                StartCoroutine(RPC_dreamDazzle_hit(p, v, timing,1));
                break;
            case -346:
                if (mChar.isMine) return;
                StartCoroutine(RPC_dreamDazzle_hit(p, v, timing,2));
                break;
            case -347:
                if (mChar.isMine) return;
                StartCoroutine(RPC_phantasmBlast_hit(p, v, timing,1));
                break;
            case -348:
                if (mChar.isMine) return;
                StartCoroutine(RPC_phantasmBlast_hit(p, v, timing,2));
                break;

            

            
            //charm 350s
            case 351:
                if (mChar.isMine) return;
                // 351 and 352 pass "charm" and 353 and 354 pass "mindControl" to RPC_cast1. Codes
                // 355 to 358 start the matching _cast coroutines, and 359 runs RPC_mindControl0
                // synchronously.
                StartCoroutine(RPC_cast1("charm",p, v, timing, 1));
                break;
            case 352:
                if (mChar.isMine) return;
                StartCoroutine(RPC_cast1("charm",p, v, timing, 2));
                break;
            case 353:
                if (mChar.isMine) return;
                StartCoroutine(RPC_cast1("mindControl",p, v, timing, 1));
                break;
            case 354:
                if (mChar.isMine) return;
                StartCoroutine(RPC_cast1("mindControl",p, v, timing,2));
                break;
            case 355:
                if (mChar.isMine) return;
                StartCoroutine(RPC_charm_cast(p, v, timing,1));
                break;
            case 356:
                if (mChar.isMine) return;
                StartCoroutine(RPC_charm_cast(p, v, timing,2));
                break;
            case 357:
                if (mChar.isMine) return;
                StartCoroutine(RPC_mindControl_cast(p, v, timing, 1));
                break;
            case 358:
                if (mChar.isMine) return;
                StartCoroutine(RPC_mindControl_cast(p,v,timing, 2));
                break;
            case 359:
                if (mChar.isMine) return;
                RPC_mindControl0(p,v,timing);
                break;
            case -351:
                if (mChar.isMine) return;
                // -351 is the charm hit. -361 plays RPC_dreamBurst_hit and is the only code
                // handled in the 360s.
                RPC_charm_hit(p, v, timing);
                break;
            case -361:
                if (mChar.isMine) return;
                RPC_dreamBurst_hit(p, v, timing);
                break;    



            //mimic 370s
            case 371:
                if (mChar.isMine) return;
                // 371/372 and 375/376 are the mimic RPC_cast1 and RPC_mimic_cast variants 1 and 2.
                StartCoroutine(RPC_cast1("mimic",p, v, timing, 1));
                break;
            case 372:
                if (mChar.isMine) return;
                StartCoroutine(RPC_cast1("mimic",p, v, timing, 2));
                break;
            case 375:
                if (mChar.isMine) return;
                StartCoroutine(RPC_mimic_cast(p, v, timing,1));
                break;
            case 376:
                if (mChar.isMine) return;
                StartCoroutine(RPC_mimic_cast(p, v, timing,2));
                break;
            case -371:
                // Because there is no isMine check, the owner also starts RPC_mimic_create. It is
                // the only case that passes more of mChar than the ownership test, adding
                // mChar.ActorNr as the fourth argument.
                StartCoroutine(RPC_mimic_create(p,v,timing,mChar.ActorNr));
                break;
            



            case 413:
                if (mChar.isMine) return;
                // The 400s use single codes with four-digit follow-ups. 432, 442 and 443 start an
                // action, and 4321, 4421 and 4431 append a 1 for its next step, with -4431 for a
                // hit. Case order has no effect, so 442 appearing before 433 changes nothing.
                RPC_shadowSacrifice(p, v, timing);
                break;

            case 422:
                if (mChar.isMine) return;
                // shame, darkStalker, paranoia and shatteringDream pass fixed variants to
                // RPC_cast1: 1 for shame and 5 for the other three.
                StartCoroutine(RPC_cast1("shame",p,v, timing,1));
                break;
            case 426:
                if (mChar.isMine) return;
                StartCoroutine(RPC_shame_cast(p, v, timing));
                break;
            case 432:
                if (mChar.isMine) return;
                StartCoroutine(RPC_cast1("darkStalker",p,v,timing,5));
                break;
            case 4321:
                if (mChar.isMine) return;
                StartCoroutine(RPC_darkStalker_cast(p, v, timing));
                break;
            case 442:
                if (mChar.isMine) return;
                // 442 starts RPC_soulEater directly instead of going through RPC_cast1, and 4421
                // calls its hit synchronously.
                StartCoroutine(RPC_soulEater(p, v, timing));
                break;
            case 4421:
                if (mChar.isMine) return;
                RPC_soulEater_hit(p, v, timing);
                break;

            case 433:
                if (mChar.isMine) return;
                StartCoroutine(RPC_cast1("paranoia", p, v, timing,5));
                break;
            case 437:
                if (mChar.isMine) return;
                StartCoroutine(RPC_paranoia_cast(p, v, timing));
                break;
            case -437:
                if (mChar.isMine) return;
                RPC_paranoia_hit(p,v,timing);
                break;

            case 443:
                if (mChar.isMine) return;
                StartCoroutine(RPC_cast1("shatteringDream", p, v, timing,5));
                break;
            case 4431:
                if (mChar.isMine) return;
                StartCoroutine(RPC_shatteringDream_cast(p,v,timing));
                break;
            case -4431:
                if (mChar.isMine) return;
                StartCoroutine(RPC_shatteringDream_hit(p,v,timing));
                break;
            case 434:
                if (mChar.isMine) return;
                // 434, 438 and -438, and 444 and 4441, follow a start, _cast and hit layout with
                // their own coroutines and no RPC_cast1 step.
                StartCoroutine(RPC_nefariousWhip( p, v, timing));
                break;
            case 438:
                if (mChar.isMine) return;
                StartCoroutine(RPC_nefariousWhip_cast(p, v, timing));
                break;
            case -438:
                if (mChar.isMine) return;
                StartCoroutine(RPC_nefariousWhip_hit(p, v, timing));
                break;
            case 444:
                if (mChar.isMine) return;
                StartCoroutine(RPC_blackServant(p, v, timing));
                break;
            case 4441:
                if (mChar.isMine) return;
                StartCoroutine(RPC_blackServant_cast(p,v,timing));
                break;


            //EMOTION
            case 501:
                if (mChar.isMine) return;
                // Emotion codes 501–504, 511–514 and 521–524 each pass one fixed string to the
                // RPC_emotion coroutine; the gaps 505–510 and 515–520 fall to default.
                StartCoroutine(RPC_emotion("emo_wave",p,v,timing));
                break;
            case 502:
                if (mChar.isMine) return;
                StartCoroutine(RPC_emotion("emo_bow",p, v, timing));
                break;
            case 503:
                if (mChar.isMine) return;
                StartCoroutine(RPC_emotion("emo_sit",p, v, timing));
                break;
            case 504:
                if (mChar.isMine) return;
                StartCoroutine(RPC_emotion("emo_sleep",p, v, timing));
                break;
            case 511:
                if (mChar.isMine) return;
                StartCoroutine(RPC_emotion("emo_laugh",p, v, timing));
                break;
            case 512:
                if (mChar.isMine) return;
                StartCoroutine(RPC_emotion("emo_cry",p, v, timing));
                break;
            case 513:
                if (mChar.isMine) return;
                StartCoroutine(RPC_emotion("emo_cheer",p, v, timing));
                break;
            case 514:
                if (mChar.isMine) return;
                StartCoroutine(RPC_emotion("emo_beg",p, v, timing));
                break;
            case 521:
                if (mChar.isMine) return;
                StartCoroutine(RPC_emotion("emo_chat",p, v, timing));
                break;
            case 522:
                if (mChar.isMine) return;
                StartCoroutine(RPC_emotion("emo_pose",p, v, timing));
                break;
            case 523:
                if (mChar.isMine) return;
                StartCoroutine(RPC_emotion("emo_battle",p, v, timing));
                break;
            case 524:
                if (mChar.isMine) return;
                StartCoroutine(RPC_emotion("emo_dance",p, v, timing)); 
                break;
            case 500:
                if (mChar.isMine) return;
                // 500 calls RPC_emotion0 synchronously. It is listed after the other emotions,
                // which does not affect matching.
                RPC_emotion0(p, v, timing);
                break;
            default:
                // This branch has no isMine check, so an unknown code is logged on every client,
                // including the owner. The event is dropped rather than thrown, so later events
                // still arrive.
                Debug.LogError("Unknown Action Code:" + action);
                break;




        }
	}
}
