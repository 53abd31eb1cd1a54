/*
 * Runs a cyclone that plays its create and root animations over about one second once Init is
 * started, then steers toward the target and periodically damages characters nearby. FixedUpdate
 * only fades the audio until Init sets bPlay. Destruct sets bEnd, which stops steering and damage
 * and turns later Destruct calls into no-ops. The cyclone ends after ten seconds, or earlier if
 * the owner or target is lost or either one's hp drops to zero.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class Ewiniar_cyclone : MonoBehaviour 
{
    private bool bPlay = false;
    private bool bEnd = false;

    private float StartTime;
    private float hitDelta;
    private Vector3 vTargetDir = Vector3.zero;

    GameObject Owner = null;
	
    CharacterControl cOwner = null;
	CharacterControl cTarget = null;

    GameObject Target = null;
	
    public Ewiniar_cyclone() { }
    public virtual IEnumerator  Init(GameObject nOwner,  GameObject nTarget)
    {
        StartTime = Time.time;
        // The first damage tick comes half a second after Init, and later ticks come every 0.35
        // seconds.
        hitDelta = Time.time + 0.5F;
        vTargetDir = Vector3.zero;

        Owner = nOwner;
        Target = nTarget;
        cOwner = (CharacterControl)Owner.GetComponent(typeof(CharacterControl));
        cTarget = (CharacterControl)Target.GetComponent(typeof(CharacterControl));

        this.animation.Play( "create" );
        this.animation.wrapMode = WrapMode.Once;
        yield return new WaitForSeconds(0.5f);

        this.animation.Play( "root" );
        this.animation.wrapMode = WrapMode.Loop;
        yield return new WaitForSeconds(0.5f);

        bPlay = true;
    }


    public virtual void FixedUpdate()
    {
        if (audio)
        {
            float vDeltaTime = Time.time - StartTime;

            // The volume ramps up over the first second, then holds at 1. After ten seconds it
            // falls: at 10.25 s it is 2 × 0.25 = 0.5, and it reaches 0 at 10.5 s.
            if (vDeltaTime < 1.0f)
                audio.volume = vDeltaTime;
            else if (vDeltaTime > 10.0f)
                audio.volume = 2.0f * (10.5f - vDeltaTime);
            else
                audio.volume = 1.0f;
        }

        if (bPlay && !bEnd)
        {
			if( !Owner || !Target ) { StartCoroutine( Destruct() ); return; }
			if( !cOwner || !cTarget ) { StartCoroutine( Destruct() ); return; }

			// This check does not return, so steering and a damage tick can still run in this
			// step.
			if( cOwner.hp <= 0 || cTarget.hp <= 0 ) StartCoroutine( Destruct() );

            if (Time.time > StartTime + 10.0f)
            {
				StartCoroutine( Destruct() );
            }
            else
            {
	            // Adding a quarter of the offset and then renormalizing keeps the speed at 4 units
	            // per second while turning gradually toward the target.
	            vTargetDir += 0.25f * (Target.transform.position - transform.position);
	            vTargetDir = 4.0f * vTargetDir.normalized;
	            transform.Translate(vTargetDir * Time.deltaTime);
	
	
	            if (Time.time > hitDelta)
	            {
	                hitDelta = Time.time + 0.35F;
	
	                // Subtracting the owner's layer bit keeps the owner's layer out of the search.
	                int layerMask = 130816 - (1 << Owner.layer);
	
					UnityScript.Lang.Array catched = Damage.FindAreaTarget(transform.position, 2.0F, 6.0F, layerMask);
	
					foreach(UnityEngine.GameObject inCatched in catched)
	                {
	                    CharacterControl cCatched = (CharacterControl)inCatched.GetComponent(typeof(CharacterControl));
	
	                    // Damage is sent only for characters whose isMine flag is true.
	                    if (cCatched && cCatched.isMine == true)
			           {
	                        cCatched.RPC_AddEffectDamage(31,
	                                                     cOwner.talAdjust(15),
	                                                     0, 0, Vector3.zero, cOwner.ActorNr);
			            }
	                }
	
	
		        }
            }
        }
    }

    public virtual IEnumerator Destruct()
    {
        // The bEnd guard means the destroy animation and Destroy run only once, however many times
        // this is started.
        if (!bEnd)
        {
            bEnd = true;

            this.animation.Play( "destroy" );
            this.animation.wrapMode = WrapMode.Once;
            yield return new WaitForSeconds(0.5f);

            Destroy(this.gameObject);
        }
    }

    public virtual void Main()
    { }
}
