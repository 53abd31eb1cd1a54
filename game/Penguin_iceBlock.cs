/*
 * Ice area that, after Init, expires at an absolute time and, while its owner lives, applies the
 * "ice" status about once a second, on the owner's client only, to nearby targets that lack it.
 * Update does nothing until Init has run.
 */
using UnityEngine;


[System.Serializable]
public class Penguin_iceBlock : MonoBehaviour {

public int mLife ;

public int mLv ;


private bool m_isInited = false ;
private GameObject m_owner ;
private CharacterControl m_ownerControl ;

private float m_timer_check ;


/// Constructor
public Penguin_iceBlock()
{
	mLife = 12	;	 

	mLv = 1		;
}


public virtual   void Init( int  nLife ,   int  nLv ,   GameObject  nOwner  )
{
	// Stored as an absolute expiry time: nLife 12 at Time.time 100.4 gives 112.
	mLife		= (int)(nLife + Time.time);
	
	mLv			= nLv		;
	
	m_owner 	= nOwner 	;
	
	if( m_owner  )  m_ownerControl = (CharacterControl)m_owner.GetComponent(typeof(CharacterControl));

	if( !m_ownerControl  )  Object.Destroy ( gameObject );

	// The first check falls 1.1 to 1.9 seconds after Init, and later ones come every second.
	m_timer_check = Time.time + 1.0f + Random.Range(0.1f,0.9f);

	m_isInited	=		true ;
}

public virtual   void Update()
{
    if( m_isInited )
    {	
	   if( mLife < Time.time )  Object.Destroy( gameObject );

	   else if( !m_ownerControl )  Object.Destroy( gameObject );  // 术者已不存在
	
	   else if( m_ownerControl.hp < 0 )  Object.Destroy( gameObject );  // 术者已死亡

	   else if( m_ownerControl.isMine  &&  (m_timer_check < Time.time) )
	   {
	   		m_timer_check = Time.time + 1.0f ;
	   		
	   		int aiisLayer = 130816 - (1<<m_owner.layer) ;
	   		
	   		// The second argument grows by 3 per level: level 1 gives 9, level 2 gives 12.
	   		UnityScript.Lang.Array targets = Damage.FindAreaTarget( transform.position  ,  6 + 3*mLv  ,  6.0f   ,   aiisLayer  ) ;
	   		
	   		foreach( GameObject item in targets ) 
	   		{
	   			GameObject atempTarget = (GameObject)item ;
	   			
	   			CharacterControl aTmpControl = (CharacterControl)atempTarget.GetComponent(typeof(CharacterControl));
	   			
	   			if( aTmpControl  &&  !aTmpControl.hasStatus("ice")  ) 
	   			{
	   				aTmpControl.RPC_AddStatus( "ice" ,  mLv  ,  2  ,  0  ,   m_ownerControl.ActorNr ) ;
	   			}
	   		}
	   		
	   } 
    }
}

}
