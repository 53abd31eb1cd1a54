
[UnityEngine.RequireComponent( typeof(UnityEngine.CharacterController) ), UnityEngine.RequireComponent( typeof(CharacterControl) )]
public partial class Rabbit : UnityEngine.MonoBehaviour
{

    /// <summary>
    /// Reads an action code, two scaled vectors and an integer from evData, then uses the code to
    /// pick one RPC_ handler and passes it those values. Nearly every case runs its handler only
    /// when mChar.isMine is false, so for the character where that flag is true the event is
    /// usually ignored. Handlers that are started with StartCoroutine keep running over later
    /// frames on this MonoBehaviour. Handlers called directly return before this method continues.
    /// The method is virtual, so a subclass can replace the whole dispatch.
    /// </summary>
    public virtual void onActionEvent(  System.Collections.Hashtable evData )
    {
        // The action code is stored under key 120. A missing key makes the Hashtable indexer
        // return null, and Convert.ToInt32(null) gives 0. No case handles 0, so it ends in the
        // default branch and is logged. A non-numeric string throws FormatException. A value
        // outside the int range throws OverflowException. In both of those cases nothing is
        // dispatched.
        int code = System.Convert.ToInt32( evData[((byte)120)] );
        // Keys 122, 123 and 124 give the x, y and z components, each multiplied by 0.02. Stored
        // values (100, 50, -250) become (2, 1, -5). A missing component converts to 0. All three
        // conversions run before the switch, so a value that cannot be converted throws here, even
        // when the code would have gone to the default branch.
        UnityEngine.Vector3 mSpos = ( 0.020f ) * ( new UnityEngine.Vector3( System.Convert.ToSingle( evData[((byte)122)] ), System.Convert.ToSingle( evData[((byte)123)] ), System.Convert.ToSingle( evData[((byte)124)] ) ) );
        // Keys 126, 127 and 128 are scaled by 0.005 instead. A stored 200 becomes 1.0, and 7200
        // becomes 36.0. As with mSpos, a missing key gives a 0 component.
        UnityEngine.Vector3 mOri = ( 0.0050f ) * ( new UnityEngine.Vector3( System.Convert.ToSingle( evData[((byte)126)] ), System.Convert.ToSingle( evData[((byte)127)] ), System.Convert.ToSingle( evData[((byte)128)] ) ) );
        // The value under key 129 is passed unchanged as the third argument of every handler call
        // below.
        int mseed = System.Convert.ToInt32( evData[((byte)129)] );
        // The switch tests this copy, while the default branch logs the original code. Both always
        // hold the same value.
        int act_cmd = code;
        // The case order in the source does not matter, because C# case labels are distinct
        // constants. A duplicated label would fail to compile. Every case ends in break, so no
        // case falls through into the next.
        switch( act_cmd )
        {
            // Code 1 starts the RPC_nAttack coroutine. Its paired code -1 calls RPC_nAttack_hit
            // directly.
            case 1:
            {
                // The if has no braces, so only the single statement after it is guarded. Anything
                // added to a case must go inside braces, or it will run whatever mChar.isMine is.
                if( !mChar.isMine) 
                StartCoroutine( RPC_nAttack( mSpos, mOri, mseed ) );

                break;
            }
            case -1:
            {
                if( !mChar.isMine) 
                RPC_nAttack_hit( mSpos, mOri, mseed );
                
                break;
            }
            // Codes 11 and 12 map to RPC_cAttack1 and RPC_cAttack2, but code 13 maps to
            // RPC_cAttack0. The argument order of the three handlers is the same.
            case 11:
            {
                if( !mChar.isMine) 
                StartCoroutine( RPC_cAttack1( mSpos, mOri, mseed ) );
                
                break;
            }
            case 12:
            {
                if( !mChar.isMine) 
                StartCoroutine( RPC_cAttack2( mSpos, mOri, mseed ) );
                

                break;
            }
            case 13:
            {
                if( !mChar.isMine) 
                StartCoroutine( RPC_cAttack0( mSpos, mOri, mseed ) );
                break;
            }
            // Code -11 is the direct-call counterpart of codes 11 to 13. It is the only cAttack
            // handler not started as a coroutine.
            case -11:
            {
                if( !mChar.isMine) 
                RPC_cAttack_hit( mSpos, mOri, mseed ); 
                break;
            }
            // Codes 80, 81 and 82 each start their own coroutine. They take no extra argument
            // beyond the shared three values.
            case 80:
            {
                if( !mChar.isMine) 
                StartCoroutine( RPC_useItem( mSpos, mOri, mseed ) );  

                break;
            }
            case 81:
            {
                // The blank line and whitespace after this if do not end it. The StartCoroutine
                // below is still its guarded body. The same holds for code 82.
                if( !mChar.isMine) 
                  
                StartCoroutine( RPC_useMount( mSpos, mOri, mseed ) );                     
                break;
            }
            case 82:
            {
                if( !mChar.isMine) 
  
                StartCoroutine( RPC_useCoin( mSpos, mOri, mseed ) );                     
             break;
            }

            case 86:
            {
                if( !mChar.isMine) 
                StartCoroutine( RPC_petEffect( mSpos, mOri, mseed ) );
                
                break;
            }
            // Code 87 starts RPC_activateIcon1 as a coroutine, while code 88 calls
            // RPC_activateIcon2 directly.
            case 87:
            {
                if( !mChar.isMine) 
                StartCoroutine( RPC_activateIcon1( mSpos, mOri, mseed ) );
                
                break;
            }
            case 88:
            {
                if( !mChar.isMine) 
                RPC_activateIcon2( mSpos, mOri, mseed );

                break;
            }
            // Codes 121 and 122 both start RPC_bounce and differ only in the last argument: 1 for
            // 121 and 2 for 122. Code -121 uses the separate RPC_bounce0 coroutine, not a direct
            // _hit call.
            case 121:
            {
                if( !mChar.isMine) 
                StartCoroutine( RPC_bounce( mSpos, mOri, mseed,1 ) );
                break;
            }
            case 122:
            {
                if( !mChar.isMine) 
                StartCoroutine( RPC_bounce( mSpos, mOri, mseed,2 ) );
                break;
            }
            case -121:
            {
                if( !mChar.isMine) StartCoroutine( RPC_bounce0( mSpos, mOri, mseed ) );
                break;
            }
            // Code 123 is the only route to RPC_statScan here, and it always passes 1 as the last
            // argument.
            case 123:
            {
                if( !mChar.isMine) StartCoroutine( RPC_statScan( mSpos, mOri, mseed ,1) );
                break;
            }
            // Codes 171 to 182 each map to their own handler. Codes 171, 175, 177 and 180 start
            // coroutines. Codes 172, 173, 174, 176, 178, 179, 181 and 182 are direct calls, as is
            // code -171.
            case 171:
            {
                if( !mChar.isMine) 
                StartCoroutine( RPC_obsidianFang( mSpos, mOri, mseed ) );
                break;
            }
            case -171:
            {
                if( !mChar.isMine) 
                RPC_obsidianFang_hit( mSpos, mOri, mseed );
                break;
            }
            case 172:
            {
                if( !mChar.isMine) 
                RPC_stunningGround( mSpos, mOri, mseed );
                break;
            }
            case 173:
            {
                if( !mChar.isMine) 
                RPC_psalmOfEnergy( mSpos, mOri, mseed );
                break;
            }
            case 174:
            {
                if( !mChar.isMine) 
                RPC_seaAegis( mSpos, mOri, mseed );
                break;
            }
            case 175:
            {
                if( !mChar.isMine) 
                StartCoroutine( RPC_assassinate( mSpos, mOri, mseed ) );
                break;
            }
            case 176:
            {
                if( !mChar.isMine) 
                RPC_zephyrLore( mSpos, mOri, mseed );
                break;
            }
            case 177:
            {
                if( !mChar.isMine) 
                StartCoroutine( RPC_mineWalker( mSpos, mOri, mseed ) );
                break;
            }
            case 178:
            {
                if( !mChar.isMine) 
                RPC_replenishment( mSpos, mOri, mseed );
                break;
            }
            case 179:
            {
                if( !mChar.isMine) 
                RPC_elementalBound( mSpos, mOri, mseed );
                break;
            }
            case 180:
            {
                if( !mChar.isMine) 
                StartCoroutine( RPC_divineChannel( mSpos, mOri, mseed ) );
                break;
            }
            case 181:
            {
                if( !mChar.isMine) 
                RPC_astralShift( mSpos, mOri, mseed );
                break;
            }
            case 182:
            {
                if( !mChar.isMine) 
                RPC_bloodCarnage( mSpos, mOri, mseed );
                break;
            }
            // Codes 201 to 204 start RPC_maimShot with the last argument equal to the code minus
            // 200, so code 203 passes 3. A single code, -201, handles the hit for all four.
            case 201:
            {
                if( !mChar.isMine) 
                StartCoroutine( RPC_maimShot( mSpos, mOri, mseed, 1 ) );
                break;
            }
            case 202:
            {
                if( !mChar.isMine) 
                StartCoroutine( RPC_maimShot( mSpos, mOri, mseed, 2 ) );
                break;
            }
            case 203:
            {
                if( !mChar.isMine) 
                StartCoroutine( RPC_maimShot( mSpos, mOri, mseed, 3 ) );
                break;
            }
            case 204:
            {
                if( !mChar.isMine) 
                StartCoroutine( RPC_maimShot( mSpos, mOri, mseed, 4 ) );
                break;
            }

            case -201:
            {
                if( !mChar.isMine) 
                 RPC_maimShot_hit( mSpos, mOri, mseed );
                break;
            }
        
            // Codes 211 to 214 call the shared RPC_cast1 with the string "mix" and an argument of
            // the code minus 210; code 213 gives 3. RPC_cast1 is reused below with other strings,
            // so the string and the number together select the behaviour.
            case 211:
            {
                if( !mChar.isMine) 
                StartCoroutine( RPC_cast1( "mix",mSpos, mOri, mseed, 1 ) );
                break;
            }
            case 212:
            {
                if( !mChar.isMine) 
                StartCoroutine( RPC_cast1( "mix",mSpos, mOri, mseed, 2 ) );
                break;
            }
            case 213:
            {
                if( !mChar.isMine) 
                StartCoroutine( RPC_cast1( "mix",mSpos, mOri, mseed, 3 ) );
                break;
            }
            case 214:
            {
                if( !mChar.isMine) 
                StartCoroutine( RPC_cast1( "mix",mSpos, mOri, mseed, 4 ) );
                break;
            }
            // Codes 215 to 218 start RPC_mix_cast with 1 to 4, following the code minus 214; code
            // 217 gives 3.
            case 215:
            {
                if( !mChar.isMine) StartCoroutine( RPC_mix_cast( mSpos, mOri, mseed, 1 ) );
                break;
            }
            case 216:
            {
                if( !mChar.isMine) StartCoroutine( RPC_mix_cast( mSpos, mOri, mseed, 2 ) );
                break;
            }
            case 217:
            {
                if( !mChar.isMine) StartCoroutine( RPC_mix_cast( mSpos, mOri, mseed, 3 ) );
                break;
            }
            case 218:
            {
                if( !mChar.isMine) StartCoroutine( RPC_mix_cast( mSpos, mOri, mseed, 4 ) );
                break;
            }

            // Code -210 calls RPC_potion_hit directly. It is the only handler for that code.
            case -210:
            {
                if( !mChar.isMine) 
                RPC_potion_hit( mSpos, mOri, mseed );
                break;
            }
        
            // Codes -211 to -214 start RPC_mix_create coroutines. The argument is the negated code
            // minus 210, so -213 passes 3.
            case -211:
            {
                if( !mChar.isMine) StartCoroutine( RPC_mix_create( mSpos, mOri, mseed, 1 ) );
                break;
            }
            case -212:
            {
                if( !mChar.isMine) StartCoroutine( RPC_mix_create( mSpos, mOri, mseed, 2 ) );
                break;
            }
            case -213:
            {
                if( !mChar.isMine) StartCoroutine( RPC_mix_create( mSpos, mOri, mseed, 3 ) );
                break;
            }
            case -214:
            {
                if( !mChar.isMine) StartCoroutine( RPC_mix_create( mSpos, mOri, mseed, 4 ) );
                break;
            }
            // Codes 221 to 223 call RPC_cast1 with "shake" and 1 to 3. Code 224 switches the
            // string to "miracleBlend" and resets the number to 1.
            case 221:
            {
                if( !mChar.isMine) 
                StartCoroutine( RPC_cast1( "shake",mSpos, mOri, mseed, 1 ) );
                break;
            }
            case 222:
            {
                if( !mChar.isMine) 
                StartCoroutine( RPC_cast1( "shake",mSpos, mOri, mseed, 2 ) );
                break;
            }
            case 223:
            {
                if( !mChar.isMine) 
                StartCoroutine( RPC_cast1( "shake",mSpos, mOri, mseed, 3 ) );
                break;
            }
            case 224:
            {
                if( !mChar.isMine) 
                StartCoroutine( RPC_cast1( "miracleBlend",mSpos, mOri, mseed, 1 ) );
                break;
            }                            
            
            // Codes 225 to 227 start RPC_shake_cast with 1 to 3. Code 228 is the one miracleBlend
            // cast, with 1.
            case 225:
            {
                if( !mChar.isMine) StartCoroutine( RPC_shake_cast( mSpos, mOri, mseed, 1 ) );
                break;
            }
            case 226:
            {
                if( !mChar.isMine) StartCoroutine( RPC_shake_cast( mSpos, mOri, mseed, 2 ) );
                break;
            }
            case 227:
            {
                if( !mChar.isMine) StartCoroutine( RPC_shake_cast( mSpos, mOri, mseed, 3 ) );
                break;
            }
            case 228:
            {
                if( !mChar.isMine) StartCoroutine( RPC_miracleBlend_cast( mSpos, mOri, mseed, 1 ) );
                break;
            }

            // Codes -221 to -223 start RPC_shake_create with 1 to 3. Codes -224 to -229 start
            // RPC_miracleBlend_create with 1 to 6, using the negated code minus 223; -226 passes
            // 3.
            case -221:
            {
                if( !mChar.isMine) StartCoroutine( RPC_shake_create( mSpos, mOri, mseed, 1 ) );
                break;
            }
            case -222:
            {
                if( !mChar.isMine) StartCoroutine( RPC_shake_create( mSpos, mOri, mseed, 2 ) );
                break;
            }
            case -223:
            {
                if( !mChar.isMine) StartCoroutine( RPC_shake_create( mSpos, mOri, mseed, 3 ) );
                break;
            }
            case -224:
            {
                if( !mChar.isMine) StartCoroutine( RPC_miracleBlend_create( mSpos, mOri, mseed, 1 ) );
                break;
            }
            case -225:
            {
                if( !mChar.isMine) StartCoroutine( RPC_miracleBlend_create( mSpos, mOri, mseed, 2 ) );
                break;
            }
            case -226:
            {
                if( !mChar.isMine) StartCoroutine( RPC_miracleBlend_create( mSpos, mOri, mseed, 3 ) );
                break;
            }
            case -227:
            {
                if( !mChar.isMine) StartCoroutine( RPC_miracleBlend_create( mSpos, mOri, mseed, 4 ) );
                break;
            }
            case -228:
            {
                if( !mChar.isMine) StartCoroutine( RPC_miracleBlend_create( mSpos, mOri, mseed, 5 ) );
                break;
            }
            case -229:
            {
                if( !mChar.isMine) StartCoroutine( RPC_miracleBlend_create( mSpos, mOri, mseed, 6 ) );
                break;
            }
            // Codes 241 and 242 call RPC_cast1 with "stickyGum" and 1 or 2. Codes 243 and 244 use
            // "acidicField" with 1 or 2.
            case 241:
            {
                if( !mChar.isMine) 
                StartCoroutine( RPC_cast1( "stickyGum",mSpos, mOri, mseed, 1 ) );
                break;
            }
            case 242:
            {
                if( !mChar.isMine) 
                StartCoroutine( RPC_cast1( "stickyGum",mSpos, mOri, mseed, 2 ) );
                break;
            }
            case 243:
            {
                if( !mChar.isMine) 
                StartCoroutine( RPC_cast1( "acidicField",mSpos, mOri, mseed, 1 ) );
                break;
            }
            case 244:
            {
                if( !mChar.isMine) 
                StartCoroutine( RPC_cast1( "acidicField",mSpos, mOri, mseed, 2 ) );
                break;
            }    
            // Codes 245 to 248 start the stickyGum and acidicField cast coroutines, each with
            // level 1 or 2.
            case 245:
            {
                if( !mChar.isMine) StartCoroutine( RPC_stickyGum_cast( mSpos, mOri, mseed, 1 ) );
                break;
            }
            case 246:
            {
                if( !mChar.isMine) StartCoroutine( RPC_stickyGum_cast( mSpos, mOri, mseed, 2 ) );
                break;
            }
            case 247:
            {
                if( !mChar.isMine) StartCoroutine( RPC_acidicField_cast( mSpos, mOri, mseed, 1 ) );
                break;
            }
            case 248:
            {
                if( !mChar.isMine) StartCoroutine( RPC_acidicField_cast( mSpos, mOri, mseed, 2 ) );
                break;
            }         
            // Unlike the mix, shake and miracleBlend create handlers, codes -245 to -248 call
            // their create handlers directly rather than as coroutines.
            case -245:
            {
                if( !mChar.isMine) RPC_stickyGum_create( mSpos, mOri, mseed, 1 );
                break;
            }
            case -246:
            {
                if( !mChar.isMine) RPC_stickyGum_create( mSpos, mOri, mseed, 2 );
                break;
            }       
            case -247:
            {
                if( !mChar.isMine) RPC_acidicField_create( mSpos, mOri, mseed, 1 );
                break;
            }
            case -248:
            {
                if( !mChar.isMine) RPC_acidicField_create( mSpos, mOri, mseed, 2 );
                break;
            }                     

            // Codes 251 to 254 start RPC_medicalShot with the code minus 250. Each of the negative
            // codes -251 to -254 goes to a differently named _hit handler, not a shared one.
            case 251:
            {
                if( !mChar.isMine) 
                StartCoroutine( RPC_medicalShot( mSpos, mOri, mseed, 1 ) );
                break;
            }
            case 252:
            {
                if( !mChar.isMine) 
                StartCoroutine( RPC_medicalShot( mSpos, mOri, mseed, 2 ) );
                break;
            }
            case 253:
            {
                if( !mChar.isMine) 
                StartCoroutine( RPC_medicalShot( mSpos, mOri, mseed, 3 ) );
                break;
            }
            case 254:
            {
                if( !mChar.isMine) 
                StartCoroutine( RPC_medicalShot( mSpos, mOri, mseed, 4 ) );
                break;
            }
            case -251:
            {
                if( !mChar.isMine) 
                RPC_immuneShot_hit( mSpos, mOri, mseed );
                break;
            }
            case -252:
            {
                if( !mChar.isMine) 
                RPC_boostShot_hit( mSpos, mOri, mseed );
                break;
            }
            case -253:
            {
                if( !mChar.isMine) 
                RPC_heatShot_hit( mSpos, mOri, mseed );
                break;
            }
            case -254:
            {
                if( !mChar.isMine) 
                RPC_lifeShot_hit( mSpos, mOri, mseed );
                break;
            }
            // Code 264 starts RPC_rapidTrance with a fixed 1 as the last argument.
            case 264:
            {
                if( !mChar.isMine) 
                StartCoroutine( RPC_rapidTrance( mSpos, mOri, mseed,1 ) );
                break;
            }

            // Codes 271 and 272 start RPC_gorgonShot with 1 or 2. Code -271 handles the hit for
            // both.
            case 271:
            {
                if( !mChar.isMine) 
                StartCoroutine( RPC_gorgonShot( mSpos, mOri, mseed, 1 ) );
                break;
            }

            case 272:
            {
                if( !mChar.isMine) 
                StartCoroutine( RPC_gorgonShot( mSpos, mOri, mseed, 2 ) );
                break;
            }
            case -271:
            {
                if( !mChar.isMine) 
                RPC_gorgonShot_hit( mSpos, mOri, mseed );
                break;
            }

            // Codes 301 to 304 start RPC_gilShot with the code minus 300; 304 passes 4.
            case 301:
            {
                if( !mChar.isMine) 
                StartCoroutine( RPC_gilShot( mSpos, mOri, mseed, 1 ) );
                break;
            }
            case 302:
            {
                if( !mChar.isMine) 
                StartCoroutine( RPC_gilShot( mSpos, mOri, mseed, 2 ) );
                break;
            }
            case 303:
            {
                if( !mChar.isMine) 
                StartCoroutine( RPC_gilShot( mSpos, mOri, mseed, 3 ) );
                break;
            }
            case 304:
            {
                if( !mChar.isMine) 
                StartCoroutine( RPC_gilShot( mSpos, mOri, mseed, 4 ) );
                break;
            }

            case -301:
            {
                if( !mChar.isMine) 
                RPC_gilShot_hit( mSpos, mOri, mseed );
                break;
            }

            // The backpack codes are not consecutive. Code 322 passes 1 and code 324 passes 2.
            // Codes -321 and -323 call RPC_herbFinder with 1 and 2, and code -322 calls
            // RPC_backpack_hit.
            case 322:
            {
                if( !mChar.isMine) 
                StartCoroutine( RPC_backpack( mSpos, mOri, mseed, 1 ) );
                break;
            }
            case 324:
            {
                if( !mChar.isMine) 
                StartCoroutine( RPC_backpack( mSpos, mOri, mseed, 2 ) );
                break;
            }
            case -321:
            {
                if( !mChar.isMine) 
                RPC_herbFinder( mSpos, mOri, mseed, 1 );
                break;
            }
            case -323:
            {
                if( !mChar.isMine) 
                RPC_herbFinder( mSpos, mOri, mseed, 2 );
                break;
            }
            case -322:
            {
                if( !mChar.isMine) 
                RPC_backpack_hit( mSpos, mOri, mseed );
                break;
            }

            // Codes 331 and 332 start RPC_fourShot, and codes 333 and 334 start RPC_circleShot,
            // each with 1 or 2. Their hits use -331 and -333.
            case 331:
            {
                if( !mChar.isMine) 
                StartCoroutine( RPC_fourShot( mSpos, mOri, mseed, 1 ) );
                break;
            }
            case 332:
            {
                if( !mChar.isMine) 
                StartCoroutine( RPC_fourShot( mSpos, mOri, mseed, 2 ) );
                break;
            }
            case 333:
            {
                if( !mChar.isMine) 
                StartCoroutine( RPC_circleShot( mSpos, mOri, mseed, 1 ) );
                break;
            }
            case 334:
            {
                if( !mChar.isMine) 
                StartCoroutine( RPC_circleShot( mSpos, mOri, mseed, 2 ) );
                break;
            }
            case -331:
            {
                if( !mChar.isMine) 
                RPC_fourShot_hit( mSpos, mOri, mseed );
                break;
            }
            case -333:
            {
                if( !mChar.isMine) 
                RPC_circleShot_hit( mSpos, mOri, mseed );
                break;
            }
 
            // Codes 341 and 342 start RPC_mall with 1 or 2. Codes 343 and 344 do the same for
            // RPC_truceTrading1.
            case 341:
            { 
		    	if( !mChar.isMine) StartCoroutine( RPC_mall( mSpos, mOri, mseed, 1 ) );
                break;
            }
            case 342:
            { 
			    if( !mChar.isMine) StartCoroutine( RPC_mall( mSpos, mOri, mseed, 2 ) );
                break;
            }
            case 343:
            { 
			    if( !mChar.isMine) StartCoroutine( RPC_truceTrading1( mSpos, mOri, mseed, 1 ) );
                break;
            }
            case 344:
            { 
			    if( !mChar.isMine) StartCoroutine( RPC_truceTrading1( mSpos, mOri, mseed, 2 ) );
                break;
            }
            
            // Code 345 calls RPC_mall_setup directly, while code 346 starts RPC_mall_open as a
            // coroutine.
            case 345:
            {

			    if( !mChar.isMine) RPC_mall_setup( mSpos, mOri, mseed );
                break;
            }            
            case 346:
            { 
			    if( !mChar.isMine) StartCoroutine( RPC_mall_open( mSpos, mOri, mseed ) );
               
                break;
            }
            // Codes 347 and 348 have no mChar.isMine check, so RPC_truceTrading2 starts on every
            // receiver, including the one where isMine is true. The two codes pass identical
            // arguments, so their effect here is the same.
            case 347:
            { 
			    StartCoroutine( RPC_truceTrading2( mSpos, mOri, mseed ) );
                break;
            }
            case 348:
            {
			    StartCoroutine( RPC_truceTrading2( mSpos, mOri, mseed ) );
              
              break;
            }
            // Code 349 calls RPC_mall_close directly.
            case 349:
            {

			    if( !mChar.isMine) RPC_mall_close( mSpos, mOri, mseed );
                break;
            }

            // Codes 351 and 352 start RPC_shootingArray, and codes 353 and 354 start RPC_shotgun,
            // each with 1 or 2.
            case 351:
            { 
			    if( !mChar.isMine) StartCoroutine( RPC_shootingArray( mSpos, mOri, mseed, 1 ) );
                break;
            }
            case 352:
            { 
			    if( !mChar.isMine) StartCoroutine( RPC_shootingArray( mSpos, mOri, mseed, 2 ) );
                break;
            }
            case 353:
            { 
			    if( !mChar.isMine) StartCoroutine( RPC_shotgun( mSpos, mOri, mseed, 1 ) );
                break;
            }
            case 354:
            { 
			    if( !mChar.isMine) StartCoroutine( RPC_shotgun( mSpos, mOri, mseed, 2 ) );
                break;
            }
            
            // Code -351 is the regular shootingArray hit and -352 is its separate final hit. Code
            // -353 is the shotgun hit. All three are direct calls.
            case -351:
            {

		    	if( !mChar.isMine) RPC_shootingArray_hit( mSpos, mOri, mseed );
                break;
            }
            case -352:
            {
               
			    if( !mChar.isMine) RPC_shootingArray_finalhit( mSpos, mOri, mseed );
                break;
            }
            
            case -353:
            {
                
			    if( !mChar.isMine) RPC_shotgun_hit( mSpos, mOri, mseed );
                break;
            }

            // Codes 371 and 372 start RPC_millionaire with 1 or 2.
            case 371:
            {
                if( !mChar.isMine) 
                StartCoroutine( RPC_millionaire( mSpos, mOri, mseed, 1 ) );
                break;
            }
            case 372:
            {
                if( !mChar.isMine) 
                StartCoroutine( RPC_millionaire( mSpos, mOri, mseed, 2 ) );
                break;
            }

            // Code 442 reuses RPC_cast1 with "healingField" and a fixed 5. Its cast and create
            // steps use the four-digit codes 4421 and 4422, the create being a direct call.
            case 442:
            {
                if( !mChar.isMine) 
                 StartCoroutine( RPC_cast1( "healingField", mSpos, mOri, mseed, 5 ) );

                break;
            }
            case 4421:
            {
                if( !mChar.isMine) 
                StartCoroutine( RPC_healingField_cast( mSpos, mOri, mseed ) );
                break;
            }
            case 4422:
            {
                if( !mChar.isMine) 
                RPC_healingField_create( mSpos, mOri, mseed );
                break;
            }
            // Code -402 calls RPC_kneeShot_hit directly. Code 402 itself has no case, so it
            // reaches the default branch.
            case -402:
            {
                if( !mChar.isMine) 
                 RPC_kneeShot_hit( mSpos, mOri, mseed );
                break;
            }
            // Code 403 starts RPC_diamondShot with 1, and code -403 is its hit.
            case 403:
            {
                if( !mChar.isMine) 
                StartCoroutine( RPC_diamondShot( mSpos, mOri, mseed, 1 ) );
                break;
            }
            case -403:
            {
                if( !mChar.isMine) 
                 RPC_diamondShot_hit( mSpos, mOri, mseed );
                break;
            }
            // Code 421 starts RPC_fromTheAbove with only the three shared values.
            case 421:
            {
                if( !mChar.isMine) 
                 StartCoroutine( RPC_fromTheAbove( mSpos, mOri, mseed ) );
                break;
            }
            // Code -431 calls RPC_snipeShot_hit directly.
            case -431:
            {
                if( !mChar.isMine) 
                 RPC_snipeShot_hit( mSpos, mOri, mseed );
                break;
            }
            // Code 433 starts RPC_tenShot, and code -433 is its hit.
            case 433:
            {
                if( !mChar.isMine) 
                 StartCoroutine( RPC_tenShot( mSpos, mOri, mseed ) );
                break;
            }
            case -433:
            {
                if( !mChar.isMine) 
                 RPC_tenShot_hit( mSpos, mOri, mseed );
                break;
            }
            // Code 443 starts RPC_extravagance as a coroutine.
            case 443:
            {
                if( !mChar.isMine) 
                 StartCoroutine( RPC_extravagance( mSpos, mOri, mseed ) );
                break;
            }
            // Codes 4341 to 4343 start RPC_contract with the code minus 4340; 4342 passes 2.
            case 4341:
            {
                if( !mChar.isMine) 
                 StartCoroutine( RPC_contract( mSpos, mOri, mseed, 1 ) );

                break;
            }
            case 4342:
            {
                if( !mChar.isMine) 
                 StartCoroutine( RPC_contract( mSpos, mOri, mseed, 2 ) );
                break;
            }
            case 4343:
            {
                if( !mChar.isMine) 
                 StartCoroutine( RPC_contract( mSpos, mOri, mseed, 3 ) );
                 
                break;
            }
            // Codes -4341 to -4343 have no isMine check, so RPC_contract_create runs on every
            // receiver. These labels have no braces, which works only because no locals are
            // declared. A new local here would share scope with the whole switch.
            case -4341:
                RPC_contract_create( mSpos, mOri, mseed, 1 );

                break;
            case -4342:
                RPC_contract_create( mSpos, mOri, mseed, 2 );
                
                break;
            case -4343:
                RPC_contract_create( mSpos, mOri, mseed, 3 );
    
                break;

            // Emotions

            case 500:
            {
                // Code 500 calls RPC_emotion0 directly, without an animation string.
                if( !mChar.isMine) 
                RPC_emotion0( mSpos, mOri, mseed );
                break;
            }
            // Codes 501 to 524 start RPC_emotion with a string naming the emote; the trailing
            // comments label each one. The codes come in runs of 501 to 504, 511 to 514 and 521 to
            // 524. A code in a gap, such as 505, reaches the default branch.
            case 501: // Wave
            {
                if( !mChar.isMine) 
                StartCoroutine( RPC_emotion( "emo_wave", mSpos, mOri, mseed ) );     
                break;
            }
            case 502: // Bow
            {
                if( !mChar.isMine) 
                StartCoroutine( RPC_emotion( "emo_bow", mSpos, mOri, mseed ) );     
                break;
            }
            case 503: // Sit
            {
                if( !mChar.isMine) 
                StartCoroutine( RPC_emotion( "emo_sit", mSpos, mOri, mseed ) );        
                break;
            }
            case 504: // Sleep
            {
                if( !mChar.isMine) 
                StartCoroutine( RPC_emotion( "emo_sleep", mSpos, mOri, mseed ) );                                             
                break;
            }
            case 511: // Laugh
            {
                if( !mChar.isMine) 
                StartCoroutine( RPC_emotion( "emo_laugh", mSpos, mOri, mseed ) );        
                break;
            }
            case 512: // Cry
            {
                if( !mChar.isMine) 
                StartCoroutine( RPC_emotion( "emo_cry", mSpos, mOri, mseed ) );     
                break;
            }
            case 513: // Cheer
            {
                if( !mChar.isMine) 
                StartCoroutine( RPC_emotion( "emo_cheer", mSpos, mOri, mseed ) );        
                break;
            }
            case 514: // Beg
            {
                if( !mChar.isMine) 
                StartCoroutine( RPC_emotion( "emo_beg", mSpos, mOri, mseed ) );        
                break;
            }                          
            case 521: // Chat
            {
                if( !mChar.isMine) 
                StartCoroutine( RPC_emotion( "emo_chat", mSpos, mOri, mseed ) );     
                break;
            }
            case 522: // Pose
            {
                if( !mChar.isMine) 
                StartCoroutine( RPC_emotion( "emo_pose", mSpos, mOri, mseed ) );     
                break;
            }
            case 523: // Battle
            {
                if( !mChar.isMine) 
                StartCoroutine( RPC_emotion( "emo_battle", mSpos, mOri, mseed ) );     
                break;
            }
            case 524: // Dance
            {
                if( !mChar.isMine) 
                StartCoroutine( RPC_emotion( "emo_dance", mSpos, mOri, mseed ) );     
                break;
            }

            // Any code without a case, including 0 from a missing key, is logged and otherwise
            // dropped without throwing. Code 2 would log "Unknown Action Code:2", since
            // String.Concat formats the boxed int with ToString.
            default:
            {
                UnityEngine.Debug.LogError( System.String.Concat( "Unknown Action Code:", code ) );
            break;
            }
        }

        // The explicit return ends the void method. Coroutines started above keep running after it
        // returns.
        return;
    }

}
