public partial class Sheep : UnityEngine.MonoBehaviour
{
    /// <summary>
    /// Unpacks one action event, a Hashtable of boxed values under byte keys, into an integer
    /// action code, a position vector, an angle vector and an integer target id. It then picks the
    /// RPC_ handler of this class that matches the code. Position components are scaled by 0.02 and
    /// angle components by 0.005 before any handler sees them. Every recognised code is acted on
    /// only while mChar.isMine is false. Handlers that return enumerators are started with
    /// StartCoroutine_Auto and keep running over later frames, and the others finish before this
    /// method returns. An unmatched code is logged with Debug.LogError.
    /// </summary>
    public virtual void onActionEvent(System.Collections.Hashtable evData)
    {
        // The action code sits under byte key 120 and is unboxed as a 32-bit integer. The keys are
        // boxed bytes, so looking up a boxed int of the same value would use a different Hashtable
        // key and would not find the entry.
        int actionCode = Boo.Lang.Runtime.RuntimeServices.UnboxInt32(evData[(object)(byte)120]);
        // Three float components under keys 122, 123 and 124 are multiplied by 0.02 as a whole
        // vector. A stored component of 250 becomes 5.0 and -50 becomes -1.0, so to arrive at a
        // given position the sender has to store fifty times that value.
        UnityEngine.Vector3 targetPos = 0.02f * new UnityEngine.Vector3(Boo.Lang.Runtime.RuntimeServices.UnboxSingle(evData[(object)(byte)122]), Boo.Lang.Runtime.RuntimeServices.UnboxSingle(evData[(object)(byte)123]), Boo.Lang.Runtime.RuntimeServices.UnboxSingle(evData[(object)(byte)124]));
        // The angle components under keys 126, 127 and 128 use the finer factor 0.005. A stored
        // 18000 becomes 90.0 and 72000 becomes 360.0, so the sender stores two hundred times the
        // intended value.
        UnityEngine.Vector3 targetAngle = 0.005f * new UnityEngine.Vector3(Boo.Lang.Runtime.RuntimeServices.UnboxSingle(evData[(object)(byte)126]), Boo.Lang.Runtime.RuntimeServices.UnboxSingle(evData[(object)(byte)127]), Boo.Lang.Runtime.RuntimeServices.UnboxSingle(evData[(object)(byte)128]));
        // The target id under key 129 is unboxed without scaling. It is passed, together with both
        // vectors, into whichever handler the code selects.
        int targetId = Boo.Lang.Runtime.RuntimeServices.UnboxInt32(evData[(object)(byte)129]);
        {
            // Boxing the code once lets every comparison below go through the runtime's object
            // equality operator against a boxed literal. The chain is a plain if/else sequence, so
            // the first branch whose literal equals the code wins. A code placed late, such as
            // 500, is compared with every earlier literal first.
            object actionValue = actionCode;
            // Codes 1, 2 and 3 start the coroutines RPC_nAttack1, RPC_nAttack2 and RPC_nAttack3.
            // The handler is chosen by the code alone, and position, angle and target id are
            // forwarded unchanged.
            if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(actionValue, (object)(1)))
            {
                // The same guard repeats in every recognised branch. When mChar.isMine is true the
                // code is matched but nothing runs, and unlike an unmatched code nothing is logged
                // either.
                if (!mChar.isMine)
                    StartCoroutine_Auto(RPC_nAttack1(targetPos, targetAngle, targetId));
            }
            else if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(actionValue, (object)(2)))
            {
                // Code 2 differs from code 1 only in which nAttack coroutine it starts. No handler
                // name is derived from the code, so adding another numbered attack means adding
                // its own branch.
                if (!mChar.isMine)
                    StartCoroutine_Auto(RPC_nAttack2(targetPos, targetAngle, targetId));
            }
            else if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(actionValue, (object)(3)))
            {
                // Code 3 is the last positive code in this group. There is no branch for 4 through
                // 10, so those values reach the error log.
                if (!mChar.isMine)
                    StartCoroutine_Auto(RPC_nAttack3(targetPos, targetAngle, targetId));
            }
            else if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(actionValue, (object)(-(1))))
            {
                // Negative codes select a different handler from their positive counterparts. Here
                // -1 calls RPC_nAttack_fire directly instead of starting a coroutine, so its work
                // completes inside this call.
                if (!mChar.isMine)
                    RPC_nAttack_fire(targetPos, targetAngle, targetId);
            }
            else if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(actionValue, (object)(-(2))))
            {
                // -2 likewise runs RPC_nAttack_hit synchronously. The sign of the code, not a
                // separate field, is what separates these handlers from codes 1 and 2.
                if (!mChar.isMine)
                    RPC_nAttack_hit(targetPos, targetAngle, targetId);
            }
            else if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(actionValue, (object)(11)))
            {
                // Codes 11 and 12 start RPC_cAttack1 and RPC_cAttack2 as coroutines.
                if (!mChar.isMine)
                    StartCoroutine_Auto(RPC_cAttack1(targetPos, targetAngle, targetId));
            }
            else if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(actionValue, (object)(12)))
            {
                if (!mChar.isMine)
                    StartCoroutine_Auto(RPC_cAttack2(targetPos, targetAngle, targetId));
            }
            else if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(actionValue, (object)(13)))
            {
                // Code 13 maps to RPC_cAttack0, not to a method numbered 3, so the numeral in the
                // handler name does not follow the code's last digit here.
                if (!mChar.isMine)
                    StartCoroutine_Auto(RPC_cAttack0(targetPos, targetAngle, targetId));
            }
            else if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(actionValue, (object)(-(11))))
            {
                // -11 calls the unnumbered RPC_cAttack synchronously, and -12 below calls
                // RPC_cAttack_hit the same way.
                if (!mChar.isMine)
                    RPC_cAttack(targetPos, targetAngle, targetId);
            }
            else if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(actionValue, (object)(-(12))))
            {
                if (!mChar.isMine)
                    RPC_cAttack_hit(targetPos, targetAngle, targetId);
            }
            else if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(actionValue, (object)(72)))
            {
                // Code 72 runs RPC_cast0 synchronously and is the only handler reached by a code
                // between 13 and 80.
                if (!mChar.isMine)
                    RPC_cast0(targetPos, targetAngle, targetId);
            }
            else if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(actionValue, (object)(80)))
            {
                // Codes 80, 81 and 82 each start a coroutine (RPC_useItem, RPC_useMount,
                // RPC_useCoin) with the same three arguments. Codes 83 to 85 have no branch.
                if (!mChar.isMine)
                    StartCoroutine_Auto(RPC_useItem(targetPos, targetAngle, targetId));
            }
            else if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(actionValue, (object)(81)))
            {
                if (!mChar.isMine)
                    StartCoroutine_Auto(RPC_useMount(targetPos, targetAngle, targetId));
            }
            else if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(actionValue, (object)(82)))
            {
                if (!mChar.isMine)
                    StartCoroutine_Auto(RPC_useCoin(targetPos, targetAngle, targetId));
            }
            else if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(actionValue, (object)(86)))
            {
                // Code 86 starts RPC_petEffect as a coroutine.
                if (!mChar.isMine)
                    StartCoroutine_Auto(RPC_petEffect(targetPos, targetAngle, targetId));
            }
            else if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(actionValue, (object)(87)))
            {
                // Code 87 starts RPC_activateIcon1 as a coroutine, while 88 below calls
                // RPC_activateIcon2 directly. The two icon handlers therefore differ in whether
                // they run across frames.
                if (!mChar.isMine)
                    StartCoroutine_Auto(RPC_activateIcon1(targetPos, targetAngle, targetId));
            }
            else if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(actionValue, (object)(88)))
            {
                if (!mChar.isMine)
                    RPC_activateIcon2(targetPos, targetAngle, targetId);
            }
            else if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(actionValue, (object)(131)))
            {
                // Code 131 calls RPC_freeCast synchronously.
                if (!mChar.isMine)
                    RPC_freeCast(targetPos, targetAngle, targetId);
            }
            else if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(actionValue, (object)(171)))
            {
                // Codes 171 to 182 form a run of named handlers. Only 171, 175, 177 and 180 are
                // started as coroutines; the rest run to completion inside this call.
                if (!mChar.isMine)
                    StartCoroutine_Auto(RPC_obsidianFang(targetPos, targetAngle, targetId));
            }
            else if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(actionValue, (object)(-(171))))
            {
                // -171 is the only negative code in that run. It calls RPC_obsidianFang_hit
                // directly, separately from the coroutine started by 171.
                if (!mChar.isMine)
                    RPC_obsidianFang_hit(targetPos, targetAngle, targetId);
            }
            else if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(actionValue, (object)(172)))
            {
                // Codes 172, 173 and 174 call their handlers directly, with no coroutine.
                if (!mChar.isMine)
                    RPC_stunningGround(targetPos, targetAngle, targetId);
            }
            else if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(actionValue, (object)(173)))
            {
                if (!mChar.isMine)
                    RPC_psalmOfEnergy(targetPos, targetAngle, targetId);
            }
            else if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(actionValue, (object)(174)))
            {
                if (!mChar.isMine)
                    RPC_seaAegis(targetPos, targetAngle, targetId);
            }
            else if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(actionValue, (object)(175)))
            {
                // Code 175 starts RPC_assassinate as a coroutine.
                if (!mChar.isMine)
                    StartCoroutine_Auto(RPC_assassinate(targetPos, targetAngle, targetId));
            }
            else if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(actionValue, (object)(176)))
            {
                // Code 176 is synchronous, while 177 below is a coroutine again. Whether a handler
                // is a coroutine has to be checked per code rather than inferred from the range.
                if (!mChar.isMine)
                    RPC_zephyrLore(targetPos, targetAngle, targetId);
            }
            else if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(actionValue, (object)(177)))
            {
                // Code 177 starts RPC_mineWalker as a coroutine.
                if (!mChar.isMine)
                    StartCoroutine_Auto(RPC_mineWalker(targetPos, targetAngle, targetId));
            }
            else if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(actionValue, (object)(178)))
            {
                // Codes 178 and 179 call RPC_replenishment and RPC_elementalBound directly.
                if (!mChar.isMine)
                    RPC_replenishment(targetPos, targetAngle, targetId);
            }
            else if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(actionValue, (object)(179)))
            {
                if (!mChar.isMine)
                    RPC_elementalBound(targetPos, targetAngle, targetId);
            }
            else if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(actionValue, (object)(180)))
            {
                // Code 180 starts RPC_divineChannel as a coroutine; 181 and 182 after it are
                // direct calls.
                if (!mChar.isMine)
                    StartCoroutine_Auto(RPC_divineChannel(targetPos, targetAngle, targetId));
            }
            else if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(actionValue, (object)(181)))
            {
                if (!mChar.isMine)
                    RPC_astralShift(targetPos, targetAngle, targetId);
            }
            else if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(actionValue, (object)(182)))
            {
                // Code 182 is the last in this run. Codes 183 to 200 have no branch.
                if (!mChar.isMine)
                    RPC_bloodCarnage(targetPos, targetAngle, targetId);
            }
            else if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(actionValue, (object)(201)))
            {
                // From 201 on, most blocks of ten follow one layout. A code ending 1 to 4 starts
                // RPC_cast1 with a name string and the ending digit as its last argument. A code
                // ending 5 to 8 starts the matching _cast coroutine with the ending minus 4. For
                // 203 that gives RPC_cast1("heal", ..., 3).
                if (!mChar.isMine)
                    StartCoroutine_Auto(RPC_cast1(@"heal", targetPos, targetAngle, targetId, 1));
            }
            else if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(actionValue, (object)(202)))
            {
                if (!mChar.isMine)
                    StartCoroutine_Auto(RPC_cast1(@"heal", targetPos, targetAngle, targetId, 2));
            }
            else if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(actionValue, (object)(203)))
            {
                if (!mChar.isMine)
                    StartCoroutine_Auto(RPC_cast1(@"heal", targetPos, targetAngle, targetId, 3));
            }
            else if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(actionValue, (object)(204)))
            {
                if (!mChar.isMine)
                    StartCoroutine_Auto(RPC_cast1(@"heal", targetPos, targetAngle, targetId, 4));
            }
            else if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(actionValue, (object)(205)))
            {
                // Codes 205 to 208 start RPC_heal_cast with 1 to 4. For 207, the ending 7 minus 4
                // gives 3.
                if (!mChar.isMine)
                    StartCoroutine_Auto(RPC_heal_cast(targetPos, targetAngle, targetId, 1));
            }
            else if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(actionValue, (object)(206)))
            {
                if (!mChar.isMine)
                    StartCoroutine_Auto(RPC_heal_cast(targetPos, targetAngle, targetId, 2));
            }
            else if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(actionValue, (object)(207)))
            {
                if (!mChar.isMine)
                    StartCoroutine_Auto(RPC_heal_cast(targetPos, targetAngle, targetId, 3));
            }
            else if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(actionValue, (object)(208)))
            {
                if (!mChar.isMine)
                    StartCoroutine_Auto(RPC_heal_cast(targetPos, targetAngle, targetId, 4));
            }
            else if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(actionValue, (object)(211)))
            {
                // Codes 211 to 214 repeat the heal layout for the "bless" name.
                if (!mChar.isMine)
                    StartCoroutine_Auto(RPC_cast1(@"bless", targetPos, targetAngle, targetId, 1));
            }
            else if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(actionValue, (object)(212)))
            {
                if (!mChar.isMine)
                    StartCoroutine_Auto(RPC_cast1(@"bless", targetPos, targetAngle, targetId, 2));
            }
            else if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(actionValue, (object)(213)))
            {
                if (!mChar.isMine)
                    StartCoroutine_Auto(RPC_cast1(@"bless", targetPos, targetAngle, targetId, 3));
            }
            else if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(actionValue, (object)(214)))
            {
                if (!mChar.isMine)
                    StartCoroutine_Auto(RPC_cast1(@"bless", targetPos, targetAngle, targetId, 4));
            }
            else if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(actionValue, (object)(215)))
            {
                // Codes 215 to 218 start RPC_bless_cast with 1 to 4. Codes 219 and 220 have no
                // branch.
                if (!mChar.isMine)
                    StartCoroutine_Auto(RPC_bless_cast(targetPos, targetAngle, targetId, 1));
            }
            else if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(actionValue, (object)(216)))
            {
                if (!mChar.isMine)
                    StartCoroutine_Auto(RPC_bless_cast(targetPos, targetAngle, targetId, 2));
            }
            else if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(actionValue, (object)(217)))
            {
                if (!mChar.isMine)
                    StartCoroutine_Auto(RPC_bless_cast(targetPos, targetAngle, targetId, 3));
            }
            else if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(actionValue, (object)(218)))
            {
                if (!mChar.isMine)
                    StartCoroutine_Auto(RPC_bless_cast(targetPos, targetAngle, targetId, 4));
            }
            else if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(actionValue, (object)(221)))
            {
                // Codes 221 and 222 break the layout: they call RPC_quickHeal directly with 1 and
                // 2, without going through RPC_cast1 or a coroutine.
                if (!mChar.isMine)
                    RPC_quickHeal(targetPos, targetAngle, targetId, 1);
            }
            else if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(actionValue, (object)(222)))
            {
                if (!mChar.isMine)
                    RPC_quickHeal(targetPos, targetAngle, targetId, 2);
            }
            else if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(actionValue, (object)(223)))
            {
                // Codes 223 and 224 pass "allHeal" to RPC_cast1 with 1 and 2, and 225 and 226
                // start RPC_allHeal_cast with 1 and 2. This block uses two values per step instead
                // of four.
                if (!mChar.isMine)
                    StartCoroutine_Auto(RPC_cast1(@"allHeal", targetPos, targetAngle, targetId, 1));
            }
            else if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(actionValue, (object)(224)))
            {
                if (!mChar.isMine)
                    StartCoroutine_Auto(RPC_cast1(@"allHeal", targetPos, targetAngle, targetId, 2));
            }
            else if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(actionValue, (object)(225)))
            {
                if (!mChar.isMine)
                    StartCoroutine_Auto(RPC_allHeal_cast(targetPos, targetAngle, targetId, 1));
            }
            else if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(actionValue, (object)(226)))
            {
                if (!mChar.isMine)
                    StartCoroutine_Auto(RPC_allHeal_cast(targetPos, targetAngle, targetId, 2));
            }
            else if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(actionValue, (object)(231)))
            {
                // Codes 231 to 234 interleave two names. Odd codes pass "pacify" and even codes
                // pass "sleep", with 1 for the first pair and 2 for the second, so 234 gives
                // RPC_cast1("sleep", ..., 2).
                if (!mChar.isMine)
                    StartCoroutine_Auto(RPC_cast1(@"pacify", targetPos, targetAngle, targetId, 1));
            }
            else if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(actionValue, (object)(232)))
            {
                if (!mChar.isMine)
                    StartCoroutine_Auto(RPC_cast1(@"sleep", targetPos, targetAngle, targetId, 1));
            }
            else if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(actionValue, (object)(233)))
            {
                if (!mChar.isMine)
                    StartCoroutine_Auto(RPC_cast1(@"pacify", targetPos, targetAngle, targetId, 2));
            }
            else if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(actionValue, (object)(234)))
            {
                if (!mChar.isMine)
                    StartCoroutine_Auto(RPC_cast1(@"sleep", targetPos, targetAngle, targetId, 2));
            }
            else if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(actionValue, (object)(235)))
            {
                // Codes 235 to 238 interleave the same way, with odd codes starting
                // RPC_pacify_cast and even codes RPC_sleep_cast. Code 236 therefore starts
                // RPC_sleep_cast with 1.
                if (!mChar.isMine)
                    StartCoroutine_Auto(RPC_pacify_cast(targetPos, targetAngle, targetId, 1));
            }
            else if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(actionValue, (object)(236)))
            {
                if (!mChar.isMine)
                    StartCoroutine_Auto(RPC_sleep_cast(targetPos, targetAngle, targetId, 1));
            }
            else if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(actionValue, (object)(237)))
            {
                if (!mChar.isMine)
                    StartCoroutine_Auto(RPC_pacify_cast(targetPos, targetAngle, targetId, 2));
            }
            else if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(actionValue, (object)(238)))
            {
                if (!mChar.isMine)
                    StartCoroutine_Auto(RPC_sleep_cast(targetPos, targetAngle, targetId, 2));
            }
            else if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(actionValue, (object)(241)))
            {
                // Codes 241 and 242 pass "clear" with 1 and 2.
                if (!mChar.isMine)
                    StartCoroutine_Auto(RPC_cast1(@"clear", targetPos, targetAngle, targetId, 1));
            }
            else if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(actionValue, (object)(242)))
            {
                if (!mChar.isMine)
                    StartCoroutine_Auto(RPC_cast1(@"clear", targetPos, targetAngle, targetId, 2));
            }
            else if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(actionValue, (object)(243)))
            {
                // Code 243 passes "cleanse" with 1, and 244 passes "allCleanse" with 2. Each of
                // these two names has a single code in this block.
                if (!mChar.isMine)
                    StartCoroutine_Auto(RPC_cast1(@"cleanse", targetPos, targetAngle, targetId, 1));
            }
            else if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(actionValue, (object)(244)))
            {
                if (!mChar.isMine)
                    StartCoroutine_Auto(RPC_cast1(@"allCleanse", targetPos, targetAngle, targetId, 2));
            }
            else if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(actionValue, (object)(245)))
            {
                // Codes 245 and 246 start RPC_clear_cast with 1 and 2.
                if (!mChar.isMine)
                    StartCoroutine_Auto(RPC_clear_cast(targetPos, targetAngle, targetId, 1));
            }
            else if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(actionValue, (object)(246)))
            {
                if (!mChar.isMine)
                    StartCoroutine_Auto(RPC_clear_cast(targetPos, targetAngle, targetId, 2));
            }
            else if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(actionValue, (object)(247)))
            {
                // Code 247 starts RPC_cleanse_cast with 1 and 248 starts RPC_allCleanse_cast with
                // 1. For allCleanse, the value given to RPC_cast1 (2) and the value given to its
                // _cast coroutine (1) are not the same.
                if (!mChar.isMine)
                    StartCoroutine_Auto(RPC_cleanse_cast(targetPos, targetAngle, targetId, 1));
            }
            else if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(actionValue, (object)(248)))
            {
                if (!mChar.isMine)
                    StartCoroutine_Auto(RPC_allCleanse_cast(targetPos, targetAngle, targetId, 1));
            }
            else if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(actionValue, (object)(251)))
            {
                // Codes 251 to 254 pair two names, "overHeal" then "revive", each with 1 and 2.
                if (!mChar.isMine)
                    StartCoroutine_Auto(RPC_cast1(@"overHeal", targetPos, targetAngle, targetId, 1));
            }
            else if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(actionValue, (object)(252)))
            {
                if (!mChar.isMine)
                    StartCoroutine_Auto(RPC_cast1(@"overHeal", targetPos, targetAngle, targetId, 2));
            }
            else if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(actionValue, (object)(253)))
            {
                if (!mChar.isMine)
                    StartCoroutine_Auto(RPC_cast1(@"revive", targetPos, targetAngle, targetId, 1));
            }
            else if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(actionValue, (object)(254)))
            {
                if (!mChar.isMine)
                    StartCoroutine_Auto(RPC_cast1(@"revive", targetPos, targetAngle, targetId, 2));
            }
            else if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(actionValue, (object)(255)))
            {
                // Codes 255 and 256 start RPC_overHeal_cast, and 257 and 258 start
                // RPC_revive_cast, each with 1 and 2, in the same name order as above.
                if (!mChar.isMine)
                    StartCoroutine_Auto(RPC_overHeal_cast(targetPos, targetAngle, targetId, 1));
            }
            else if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(actionValue, (object)(256)))
            {
                if (!mChar.isMine)
                    StartCoroutine_Auto(RPC_overHeal_cast(targetPos, targetAngle, targetId, 2));
            }
            else if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(actionValue, (object)(257)))
            {
                if (!mChar.isMine)
                    StartCoroutine_Auto(RPC_revive_cast(targetPos, targetAngle, targetId, 1));
            }
            else if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(actionValue, (object)(258)))
            {
                if (!mChar.isMine)
                    StartCoroutine_Auto(RPC_revive_cast(targetPos, targetAngle, targetId, 2));
            }
            else if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(actionValue, (object)(264)))
            {
                // Code 264 is the only RPC_cast1 code for "revert" and 268 the only
                // RPC_revert_cast code. The other endings in the 260s have no branch.
                if (!mChar.isMine)
                    StartCoroutine_Auto(RPC_cast1(@"revert", targetPos, targetAngle, targetId, 1));
            }
            else if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(actionValue, (object)(268)))
            {
                if (!mChar.isMine)
                    StartCoroutine_Auto(RPC_revert_cast(targetPos, targetAngle, targetId, 1));
            }
            else if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(actionValue, (object)(271)))
            {
                // Codes 271 and 272 start RPC_holyLight with 1 and 2 directly, not through
                // RPC_cast1.
                if (!mChar.isMine)
                    StartCoroutine_Auto(RPC_holyLight(targetPos, targetAngle, targetId, 1));
            }
            else if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(actionValue, (object)(272)))
            {
                if (!mChar.isMine)
                    StartCoroutine_Auto(RPC_holyLight(targetPos, targetAngle, targetId, 2));
            }
            else if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(actionValue, (object)(273)))
            {
                // Code 273 calls RPC_holyLight0 synchronously, with no trailing integer.
                if (!mChar.isMine)
                    RPC_holyLight0(targetPos, targetAngle, targetId);
            }
            else if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(actionValue, (object)(301)))
            {
                // Codes 301 to 304 pass "lightBind" to RPC_cast1 with 1 to 4, following the full
                // four-step layout.
                if (!mChar.isMine)
                    StartCoroutine_Auto(RPC_cast1(@"lightBind", targetPos, targetAngle, targetId, 1));
            }
            else if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(actionValue, (object)(302)))
            {
                if (!mChar.isMine)
                    StartCoroutine_Auto(RPC_cast1(@"lightBind", targetPos, targetAngle, targetId, 2));
            }
            else if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(actionValue, (object)(303)))
            {
                if (!mChar.isMine)
                    StartCoroutine_Auto(RPC_cast1(@"lightBind", targetPos, targetAngle, targetId, 3));
            }
            else if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(actionValue, (object)(304)))
            {
                if (!mChar.isMine)
                    StartCoroutine_Auto(RPC_cast1(@"lightBind", targetPos, targetAngle, targetId, 4));
            }
            else if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(actionValue, (object)(305)))
            {
                // Codes 305 to 308 start RPC_lightBind_cast with 1 to 4, so 306 gives 2.
                if (!mChar.isMine)
                    StartCoroutine_Auto(RPC_lightBind_cast(targetPos, targetAngle, targetId, 1));
            }
            else if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(actionValue, (object)(306)))
            {
                if (!mChar.isMine)
                    StartCoroutine_Auto(RPC_lightBind_cast(targetPos, targetAngle, targetId, 2));
            }
            else if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(actionValue, (object)(307)))
            {
                if (!mChar.isMine)
                    StartCoroutine_Auto(RPC_lightBind_cast(targetPos, targetAngle, targetId, 3));
            }
            else if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(actionValue, (object)(308)))
            {
                if (!mChar.isMine)
                    StartCoroutine_Auto(RPC_lightBind_cast(targetPos, targetAngle, targetId, 4));
            }
            else if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(actionValue, (object)(311)))
            {
                // Codes 311 to 314 and 315 to 318 repeat the four-step layout for "illuminate" and
                // RPC_illuminate_cast.
                if (!mChar.isMine)
                    StartCoroutine_Auto(RPC_cast1(@"illuminate", targetPos, targetAngle, targetId, 1));
            }
            else if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(actionValue, (object)(312)))
            {
                if (!mChar.isMine)
                    StartCoroutine_Auto(RPC_cast1(@"illuminate", targetPos, targetAngle, targetId, 2));
            }
            else if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(actionValue, (object)(313)))
            {
                if (!mChar.isMine)
                    StartCoroutine_Auto(RPC_cast1(@"illuminate", targetPos, targetAngle, targetId, 3));
            }
            else if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(actionValue, (object)(314)))
            {
                if (!mChar.isMine)
                    StartCoroutine_Auto(RPC_cast1(@"illuminate", targetPos, targetAngle, targetId, 4));
            }
            else if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(actionValue, (object)(315)))
            {
                if (!mChar.isMine)
                    StartCoroutine_Auto(RPC_illuminate_cast(targetPos, targetAngle, targetId, 1));
            }
            else if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(actionValue, (object)(316)))
            {
                if (!mChar.isMine)
                    StartCoroutine_Auto(RPC_illuminate_cast(targetPos, targetAngle, targetId, 2));
            }
            else if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(actionValue, (object)(317)))
            {
                if (!mChar.isMine)
                    StartCoroutine_Auto(RPC_illuminate_cast(targetPos, targetAngle, targetId, 3));
            }
            else if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(actionValue, (object)(318)))
            {
                if (!mChar.isMine)
                    StartCoroutine_Auto(RPC_illuminate_cast(targetPos, targetAngle, targetId, 4));
            }
            else if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(actionValue, (object)(321)))
            {
                // Codes 321 and 322 pass "feather" with 1 and 2, then 323 and 324 pass
                // "allFeather" with 1 and 2.
                if (!mChar.isMine)
                    StartCoroutine_Auto(RPC_cast1(@"feather", targetPos, targetAngle, targetId, 1));
            }
            else if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(actionValue, (object)(322)))
            {
                if (!mChar.isMine)
                    StartCoroutine_Auto(RPC_cast1(@"feather", targetPos, targetAngle, targetId, 2));
            }
            else if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(actionValue, (object)(323)))
            {
                if (!mChar.isMine)
                    StartCoroutine_Auto(RPC_cast1(@"allFeather", targetPos, targetAngle, targetId, 1));
            }
            else if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(actionValue, (object)(324)))
            {
                if (!mChar.isMine)
                    StartCoroutine_Auto(RPC_cast1(@"allFeather", targetPos, targetAngle, targetId, 2));
            }
            else if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(actionValue, (object)(325)))
            {
                // Codes 325 to 328 start RPC_feather_cast and then RPC_allFeather_cast, each with
                // 1 and 2, in the same name order as 321 to 324.
                if (!mChar.isMine)
                    StartCoroutine_Auto(RPC_feather_cast(targetPos, targetAngle, targetId, 1));
            }
            else if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(actionValue, (object)(326)))
            {
                if (!mChar.isMine)
                    StartCoroutine_Auto(RPC_feather_cast(targetPos, targetAngle, targetId, 2));
            }
            else if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(actionValue, (object)(327)))
            {
                if (!mChar.isMine)
                    StartCoroutine_Auto(RPC_allFeather_cast(targetPos, targetAngle, targetId, 1));
            }
            else if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(actionValue, (object)(328)))
            {
                if (!mChar.isMine)
                    StartCoroutine_Auto(RPC_allFeather_cast(targetPos, targetAngle, targetId, 2));
            }
            else if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(actionValue, (object)(331)))
            {
                // Codes 331 to 334 pair "divinitySword" and "divinitySpear" with 1 and 2. Codes
                // 335 to 338 start the matching _cast coroutines in the same order.
                if (!mChar.isMine)
                    StartCoroutine_Auto(RPC_cast1(@"divinitySword", targetPos, targetAngle, targetId, 1));
            }
            else if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(actionValue, (object)(332)))
            {
                if (!mChar.isMine)
                    StartCoroutine_Auto(RPC_cast1(@"divinitySword", targetPos, targetAngle, targetId, 2));
            }
            else if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(actionValue, (object)(333)))
            {
                if (!mChar.isMine)
                    StartCoroutine_Auto(RPC_cast1(@"divinitySpear", targetPos, targetAngle, targetId, 1));
            }
            else if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(actionValue, (object)(334)))
            {
                if (!mChar.isMine)
                    StartCoroutine_Auto(RPC_cast1(@"divinitySpear", targetPos, targetAngle, targetId, 2));
            }
            else if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(actionValue, (object)(335)))
            {
                if (!mChar.isMine)
                    StartCoroutine_Auto(RPC_divinitySword_cast(targetPos, targetAngle, targetId, 1));
            }
            else if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(actionValue, (object)(336)))
            {
                if (!mChar.isMine)
                    StartCoroutine_Auto(RPC_divinitySword_cast(targetPos, targetAngle, targetId, 2));
            }
            else if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(actionValue, (object)(337)))
            {
                if (!mChar.isMine)
                    StartCoroutine_Auto(RPC_divinitySpear_cast(targetPos, targetAngle, targetId, 1));
            }
            else if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(actionValue, (object)(338)))
            {
                if (!mChar.isMine)
                    StartCoroutine_Auto(RPC_divinitySpear_cast(targetPos, targetAngle, targetId, 2));
            }
            else if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(actionValue, (object)(-(331))))
            {
                // The negated codes -331 and -332 start RPC_divinitySword_fire as a coroutine with
                // 1 and 2.
                if (!mChar.isMine)
                    StartCoroutine_Auto(RPC_divinitySword_fire(targetPos, targetAngle, targetId, 1));
            }
            else if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(actionValue, (object)(-(332))))
            {
                if (!mChar.isMine)
                    StartCoroutine_Auto(RPC_divinitySword_fire(targetPos, targetAngle, targetId, 2));
            }
            else if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(actionValue, (object)(-(333))))
            {
                // Codes -333 and -334 call RPC_divinitySpear_fire directly rather than as a
                // coroutine; -334 passes 2.
                if (!mChar.isMine)
                    RPC_divinitySpear_fire(targetPos, targetAngle, targetId, 1);
            }
            else if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(actionValue, (object)(-(334))))
            {
                if (!mChar.isMine)
                    RPC_divinitySpear_fire(targetPos, targetAngle, targetId, 2);
            }
            else if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(actionValue, (object)(341)))
            {
                // Codes 341 and 342 start RPC_seal with 1 and 2. Codes 343 and 344 have no branch
                // and reach the error log.
                if (!mChar.isMine)
                    StartCoroutine_Auto(RPC_seal(targetPos, targetAngle, targetId, 1));
            }
            else if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(actionValue, (object)(342)))
            {
                if (!mChar.isMine)
                    StartCoroutine_Auto(RPC_seal(targetPos, targetAngle, targetId, 2));
            }
            else if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(actionValue, (object)(345)))
            {
                // Codes 345 to 348 call RPC_seal_create synchronously with 1 to 4. For 347, the
                // ending 7 minus 4 gives 3.
                if (!mChar.isMine)
                    RPC_seal_create(targetPos, targetAngle, targetId, 1);
            }
            else if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(actionValue, (object)(346)))
            {
                if (!mChar.isMine)
                    RPC_seal_create(targetPos, targetAngle, targetId, 2);
            }
            else if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(actionValue, (object)(347)))
            {
                if (!mChar.isMine)
                    RPC_seal_create(targetPos, targetAngle, targetId, 3);
            }
            else if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(actionValue, (object)(348)))
            {
                if (!mChar.isMine)
                    RPC_seal_create(targetPos, targetAngle, targetId, 4);
            }
            else if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(actionValue, (object)(351)))
            {
                // Codes 351 to 354 pair "repel" and "reverse" with 1 and 2. Codes 355 to 358 start
                // RPC_repel_cast and RPC_reverse_cast in the same order.
                if (!mChar.isMine)
                    StartCoroutine_Auto(RPC_cast1(@"repel", targetPos, targetAngle, targetId, 1));
            }
            else if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(actionValue, (object)(352)))
            {
                if (!mChar.isMine)
                    StartCoroutine_Auto(RPC_cast1(@"repel", targetPos, targetAngle, targetId, 2));
            }
            else if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(actionValue, (object)(353)))
            {
                if (!mChar.isMine)
                    StartCoroutine_Auto(RPC_cast1(@"reverse", targetPos, targetAngle, targetId, 1));
            }
            else if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(actionValue, (object)(354)))
            {
                if (!mChar.isMine)
                    StartCoroutine_Auto(RPC_cast1(@"reverse", targetPos, targetAngle, targetId, 2));
            }
            else if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(actionValue, (object)(355)))
            {
                if (!mChar.isMine)
                    StartCoroutine_Auto(RPC_repel_cast(targetPos, targetAngle, targetId, 1));
            }
            else if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(actionValue, (object)(356)))
            {
                if (!mChar.isMine)
                    StartCoroutine_Auto(RPC_repel_cast(targetPos, targetAngle, targetId, 2));
            }
            else if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(actionValue, (object)(357)))
            {
                if (!mChar.isMine)
                    StartCoroutine_Auto(RPC_reverse_cast(targetPos, targetAngle, targetId, 1));
            }
            else if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(actionValue, (object)(358)))
            {
                if (!mChar.isMine)
                    StartCoroutine_Auto(RPC_reverse_cast(targetPos, targetAngle, targetId, 2));
            }
            else if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(actionValue, (object)(371)))
            {
                // Codes 371 and 372 pass "soulOfArms" with 1 and 2. Codes 373 and 374 have no
                // branch.
                if (!mChar.isMine)
                    StartCoroutine_Auto(RPC_cast1(@"soulOfArms", targetPos, targetAngle, targetId, 1));
            }
            else if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(actionValue, (object)(372)))
            {
                if (!mChar.isMine)
                    StartCoroutine_Auto(RPC_cast1(@"soulOfArms", targetPos, targetAngle, targetId, 2));
            }
            else if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(actionValue, (object)(375)))
            {
                // Codes 375 and 376 start RPC_soulOfArms_cast with 1 and 2.
                if (!mChar.isMine)
                    StartCoroutine_Auto(RPC_soulOfArms_cast(targetPos, targetAngle, targetId, 1));
            }
            else if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(actionValue, (object)(376)))
            {
                if (!mChar.isMine)
                    StartCoroutine_Auto(RPC_soulOfArms_cast(targetPos, targetAngle, targetId, 2));
            }
            else if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(actionValue, (object)(401)))
            {
                // Code 401 calls RPC_homingLight_fire directly.
                if (!mChar.isMine)
                    RPC_homingLight_fire(targetPos, targetAngle, targetId);
            }
            else if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(actionValue, (object)(-(411))))
            {
                // Code -411 calls RPC_whiteBurst_hit directly. There is no branch for a positive
                // 411.
                if (!mChar.isMine)
                    RPC_whiteBurst_hit(targetPos, targetAngle, targetId);
            }
            else if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(actionValue, (object)(421)))
            {
                // Code 421 starts RPC_purifyingTear as a coroutine.
                if (!mChar.isMine)
                    StartCoroutine_Auto(RPC_purifyingTear(targetPos, targetAngle, targetId));
            }
            else if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(actionValue, (object)(431)))
            {
                // Code 431 calls RPC_returnCast directly.
                if (!mChar.isMine)
                    RPC_returnCast(targetPos, targetAngle, targetId);
            }
            else if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(actionValue, (object)(432)))
            {
                // Code 432 starts RPC_lullaby as a coroutine.
                if (!mChar.isMine)
                    StartCoroutine_Auto(RPC_lullaby(targetPos, targetAngle, targetId));
            }
            else if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(actionValue, (object)(4320)))
            {
                // 4320 is a separate integer from 432 and is compared whole, not by its leading
                // digits. It calls RPC_lullaby0 synchronously.
                if (!mChar.isMine)
                    RPC_lullaby0(targetPos, targetAngle, targetId);
            }
            else if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(actionValue, (object)(433)))
            {
                // Code 433 passes "divinityAxe" to RPC_cast1 with 5, a value outside the 1 to 4
                // used by the earlier blocks.
                if (!mChar.isMine)
                    StartCoroutine_Auto(RPC_cast1(@"divinityAxe", targetPos, targetAngle, targetId, 5));
            }
            else if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(actionValue, (object)(4331)))
            {
                // Codes 4331 and 4332 start RPC_divinityAxe_cast and RPC_divinityAxe_fire, both as
                // coroutines with no trailing integer.
                if (!mChar.isMine)
                    StartCoroutine_Auto(RPC_divinityAxe_cast(targetPos, targetAngle, targetId));
            }
            else if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(actionValue, (object)(4332)))
            {
                if (!mChar.isMine)
                    StartCoroutine_Auto(RPC_divinityAxe_fire(targetPos, targetAngle, targetId));
            }
            else if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(actionValue, (object)(-(4332))))
            {
                // Code -4332 calls RPC_divinityAxe_hit directly.
                if (!mChar.isMine)
                    RPC_divinityAxe_hit(targetPos, targetAngle, targetId);
            }
            else if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(actionValue, (object)(443)))
            {
                // Code 443 starts RPC_edenSanctuary as a coroutine. Its place after the 433x codes
                // only changes when it is compared, not whether it matches.
                if (!mChar.isMine)
                    StartCoroutine_Auto(RPC_edenSanctuary(targetPos, targetAngle, targetId));
            }
            else if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(actionValue, (object)(434)))
            {
                // Code 434 starts RPC_bookBash as a coroutine, and -434 calls RPC_bookBash_hit
                // directly.
                if (!mChar.isMine)
                    StartCoroutine_Auto(RPC_bookBash(targetPos, targetAngle, targetId));
            }
            else if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(actionValue, (object)(-(434))))
            {
                if (!mChar.isMine)
                    RPC_bookBash_hit(targetPos, targetAngle, targetId);
            }
            else if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(actionValue, (object)(444)))
            {
                // Code 444 passes "worldEncarta" to RPC_cast1 with 5, as 433 does for divinityAxe.
                if (!mChar.isMine)
                    StartCoroutine_Auto(RPC_cast1(@"worldEncarta", targetPos, targetAngle, targetId, 5));
            }
            else if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(actionValue, (object)(4441)))
            {
                // Code 4441 starts RPC_worldEncarta_cast as a coroutine, and 4442 calls
                // RPC_worldEncarta_hit directly.
                if (!mChar.isMine)
                    StartCoroutine_Auto(RPC_worldEncarta_cast(targetPos, targetAngle, targetId));
            }
            else if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(actionValue, (object)(4442)))
            {
                if (!mChar.isMine)
                    RPC_worldEncarta_hit(targetPos, targetAngle, targetId);
            }
            else if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(actionValue, (object)(501)))
            {
                // Codes 501 to 504, 511 to 514 and 521 to 524 each start RPC_emotion with one
                // fixed name string, which is placed before the usual three arguments.
                if (!mChar.isMine)
                    StartCoroutine_Auto(RPC_emotion(@"emo_wave", targetPos, targetAngle, targetId));
            }
            else if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(actionValue, (object)(502)))
            {
                if (!mChar.isMine)
                    StartCoroutine_Auto(RPC_emotion(@"emo_bow", targetPos, targetAngle, targetId));
            }
            else if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(actionValue, (object)(503)))
            {
                if (!mChar.isMine)
                    StartCoroutine_Auto(RPC_emotion(@"emo_sit", targetPos, targetAngle, targetId));
            }
            else if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(actionValue, (object)(504)))
            {
                if (!mChar.isMine)
                    StartCoroutine_Auto(RPC_emotion(@"emo_sleep", targetPos, targetAngle, targetId));
            }
            else if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(actionValue, (object)(511)))
            {
                if (!mChar.isMine)
                    StartCoroutine_Auto(RPC_emotion(@"emo_laugh", targetPos, targetAngle, targetId));
            }
            else if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(actionValue, (object)(512)))
            {
                if (!mChar.isMine)
                    StartCoroutine_Auto(RPC_emotion(@"emo_cry", targetPos, targetAngle, targetId));
            }
            else if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(actionValue, (object)(513)))
            {
                if (!mChar.isMine)
                    StartCoroutine_Auto(RPC_emotion(@"emo_cheer", targetPos, targetAngle, targetId));
            }
            else if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(actionValue, (object)(514)))
            {
                if (!mChar.isMine)
                    StartCoroutine_Auto(RPC_emotion(@"emo_beg", targetPos, targetAngle, targetId));
            }
            else if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(actionValue, (object)(521)))
            {
                if (!mChar.isMine)
                    StartCoroutine_Auto(RPC_emotion(@"emo_chat", targetPos, targetAngle, targetId));
            }
            else if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(actionValue, (object)(522)))
            {
                if (!mChar.isMine)
                    StartCoroutine_Auto(RPC_emotion(@"emo_pose", targetPos, targetAngle, targetId));
            }
            else if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(actionValue, (object)(523)))
            {
                if (!mChar.isMine)
                    StartCoroutine_Auto(RPC_emotion(@"emo_battle", targetPos, targetAngle, targetId));
            }
            else if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(actionValue, (object)(524)))
            {
                if (!mChar.isMine)
                    StartCoroutine_Auto(RPC_emotion(@"emo_dance", targetPos, targetAngle, targetId));
            }
            else if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(actionValue, (object)(500)))
            {
                // Code 500 calls RPC_emotion0 directly and is the last case checked. Any code not
                // matched by now, including neighbours of recognised codes such as 343, skips
                // every handler. It only logs "Unknown Action Code:" followed by the number,
                // whatever mChar.isMine holds.
                if (!mChar.isMine)
                    RPC_emotion0(targetPos, targetAngle, targetId);
            }
            else
                UnityEngine.Debug.LogError((object)("Unknown Action Code:" + actionCode));
        }
    }
}
