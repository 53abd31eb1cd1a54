/*
 * Fires seven child particle emitters in staggered patterns: player contact with the trigger arms
 * them for 30 seconds, and Update re-evaluates once a second, turning each emitter on or off by
 * its own cycle over whole seconds since Game.mGameTime.
 */
using UnityEngine;
using System;
using Boo.Lang.Runtime;

[System.Serializable]
public class ZappaFrameTurret : MonoBehaviour
{
	private float mLastTrigger;
	private float mNextTime;
	private ParticleEmitter[] turrets;

    public void Awake()
	{
		turrets= new ParticleEmitter[7];
		for(int i=0;i<7;i++)
		{
			Transform trans = this.transform.Find(RuntimeServices.op_Addition("Turret",i+1));
			// A missing child leaves a null slot, which Update skips.
			if(trans)turrets[i]=trans.particleEmitter;
			else Debug.Log(RuntimeServices.op_Addition("Warning cannot find Turret",i+1));
		}
	}

    public void OnTriggerStay(Collider mCollider)
	{
		if(mCollider.gameObject.tag=="Player")
		{	
			mLastTrigger=Time.time+30;
		}
	}

    public void Update()
	{
		if(turrets!=null)
		{
			if(mNextTime<=Time.time)
			{
				mNextTime=Time.time+1;
				if(mLastTrigger>Time.time)
				{
					// Example: time_now 9 gives 9%7=2, so turret 1 emits and turret 2 does not; at
					// remainder 3 both emit.
					int time_now = Mathf.FloorToInt(Time.time-Game.mGameTime);
					for(int i=0;i<7;i++)
					{
						ParticleEmitter mEmitter = turrets[i];
						if(mEmitter)
						{		
							int n = i+1;					
							if(n==1){
								if(time_now%7<=3){
									mEmitter.emit=true;
								}else{
									mEmitter.emit=false;
								}
							}else if(n==2){
								if(time_now%7>=3){
									mEmitter.emit=true;
								}else{
									mEmitter.emit=false;
								}
							}else if(n==3){
								if((time_now+1)%6<=3){
									mEmitter.emit=true;
								}else{
									mEmitter.emit=false;
								}
							}else if(n==4){
								if((time_now+2)%6>3){
									mEmitter.emit=true;
								}else{
									mEmitter.emit=false;
								}
							}else if(n==5){
								if((time_now+2)%5>3){
									mEmitter.emit=true;
								}else{
									mEmitter.emit=false;
								}
							}else if(n==6){
								if((time_now+3)%5>3){
									mEmitter.emit=true;
								}else{
									mEmitter.emit=false;
								}
							}else if(n==7){
								// Turret 7 emits only when (time_now+2)%4 is 3, one second in
								// four.
								if((time_now+2)%4>2){
									mEmitter.emit=true;
								}else{
									mEmitter.emit=false;
								}
							}
						}
					}
				}else{
					// After 30 seconds without player contact, every cached emitter is switched
					// off.
					for(int i=0;i<7;i++){
					   if(turrets[i]!=null)turrets[i].emit=false;
					}
				}
			}
		}			
	}
}
