using System.Collections;
using UnityEngine;

// The Monkey's skill parts, held on the Monkey's object as its prefab held them; each start runs the
// skill's coroutine for the Monkey beside it.
[RequireComponent(typeof(Monkey_worldIgnition_cast), typeof(Monkey_worldIgnition_hit), typeof(Monkey_groundLock_cast))]
[RequireComponent(typeof(Monkey_groundLock_hit), typeof(Monkey_gadina_cast), typeof(Monkey_planetBreaker))]
[RequireComponent(typeof(Monkey.Monkey_earthPulse), typeof(Monkey_earthPulse_hit), typeof(Monkey_stoneHammer_cast))]
[RequireComponent(typeof(Monkey_stoneHammer_fire), typeof(Monkey_buiten_cast), typeof(Monkey_runicSand))]
[RequireComponent(typeof(Monkey_lavu_cast), typeof(Monkey_upheaval), typeof(Monkey_upheaval0))]
[RequireComponent(typeof(Monkey_mikeBlink1), typeof(Monkey_mikeBlink2), typeof(MonkeyFireKeepCast))]
[RequireComponent(typeof(MonkeyInstantBlaze), typeof(MonkeyEarthGuard), typeof(MonkeyPhoenixArmorCast))]
[RequireComponent(typeof(MonkeyPhoenixArmorNAttack), typeof(MonkeyPhoenixArmorBlazingForm), typeof(MonkeyPhoenixArmorBlazingForm0))]
[RequireComponent(typeof(MonkeyGadinaArmorCast), typeof(MonkeyGadinaArmorNAttack1), typeof(MonkeyGadinaArmorNAttack2))]
[RequireComponent(typeof(MonkeyGadinaArmorNAttack3), typeof(MonkeyGadinaArmorSentinalGuard), typeof(MonkeyGadinaArmorSentinalGuard0))]
[RequireComponent(typeof(MonkeyVolcanicEruptionCast), typeof(MonkeySummonGaosCast))]
public partial class Monkey : MonoBehaviour {
 // The earth pulse's cast under the name RPC_earthPulse gives it; the global Monkey_earthPulse is the pulse it
 // fires (its Awake makes its object a flying projectile), which the Monkey's object cannot hold.
 public class Monkey_earthPulse : MonoBehaviour { virtual public IEnumerator start(Vector3 mPos, Vector3 tDir){ return new EarthPulseGenerator(mPos, tDir, GetComponent<Monkey>()).GetEnumerator(); } }
}
/// <summary>
/// Every part here only builds its coroutine and returns it unstarted, so the caller must start it.
/// The routine works on the Monkey found on this same object, looked up anew on each call. The
/// RequireComponent list on Monkey is what puts each part beside it, so a new part needs an entry
/// there too.
/// </summary>
public class Monkey_worldIgnition_cast : MonoBehaviour { virtual public IEnumerator start(int tID, int sLv){ return new Monkey.WorldIgnitionRoutine(tID, sLv, GetComponent<Monkey>()).GetEnumerator(); } }
public class Monkey_worldIgnition_hit : MonoBehaviour { virtual public IEnumerator start(int tID, int sLv){ return new Monkey.WorldIgnitionEffectRoutine(tID, sLv, GetComponent<Monkey>()).GetEnumerator(); } }
public class Monkey_groundLock_cast : MonoBehaviour { virtual public IEnumerator start(int tID, int sLv){ return new Monkey.GroundLockRoutine(tID, sLv, GetComponent<Monkey>()).GetEnumerator(); } }
/// <summary>
/// Unlike the cast, the hit takes a world position and a hitID instead of a target and a skill
/// level.
/// </summary>
public class Monkey_groundLock_hit : MonoBehaviour { virtual public IEnumerator start(Vector3 hitPos, int hitID){ return new Monkey.GroundLockHitRoutine(hitPos, hitID, GetComponent<Monkey>()).GetEnumerator(); } }
/// <summary>
/// Takes only the skill level; no target or position is passed in.
/// </summary>
public class Monkey_gadina_cast : MonoBehaviour { virtual public IEnumerator start(int sLv){ return new Monkey.GadinaRoutine(sLv, GetComponent<Monkey>()).GetEnumerator(); } }
public class Monkey_planetBreaker : MonoBehaviour { virtual public IEnumerator start(Vector3 mPos, Vector3 tDir){ return new Monkey.PlanetBreakerRoutine(mPos, tDir, GetComponent<Monkey>()).GetEnumerator(); } }
/// <summary>
/// This is the hit side of the earth pulse. Its cast is the nested Monkey.Monkey_earthPulse, not
/// the global pulse class.
/// </summary>
public class Monkey_earthPulse_hit : MonoBehaviour { virtual public IEnumerator start(Vector3 hitPos){ return new Monkey.EarthPulseHitGenerator(hitPos, GetComponent<Monkey>()).GetEnumerator(); } }
public class Monkey_stoneHammer_cast : MonoBehaviour { virtual public IEnumerator start(int tID, int sLv){ return new Monkey.StoneHammerCastGenerator(tID, sLv, GetComponent<Monkey>()).GetEnumerator(); } }
public class Monkey_stoneHammer_fire : MonoBehaviour { virtual public IEnumerator start(Vector3 mPos, int sLv){ return new Monkey.StoneHammerFireGenerator(mPos, sLv, GetComponent<Monkey>()).GetEnumerator(); } }
public class Monkey_buiten_cast : MonoBehaviour { virtual public IEnumerator start(int sLv){ return new Monkey.BuitenGenerator(sLv, GetComponent<Monkey>()).GetEnumerator(); } }
public class Monkey_lavu_cast : MonoBehaviour { virtual public IEnumerator start(int sLv){ return new Monkey.LavuCastGenerator(sLv, GetComponent<Monkey>()).GetEnumerator(); } }
public class Monkey_upheaval : MonoBehaviour { virtual public IEnumerator start(Vector3 mPos, Vector3 tDir){ return new Monkey.UpheavalGenerator(mPos, tDir, GetComponent<Monkey>()).GetEnumerator(); } }
/// <summary>
/// This part and the others ending in 0 take only a position, while their namesakes also take a
/// direction.
/// </summary>
public class Monkey_upheaval0 : MonoBehaviour { virtual public IEnumerator start(Vector3 mPos){ return new Monkey.Upheaval0Generator(mPos, GetComponent<Monkey>()).GetEnumerator(); } }
public class Monkey_mikeBlink1 : MonoBehaviour { virtual public IEnumerator start(Vector3 mPos, Vector3 tDir){ return new Monkey.MikeBlink1Generator(mPos, tDir, GetComponent<Monkey>()).GetEnumerator(); } }
/// <summary>
/// Takes no arguments, so the routine has only the Monkey's own state to work from.
/// </summary>
public class Monkey_mikeBlink2 : MonoBehaviour { virtual public IEnumerator start(){ return new Monkey.MikeBlink2Generator(GetComponent<Monkey>()).GetEnumerator(); } }
/// <summary>
/// Fire keep has no routine of its own here. It runs the Monkey's fireBall with the same four
/// arguments, so a change to fireBall changes this skill too.
/// </summary>
public class MonkeyFireKeepCast : MonoBehaviour { virtual public IEnumerator start(Vector3 mPos, Vector3 tDir, int tID, int sLv){ return GetComponent<Monkey>().fireBall(mPos, tDir, tID, sLv); } }
public class MonkeyInstantBlaze : MonoBehaviour { virtual public IEnumerator start(Vector3 mPos, Vector3 tDir, int tID){ return GetComponent<Monkey>().instantBlaze(mPos, tDir, tID); } }
public class MonkeyEarthGuard : MonoBehaviour { virtual public IEnumerator start(Vector3 mPos, Vector3 tDir, int tID){ return GetComponent<Monkey>().earthGuard(mPos, tDir, tID); } }
/// <summary>
/// The phoenix armor cast runs the Monkey's fireAvatar directly.
/// </summary>
public class MonkeyPhoenixArmorCast : MonoBehaviour { virtual public IEnumerator start(){ return GetComponent<Monkey>().fireAvatar(); } }
/// <summary>
/// Normal attacks in phoenix armor reuse nAttack1 unchanged, with the same arguments.
/// </summary>
public class MonkeyPhoenixArmorNAttack : MonoBehaviour { virtual public IEnumerator start(Vector3 mPos, Vector3 tDir, int tID){ return GetComponent<Monkey>().nAttack1(mPos, tDir, tID); } }
public class MonkeyPhoenixArmorBlazingForm : MonoBehaviour { virtual public IEnumerator start(Vector3 mPos, Vector3 tDir){ return new Monkey.BlazingFormGenerator(mPos, tDir, GetComponent<Monkey>()).GetEnumerator(); } }
public class MonkeyPhoenixArmorBlazingForm0 : MonoBehaviour { virtual public IEnumerator start(Vector3 mPos){ return new Monkey.BlazingForm0Generator(mPos, GetComponent<Monkey>()).GetEnumerator(); } }
/// <summary>
/// The gadina armor cast runs EarthFormGenerator.
/// </summary>
public class MonkeyGadinaArmorCast : MonoBehaviour { virtual public IEnumerator start(){ return new Monkey.EarthFormGenerator(GetComponent<Monkey>()).GetEnumerator(); } }
public class MonkeyGadinaArmorNAttack1 : MonoBehaviour { virtual public IEnumerator start(Vector3 mPos, Vector3 tDir){ return new Monkey.GadinaAttackGenerator(mPos, tDir, GetComponent<Monkey>()).GetEnumerator(); } }
public class MonkeyGadinaArmorNAttack2 : MonoBehaviour { virtual public IEnumerator start(){ return new Monkey.GadinaArmorNAttack2Generator(GetComponent<Monkey>()).GetEnumerator(); } }
public class MonkeyGadinaArmorNAttack3 : MonoBehaviour { virtual public IEnumerator start(){ return new Monkey.GadinaArmorNAttack3Generator(GetComponent<Monkey>()).GetEnumerator(); } }
public class MonkeyGadinaArmorSentinalGuard : MonoBehaviour { virtual public IEnumerator start(Vector3 mPos, Vector3 tDir){ return new Monkey.GadinaArmorSentinalGuardGenerator(mPos, tDir, GetComponent<Monkey>()).GetEnumerator(); } }
public class MonkeyGadinaArmorSentinalGuard0 : MonoBehaviour { virtual public IEnumerator start(Vector3 mPos){ return new Monkey.GadinaArmorSentinalGuard0Generator(mPos, GetComponent<Monkey>()).GetEnumerator(); } }
public class MonkeyVolcanicEruptionCast : MonoBehaviour { virtual public IEnumerator start(Vector3 mPos){ return new Monkey.VolcanicEruptionCastGenerator(mPos, GetComponent<Monkey>()).GetEnumerator(); } }
public class MonkeySummonGaosCast : MonoBehaviour { virtual public IEnumerator start(){ return new Monkey.SummonGaosCastGenerator(GetComponent<Monkey>()).GetEnumerator(); } }
