public partial class Cat : UnityEngine.MonoBehaviour
{
    /// <summary>
    /// Replays one action received as a Hashtable. It decodes an action code, a scaled position, a
    /// scaled rotation and the pSN value, then tests the code against a chain of equality checks.
    /// The first match calls its RPC_ handler, either directly or by starting the returned routine
    /// as a coroutine, and then returns. Every known branch first returns without effect when
    /// mChar.isMine is true. A code with no branch falls through to an error log at the end.
    /// </summary>
    public virtual void onActionEvent(System.Collections.Hashtable evData)
    {
        // ActionEvent sends the action code as a short under key 120; Convert accepts any numeric
        // type, and a missing key gives 0.
        int action = System.Convert.ToInt32(evData[(byte)120]);
        // Position arrives as three values under keys 122, 123 and 124 and is multiplied by 0.02,
        // so a stored (500, 0, -250) becomes (10, 0, -5). Convert.ToSingle turns a null entry into
        // 0, so a missing axis reads as 0 instead of throwing.
        UnityEngine.Vector3 pos = 0.02f * new UnityEngine.Vector3(System.Convert.ToSingle(evData[122]), System.Convert.ToSingle(evData[123]), System.Convert.ToSingle(evData[124]));
        // Rotation uses keys 126 to 128 with a finer step of 0.005, so a stored 18000 becomes 90
        // and one stored unit is 0.005. As with position, a missing axis reads as 0.
        UnityEngine.Vector3 rot = 0.005f * new UnityEngine.Vector3(System.Convert.ToSingle(evData[126]), System.Convert.ToSingle(evData[127]), System.Convert.ToSingle(evData[128]));
        // Unlike the Convert reads above, this is an unboxing cast, so key 129 must hold a boxed
        // int. A missing entry throws NullReferenceException, and a boxed short or long throws
        // InvalidCastException. Either way the method stops before any branch runs. pSN is passed
        // unchanged to every handler except RPC_grandCasinoArcade_hit.
        int pSN = (int)evData[129];
        // code is a plain copy of action. The branches test code while the final error message
        // prints action; both hold the same value.
        int code = action;
        // Codes 1 to 4 each pick their own RPC_nAttack routine. Every code matches at most one
        // branch because all tested values are distinct, so the order of the tests changes only
        // how many comparisons run, not which handler is chosen.
        if (code == 1)
        {
            // The same test opens every branch. When mChar.isMine is true, the event is dropped
            // with no effect and no log, so a handler runs only when mChar.isMine is false.
            if (mChar.isMine)
            {
                return;
            }
            // StartCoroutine_Auto runs the returned routine up to its first yield and continues it
            // on later frames of this component. This method returns right after starting it,
            // without waiting for the routine to finish.
            StartCoroutine_Auto(RPC_nAttack1(pos, rot, pSN));
            return;
        }
        if (code == 2)
        {
            if (mChar.isMine)
            {
                return;
            }
            StartCoroutine_Auto(RPC_nAttack2(pos, rot, pSN));
            return;
        }
        if (code == 3)
        {
            if (mChar.isMine)
            {
                return;
            }
            StartCoroutine_Auto(RPC_nAttack3(pos, rot, pSN));
            return;
        }
        if (code == 4)
        {
            if (mChar.isMine)
            {
                return;
            }
            StartCoroutine_Auto(RPC_nAttack4(pos, rot, pSN));
            return;
        }
        // Code -1 calls RPC_nAttack_hit directly rather than as a coroutine, so that handler
        // completes before this method returns.
        if (code == -1)
        {
            if (mChar.isMine)
            {
                return;
            }
            RPC_nAttack_hit(pos, rot, pSN);
            return;
        }
        // Codes 11 and 12 do not follow their digits: 11 starts RPC_cAttack1 while 12 starts
        // RPC_cAttack0.
        if (code == 11)
        {
            if (mChar.isMine)
            {
                return;
            }
            StartCoroutine_Auto(RPC_cAttack1(pos, rot, pSN));
            return;
        }
        if (code == 12)
        {
            if (mChar.isMine)
            {
                return;
            }
            StartCoroutine_Auto(RPC_cAttack0(pos, rot, pSN));
            return;
        }
        // Codes 80, 81 and 82 start the item, mount and coin routines. Codes 83 to 85 have no
        // branch, so they reach the error log.
        if (code == 80)
        {
            if (mChar.isMine)
            {
                return;
            }
            StartCoroutine_Auto(RPC_useItem(pos, rot, pSN));
            return;
        }
        if (code == 81)
        {
            if (mChar.isMine)
            {
                return;
            }
            StartCoroutine_Auto(RPC_useMount(pos, rot, pSN));
            return;
        }
        if (code == 82)
        {
            if (mChar.isMine)
            {
                return;
            }
            StartCoroutine_Auto(RPC_useCoin(pos, rot, pSN));
            return;
        }
        if (code == 86)
        {
            if (mChar.isMine)
            {
                return;
            }
            StartCoroutine_Auto(RPC_petEffect(pos, rot, pSN));
            return;
        }
        if (code == 87)
        {
            if (mChar.isMine)
            {
                return;
            }
            StartCoroutine_Auto(RPC_activateIcon1(pos, rot, pSN));
            return;
        }
        // Code 88 calls RPC_activateIcon2 directly, while 87 starts RPC_activateIcon1 as a
        // coroutine. If either handler's return type changes, the way it is invoked here must
        // change with it.
        if (code == 88)
        {
            if (mChar.isMine)
            {
                return;
            }
            RPC_activateIcon2(pos, rot, pSN);
            return;
        }
        // Codes 121 and 122 share RPC_awareness, and the last digit of the code becomes the
        // variant argument, 1 or 2.
        if (code == 121)
        {
            if (mChar.isMine)
            {
                return;
            }
            RPC_awareness(pos, rot, pSN, 1);
            return;
        }
        if (code == 122)
        {
            if (mChar.isMine)
            {
                return;
            }
            RPC_awareness(pos, rot, pSN, 2);
            return;
        }
        // Codes -121 to -124 map to RPC_treasureHunt variants 1 to 4. These are the only negative
        // codes in this method that do not go to a _hit handler.
        if (code == -121)
        {
            if (mChar.isMine)
            {
                return;
            }
            RPC_treasureHunt(pos, rot, pSN, 1);
            return;
        }
        if (code == -122)
        {
            if (mChar.isMine)
            {
                return;
            }
            RPC_treasureHunt(pos, rot, pSN, 2);
            return;
        }
        if (code == -123)
        {
            if (mChar.isMine)
            {
                return;
            }
            RPC_treasureHunt(pos, rot, pSN, 3);
            return;
        }
        if (code == -124)
        {
            if (mChar.isMine)
            {
                return;
            }
            RPC_treasureHunt(pos, rot, pSN, 4);
            return;
        }
        // Code 171 starts a coroutine and -171 calls the matching _hit handler directly. The same
        // pairing of a negative code with a _hit handler holds for -1, -201, -223, -224, -233,
        // -234, -251, -253, -271 to -275, -301, -311, -312, -331, -341, -343, -371, -413 and -434.
        if (code == 171)
        {
            if (mChar.isMine)
            {
                return;
            }
            StartCoroutine_Auto(RPC_obsidianFang(pos, rot, pSN));
            return;
        }
        if (code == -171)
        {
            if (mChar.isMine)
            {
                return;
            }
            RPC_obsidianFang_hit(pos, rot, pSN);
            return;
        }
        // Codes 172 through 182 form a contiguous run in which each code has its own handler and
        // no variant. Codes 175, 177 and 180 start coroutines; the others run synchronously.
        if (code == 172)
        {
            if (mChar.isMine)
            {
                return;
            }
            RPC_stunningGround(pos, rot, pSN);
            return;
        }
        if (code == 173)
        {
            if (mChar.isMine)
            {
                return;
            }
            RPC_psalmOfEnergy(pos, rot, pSN);
            return;
        }
        if (code == 174)
        {
            if (mChar.isMine)
            {
                return;
            }
            RPC_seaAegis(pos, rot, pSN);
            return;
        }
        if (code == 175)
        {
            if (mChar.isMine)
            {
                return;
            }
            StartCoroutine_Auto(RPC_assassinate(pos, rot, pSN));
            return;
        }
        if (code == 176)
        {
            if (mChar.isMine)
            {
                return;
            }
            RPC_zephyrLore(pos, rot, pSN);
            return;
        }
        if (code == 177)
        {
            if (mChar.isMine)
            {
                return;
            }
            StartCoroutine_Auto(RPC_mineWalker(pos, rot, pSN));
            return;
        }
        if (code == 178)
        {
            if (mChar.isMine)
            {
                return;
            }
            RPC_replenishment(pos, rot, pSN);
            return;
        }
        if (code == 179)
        {
            if (mChar.isMine)
            {
                return;
            }
            RPC_elementalBound(pos, rot, pSN);
            return;
        }
        if (code == 180)
        {
            if (mChar.isMine)
            {
                return;
            }
            StartCoroutine_Auto(RPC_divineChannel(pos, rot, pSN));
            return;
        }
        if (code == 181)
        {
            if (mChar.isMine)
            {
                return;
            }
            RPC_astralShift(pos, rot, pSN);
            return;
        }
        if (code == 182)
        {
            if (mChar.isMine)
            {
                return;
            }
            RPC_bloodCarnage(pos, rot, pSN);
            return;
        }
        // Codes 201 to 204 map to RPC_luckyCard with variant equal to the code minus 200, so 203
        // gives 3. Code -201 has a single hit handler with no variant argument.
        if (code == 201)
        {
            if (mChar.isMine)
            {
                return;
            }
            StartCoroutine_Auto(RPC_luckyCard(pos, rot, pSN, 1));
            return;
        }
        if (code == 202)
        {
            if (mChar.isMine)
            {
                return;
            }
            StartCoroutine_Auto(RPC_luckyCard(pos, rot, pSN, 2));
            return;
        }
        if (code == 203)
        {
            if (mChar.isMine)
            {
                return;
            }
            StartCoroutine_Auto(RPC_luckyCard(pos, rot, pSN, 3));
            return;
        }
        if (code == 204)
        {
            if (mChar.isMine)
            {
                return;
            }
            StartCoroutine_Auto(RPC_luckyCard(pos, rot, pSN, 4));
            return;
        }
        if (code == -201)
        {
            if (mChar.isMine)
            {
                return;
            }
            RPC_luckyCard_hit(pos, rot, pSN);
            return;
        }
        // Codes 211 to 214 follow the same scheme for RPC_fateDraw, with variant equal to the code
        // minus 210.
        if (code == 211)
        {
            if (mChar.isMine)
            {
                return;
            }
            StartCoroutine_Auto(RPC_fateDraw(pos, rot, pSN, 1));
            return;
        }
        if (code == 212)
        {
            if (mChar.isMine)
            {
                return;
            }
            StartCoroutine_Auto(RPC_fateDraw(pos, rot, pSN, 2));
            return;
        }
        if (code == 213)
        {
            if (mChar.isMine)
            {
                return;
            }
            StartCoroutine_Auto(RPC_fateDraw(pos, rot, pSN, 3));
            return;
        }
        if (code == 214)
        {
            if (mChar.isMine)
            {
                return;
            }
            StartCoroutine_Auto(RPC_fateDraw(pos, rot, pSN, 4));
            return;
        }
        // Codes 221 and 222 start RPC_powerShuffle with variant 1 or 2. This group has no negative
        // hit code.
        if (code == 221)
        {
            if (mChar.isMine)
            {
                return;
            }
            StartCoroutine_Auto(RPC_powerShuffle(pos, rot, pSN, 1));
            return;
        }
        if (code == 222)
        {
            if (mChar.isMine)
            {
                return;
            }
            StartCoroutine_Auto(RPC_powerShuffle(pos, rot, pSN, 2));
            return;
        }
        // Code 223 starts RPC_lifeGamble with 1 and code 224 starts RPC_skillGamble with 2, so the
        // two codes share a numbering but not a routine. Their heal handlers sit at 227 and 228,
        // and their hit handlers at -223 and -224.
        if (code == 223)
        {
            if (mChar.isMine)
            {
                return;
            }
            StartCoroutine_Auto(RPC_lifeGamble(pos, rot, pSN, 1));
            return;
        }
        if (code == 224)
        {
            if (mChar.isMine)
            {
                return;
            }
            StartCoroutine_Auto(RPC_skillGamble(pos, rot, pSN, 2));
            return;
        }
        if (code == 227)
        {
            if (mChar.isMine)
            {
                return;
            }
            RPC_lifeGamble_heal(pos, rot, pSN);
            return;
        }
        if (code == 228)
        {
            if (mChar.isMine)
            {
                return;
            }
            RPC_skillGamble_heal(pos, rot, pSN);
            return;
        }
        if (code == -223)
        {
            if (mChar.isMine)
            {
                return;
            }
            RPC_lifeGamble_hit(pos, rot, pSN);
            return;
        }
        if (code == -224)
        {
            if (mChar.isMine)
            {
                return;
            }
            RPC_skillGamble_hit(pos, rot, pSN);
            return;
        }
        // Codes 231 and 232 start RPC_luckyDice with variant 1 or 2. Codes 233 and 234 do the same
        // for RPC_doubleDown.
        if (code == 231)
        {
            if (mChar.isMine)
            {
                return;
            }
            StartCoroutine_Auto(RPC_luckyDice(pos, rot, pSN, 1));
            return;
        }
        if (code == 232)
        {
            if (mChar.isMine)
            {
                return;
            }
            StartCoroutine_Auto(RPC_luckyDice(pos, rot, pSN, 2));
            return;
        }
        if (code == 233)
        {
            if (mChar.isMine)
            {
                return;
            }
            StartCoroutine_Auto(RPC_doubleDown(pos, rot, pSN, 1));
            return;
        }
        if (code == 234)
        {
            if (mChar.isMine)
            {
                return;
            }
            StartCoroutine_Auto(RPC_doubleDown(pos, rot, pSN, 2));
            return;
        }
        // Codes -233 and -234 are the only negative codes whose handler is started as a coroutine.
        // They also pass a variant, 1 or 2, to RPC_doubleDown_hit.
        if (code == -233)
        {
            if (mChar.isMine)
            {
                return;
            }
            StartCoroutine_Auto(RPC_doubleDown_hit(pos, rot, pSN, 1));
            return;
        }
        if (code == -234)
        {
            if (mChar.isMine)
            {
                return;
            }
            StartCoroutine_Auto(RPC_doubleDown_hit(pos, rot, pSN, 2));
            return;
        }
        // Codes 251 and 252 start RPC_twoPair, and 253 and 254 start RPC_copycat, each with
        // variant 1 or 2. Only -251 and -253 have hit branches; there is no -252 or -254 branch.
        if (code == 251)
        {
            if (mChar.isMine)
            {
                return;
            }
            StartCoroutine_Auto(RPC_twoPair(pos, rot, pSN, 1));
            return;
        }
        if (code == 252)
        {
            if (mChar.isMine)
            {
                return;
            }
            StartCoroutine_Auto(RPC_twoPair(pos, rot, pSN, 2));
            return;
        }
        if (code == 253)
        {
            if (mChar.isMine)
            {
                return;
            }
            StartCoroutine_Auto(RPC_copycat(pos, rot, pSN, 1));
            return;
        }
        if (code == 254)
        {
            if (mChar.isMine)
            {
                return;
            }
            StartCoroutine_Auto(RPC_copycat(pos, rot, pSN, 2));
            return;
        }
        if (code == -251)
        {
            if (mChar.isMine)
            {
                return;
            }
            RPC_twoPair_hit(pos, rot, pSN);
            return;
        }
        if (code == -253)
        {
            if (mChar.isMine)
            {
                return;
            }
            RPC_copycat_hit(pos, rot, pSN);
            return;
        }
        // Codes 261 and 262 start RPC_damageRoulette, and 263 and 264 start RPC_nineLives, each
        // with variant 1 or 2. Neither routine has a negative hit code in this method.
        if (code == 261)
        {
            if (mChar.isMine)
            {
                return;
            }
            StartCoroutine_Auto(RPC_damageRoulette(pos, rot, pSN, 1));
            return;
        }
        if (code == 262)
        {
            if (mChar.isMine)
            {
                return;
            }
            StartCoroutine_Auto(RPC_damageRoulette(pos, rot, pSN, 2));
            return;
        }
        if (code == 263)
        {
            if (mChar.isMine)
            {
                return;
            }
            StartCoroutine_Auto(RPC_nineLives(pos, rot, pSN, 1));
            return;
        }
        if (code == 264)
        {
            if (mChar.isMine)
            {
                return;
            }
            StartCoroutine_Auto(RPC_nineLives(pos, rot, pSN, 2));
            return;
        }
        // Codes 271 and 272 start RPC_grandCasinoArcade with variant 1 or 2. Their hits use the
        // five negative codes that follow.
        if (code == 271)
        {
            if (mChar.isMine)
            {
                return;
            }
            StartCoroutine_Auto(RPC_grandCasinoArcade(pos, rot, pSN, 1));
            return;
        }
        if (code == 272)
        {
            if (mChar.isMine)
            {
                return;
            }
            StartCoroutine_Auto(RPC_grandCasinoArcade(pos, rot, pSN, 2));
            return;
        }
        // Codes -271 to -275 call RPC_grandCasinoArcade_hit without pSN. The value passed comes
        // from a fixed mapping, not arithmetic: -271 gives 1, -272 gives 2, -273 gives 3, -274
        // gives 7 and -275 gives 0.
        if (code == -271)
        {
            if (mChar.isMine)
            {
                return;
            }
            RPC_grandCasinoArcade_hit(pos, rot, 1);
            return;
        }
        if (code == -272)
        {
            if (mChar.isMine)
            {
                return;
            }
            RPC_grandCasinoArcade_hit(pos, rot, 2);
            return;
        }
        if (code == -273)
        {
            if (mChar.isMine)
            {
                return;
            }
            RPC_grandCasinoArcade_hit(pos, rot, 3);
            return;
        }
        if (code == -274)
        {
            if (mChar.isMine)
            {
                return;
            }
            RPC_grandCasinoArcade_hit(pos, rot, 7);
            return;
        }
        if (code == -275)
        {
            if (mChar.isMine)
            {
                return;
            }
            RPC_grandCasinoArcade_hit(pos, rot, 0);
            return;
        }
        // Codes 301 to 304 start RPC_flyingDagger with variant equal to the code minus 300. Code
        // -301 covers its hit handler.
        if (code == 301)
        {
            if (mChar.isMine)
            {
                return;
            }
            StartCoroutine_Auto(RPC_flyingDagger(pos, rot, pSN, 1));
            return;
        }
        if (code == 302)
        {
            if (mChar.isMine)
            {
                return;
            }
            StartCoroutine_Auto(RPC_flyingDagger(pos, rot, pSN, 2));
            return;
        }
        if (code == 303)
        {
            if (mChar.isMine)
            {
                return;
            }
            StartCoroutine_Auto(RPC_flyingDagger(pos, rot, pSN, 3));
            return;
        }
        if (code == 304)
        {
            if (mChar.isMine)
            {
                return;
            }
            StartCoroutine_Auto(RPC_flyingDagger(pos, rot, pSN, 4));
            return;
        }
        if (code == -301)
        {
            if (mChar.isMine)
            {
                return;
            }
            RPC_flyingDagger_hit(pos, rot, pSN);
            return;
        }
        // Codes 311 to 314 alternate between two routines. Odd codes start RPC_forwardLunge and
        // even codes start RPC_reverseThrust, with variant 1 for 311 and 312 and variant 2 for 313
        // and 314. Their hits are -311 and -312.
        if (code == 311)
        {
            if (mChar.isMine)
            {
                return;
            }
            StartCoroutine_Auto(RPC_forwardLunge(pos, rot, pSN, 1));
            return;
        }
        if (code == 312)
        {
            if (mChar.isMine)
            {
                return;
            }
            StartCoroutine_Auto(RPC_reverseThrust(pos, rot, pSN, 1));
            return;
        }
        if (code == 313)
        {
            if (mChar.isMine)
            {
                return;
            }
            StartCoroutine_Auto(RPC_forwardLunge(pos, rot, pSN, 2));
            return;
        }
        if (code == 314)
        {
            if (mChar.isMine)
            {
                return;
            }
            StartCoroutine_Auto(RPC_reverseThrust(pos, rot, pSN, 2));
            return;
        }
        if (code == -311)
        {
            if (mChar.isMine)
            {
                return;
            }
            RPC_forwardLunge_hit(pos, rot, pSN);
            return;
        }
        if (code == -312)
        {
            if (mChar.isMine)
            {
                return;
            }
            RPC_reverseThrust_hit(pos, rot, pSN);
            return;
        }
        // Codes 321 to 326 pair up across RPC_backflip, RPC_heartRipper1 and RPC_heartRipper2. The
        // odd code of each pair passes variant 1 and the even code passes variant 2.
        if (code == 321)
        {
            if (mChar.isMine)
            {
                return;
            }
            StartCoroutine_Auto(RPC_backflip(pos, rot, pSN, 1));
            return;
        }
        if (code == 322)
        {
            if (mChar.isMine)
            {
                return;
            }
            StartCoroutine_Auto(RPC_backflip(pos, rot, pSN, 2));
            return;
        }
        if (code == 323)
        {
            if (mChar.isMine)
            {
                return;
            }
            StartCoroutine_Auto(RPC_heartRipper1(pos, rot, pSN, 1));
            return;
        }
        if (code == 324)
        {
            if (mChar.isMine)
            {
                return;
            }
            StartCoroutine_Auto(RPC_heartRipper1(pos, rot, pSN, 2));
            return;
        }
        if (code == 325)
        {
            if (mChar.isMine)
            {
                return;
            }
            StartCoroutine_Auto(RPC_heartRipper2(pos, rot, pSN, 1));
            return;
        }
        if (code == 326)
        {
            if (mChar.isMine)
            {
                return;
            }
            StartCoroutine_Auto(RPC_heartRipper2(pos, rot, pSN, 2));
            return;
        }
        // Code -331 calls RPC_hiddenBlade_hit and has no matching positive code in this method.
        if (code == -331)
        {
            if (mChar.isMine)
            {
                return;
            }
            RPC_hiddenBlade_hit(pos, rot, pSN);
            return;
        }
        // Codes 341 and 342 start RPC_disarm, and 343 and 344 start RPC_bleed, each with variant 1
        // or 2. Their hit handlers are reached through -341 and -343.
        if (code == 341)
        {
            if (mChar.isMine)
            {
                return;
            }
            StartCoroutine_Auto(RPC_disarm(pos, rot, pSN, 1));
            return;
        }
        if (code == 342)
        {
            if (mChar.isMine)
            {
                return;
            }
            StartCoroutine_Auto(RPC_disarm(pos, rot, pSN, 2));
            return;
        }
        if (code == 343)
        {
            if (mChar.isMine)
            {
                return;
            }
            StartCoroutine_Auto(RPC_bleed(pos, rot, pSN, 1));
            return;
        }
        if (code == 344)
        {
            if (mChar.isMine)
            {
                return;
            }
            StartCoroutine_Auto(RPC_bleed(pos, rot, pSN, 2));
            return;
        }
        if (code == -341)
        {
            if (mChar.isMine)
            {
                return;
            }
            RPC_disarm_hit(pos, rot, pSN);
            return;
        }
        if (code == -343)
        {
            if (mChar.isMine)
            {
                return;
            }
            RPC_bleed_hit(pos, rot, pSN);
            return;
        }
        // Codes 351 and 352 start RPC_moonBlade, and 353 and 354 start RPC_moonStorm, each with
        // variant 1 or 2. Neither routine has a hit code here.
        if (code == 351)
        {
            if (mChar.isMine)
            {
                return;
            }
            StartCoroutine_Auto(RPC_moonBlade(pos, rot, pSN, 1));
            return;
        }
        if (code == 352)
        {
            if (mChar.isMine)
            {
                return;
            }
            StartCoroutine_Auto(RPC_moonBlade(pos, rot, pSN, 2));
            return;
        }
        if (code == 353)
        {
            if (mChar.isMine)
            {
                return;
            }
            StartCoroutine_Auto(RPC_moonStorm(pos, rot, pSN, 1));
            return;
        }
        if (code == 354)
        {
            if (mChar.isMine)
            {
                return;
            }
            StartCoroutine_Auto(RPC_moonStorm(pos, rot, pSN, 2));
            return;
        }
        // Codes 371 and 372 start RPC_deltaStrike with variant 1 or 2, and -371 calls its hit
        // handler directly.
        if (code == 371)
        {
            if (mChar.isMine)
            {
                return;
            }
            StartCoroutine_Auto(RPC_deltaStrike(pos, rot, pSN, 1));
            return;
        }
        if (code == 372)
        {
            if (mChar.isMine)
            {
                return;
            }
            StartCoroutine_Auto(RPC_deltaStrike(pos, rot, pSN, 2));
            return;
        }
        if (code == -371)
        {
            if (mChar.isMine)
            {
                return;
            }
            RPC_deltaStrike_hit(pos, rot, pSN);
            return;
        }
        // Code -413 calls RPC_backStab_hit and, like -331, has no positive code in this method.
        if (code == -413)
        {
            if (mChar.isMine)
            {
                return;
            }
            RPC_backStab_hit(pos, rot, pSN);
            return;
        }
        // Codes 422, 423, 424, 431 and 434 each map to one handler and pass no variant. Only 422
        // runs directly; the rest start coroutines.
        if (code == 422)
        {
            if (mChar.isMine)
            {
                return;
            }
            RPC_evenOdds(pos, rot, pSN);
            return;
        }
        if (code == 423)
        {
            if (mChar.isMine)
            {
                return;
            }
            StartCoroutine_Auto(RPC_finishingBlow1(pos, rot, pSN));
            return;
        }
        if (code == 424)
        {
            if (mChar.isMine)
            {
                return;
            }
            StartCoroutine_Auto(RPC_finishingBlow2(pos, rot, pSN));
            return;
        }
        if (code == 431)
        {
            if (mChar.isMine)
            {
                return;
            }
            StartCoroutine_Auto(RPC_swiftPace(pos, rot, pSN));
            return;
        }
        if (code == 434)
        {
            if (mChar.isMine)
            {
                return;
            }
            StartCoroutine_Auto(RPC_pillagePlunge(pos, rot, pSN));
            return;
        }
        if (code == -434)
        {
            if (mChar.isMine)
            {
                return;
            }
            RPC_pillagePlunge_hit(pos, rot, pSN);
            return;
        }
        // Code 444 starts RPC_supportFire as a coroutine. The four-digit codes 4440, 4441 and 4442
        // call three related handlers directly.
        if (code == 444)
        {
            if (mChar.isMine)
            {
                return;
            }
            StartCoroutine_Auto(RPC_supportFire(pos, rot, pSN));
            return;
        }
        if (code == 4440)
        {
            if (mChar.isMine)
            {
                return;
            }
            RPC_supportFire0(pos, rot, pSN);
            return;
        }
        if (code == 4441)
        {
            if (mChar.isMine)
            {
                return;
            }
            RPC_supportFire_fire(pos, rot, pSN);
            return;
        }
        if (code == 4442)
        {
            if (mChar.isMine)
            {
                return;
            }
            RPC_supportFire_hit(pos, rot, pSN);
            return;
        }
        // Codes 501 to 524 all start RPC_emotion and differ only in the name string passed first.
        // Codes 501 to 504 use wave, bow, sit and sleep; 511 to 514 use laugh, cry, cheer and beg;
        // 521 to 524 use chat, pose, battle and dance. Codes between these groups, such as 505 or
        // 515, have no branch.
        if (code == 501)
        {
            if (mChar.isMine)
            {
                return;
            }
            StartCoroutine_Auto(RPC_emotion("emo_wave", pos, rot, pSN));
            return;
        }
        if (code == 502)
        {
            if (mChar.isMine)
            {
                return;
            }
            StartCoroutine_Auto(RPC_emotion("emo_bow", pos, rot, pSN));
            return;
        }
        if (code == 503)
        {
            if (mChar.isMine)
            {
                return;
            }
            StartCoroutine_Auto(RPC_emotion("emo_sit", pos, rot, pSN));
            return;
        }
        if (code == 504)
        {
            if (mChar.isMine)
            {
                return;
            }
            StartCoroutine_Auto(RPC_emotion("emo_sleep", pos, rot, pSN));
            return;
        }
        if (code == 511)
        {
            if (mChar.isMine)
            {
                return;
            }
            StartCoroutine_Auto(RPC_emotion("emo_laugh", pos, rot, pSN));
            return;
        }
        if (code == 512)
        {
            if (mChar.isMine)
            {
                return;
            }
            StartCoroutine_Auto(RPC_emotion("emo_cry", pos, rot, pSN));
            return;
        }
        if (code == 513)
        {
            if (mChar.isMine)
            {
                return;
            }
            StartCoroutine_Auto(RPC_emotion("emo_cheer", pos, rot, pSN));
            return;
        }
        if (code == 514)
        {
            if (mChar.isMine)
            {
                return;
            }
            StartCoroutine_Auto(RPC_emotion("emo_beg", pos, rot, pSN));
            return;
        }
        if (code == 521)
        {
            if (mChar.isMine)
            {
                return;
            }
            StartCoroutine_Auto(RPC_emotion("emo_chat", pos, rot, pSN));
            return;
        }
        if (code == 522)
        {
            if (mChar.isMine)
            {
                return;
            }
            StartCoroutine_Auto(RPC_emotion("emo_pose", pos, rot, pSN));
            return;
        }
        if (code == 523)
        {
            if (mChar.isMine)
            {
                return;
            }
            StartCoroutine_Auto(RPC_emotion("emo_battle", pos, rot, pSN));
            return;
        }
        if (code == 524)
        {
            if (mChar.isMine)
            {
                return;
            }
            StartCoroutine_Auto(RPC_emotion("emo_dance", pos, rot, pSN));
            return;
        }
        // Code 500 calls RPC_emotion0 directly and passes no name string.
        if (code == 500)
        {
            if (mChar.isMine)
            {
                return;
            }
            RPC_emotion0(pos, rot, pSN);
            return;
        }
        // This line is reached for any code without a branch, whatever mChar.isMine is, including
        // 0 from a missing key 120. A code of 999, for example, logs "Unknown Action Code:999".
        // Nothing is thrown, so the caller continues normally.
        UnityEngine.Debug.LogError("Unknown Action Code:" + action);
    }
}
