/*
 * Snowman model that, after Init with an owner, copies the owner's rotation, scales to the owner's
 * collider height, then follows the owner's position each frame until the owner's actionState
 * leaves "snowMan" or its control is gone, when it destroys itself.
 */
using UnityEngine;


[System.Serializable]
public class Penguin_snowMan : MonoBehaviour {

	private GameObject m_owner ;
	private CharacterControl m_ownerControl ;

	

	private bool m_isInited = false ;
	private bool m_preUpdateDone	=		false;

    public Penguin_snowMan()
    {

    }
  
    public virtual void Init(GameObject nOwner)
    {
		if(  nOwner  )
		{
			m_isInited			=		true ;
			
			m_owner = nOwner ;
			m_ownerControl = (CharacterControl)nOwner.GetComponent(typeof(CharacterControl));
			
			
			// 方向设置为与持有者一致

			transform.rotation		=		nOwner.transform.rotation	;

			
			// 大小设置为和持有者差不多

			float aSize = m_owner.collider.bounds.size.y ; 
			// Only heights above 1 rescale, so smaller owners keep the prefab scale; height 2
			// gives scale 2.
			if( aSize > 1.0f )
			{
				transform.localScale = aSize * Vector3.one ;
			}
		}

    }

    public virtual void Update()
    {
		if( m_isInited  &&  !m_preUpdateDone  )
		{
			if( !m_ownerControl )
			{
				m_preUpdateDone = true ;
				
				Object.Destroy ( gameObject );

				return ;
			}

			
			if( m_ownerControl.actionState == "snowMan" )	transform.position	=	m_owner.transform.position	;
			else
			{
				m_preUpdateDone = true ;

				Object.Destroy ( gameObject );
			}
		}

    }

}
