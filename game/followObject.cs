using UnityEngine;

[System.Serializable]
[AddComponentMenu("Physics/followObject")]
public class followObject : MonoBehaviour {
	/// <summary>
	/// The followed object; while it is unset, Start records nothing and LateUpdate does nothing.
	/// </summary>
	public GameObject alsx;
	public eFollowObjectMode followMode;
	public eFollowObjectOption followOption;
	public Vector3  posOffset;
	public Vector3  rotOffset;
	/// <summary>
	/// The per-frame Lerp fraction is Time.deltaTime divided by this; at 60 fps and 1.0, each frame
	/// closes about one sixtieth of the gap.
	/// </summary>
	public float lagTime = 1.0f;
	/// <summary>
	/// Kite mode multiplies the height it gains from the target pulling away by this.
	/// </summary>
	public int kitePower;

	Transform _trans;
	Vector3 offset;
	Vector3 angOffset;
	Vector3 prePos;
	Vector3 preAng;
	Vector3 forward;
	float posDistance;
	float kiteDistance;

	public virtual void  Start (){
		_trans = transform;
		if(alsx){
			// Offsets are captured once, so FixedToTarget keeps the position and Euler angle
			// difference the two objects had at start.
			offset = alsx.transform.position - _trans.position;
			angOffset = alsx.transform.eulerAngles - _trans.eulerAngles;
			prePos = _trans.position;
			preAng = _trans.localEulerAngles;
			forward = _trans.forward;
			// posDistance stays fixed as the radius that DragBehind, LagBehind and Kite keep from
			// the target.
			posDistance = Vector3.Distance(alsx.transform.position, prePos);
			kiteDistance = posDistance;
		}
	}

	public virtual void  LateUpdate (){
		if (_trans && alsx) {
			switch(followMode)
			{
				case eFollowObjectMode.FixedToTarget:
					if(followOption != eFollowObjectOption.RotationOnly){
						_trans.position = alsx.transform.position - offset ;
					}
					if(followOption != eFollowObjectOption.PositionOnly){
						_trans.rotation = Quaternion.Euler(alsx.transform.eulerAngles - angOffset);
					}
					break;
				case eFollowObjectMode.DragBehind:
					if(followOption != eFollowObjectOption.RotationOnly){
						 // Points from the target, raised by offset.y, toward the last position.
						 // With the target at the origin, offset.y 0, prePos (0,0,-5) and
						 // posDistance 5, the follower stays at (0,0,-5).
						 Vector3 v = prePos - alsx.transform.position + Vector3.up * offset.y;
						 v = v.normalized;
						v = alsx.transform.position + posDistance * v - Vector3.up * offset.y;
						this.transform.position = v;
						prePos = v;
					}
					if(followOption != eFollowObjectOption.PositionOnly){
						// Faces away from the target, then applies the starting local angles.
						this.transform.rotation = Quaternion.LookRotation(_trans.position - alsx.transform.position +  Vector3.up * offset.y , Vector3.up)* Quaternion.Euler(preAng) ;
					}
					break;
				case eFollowObjectMode.LagBehind:
					if(followOption != eFollowObjectOption.RotationOnly){
						 Vector3 v = prePos - alsx.transform.position +  Vector3.up * offset.y ;
						 v = v.normalized;
						this.transform.position = Vector3.Lerp(prePos,alsx.transform.position + posDistance * v - Vector3.up * offset.y ,Time.deltaTime / lagTime);
						prePos = transform.position ;
					}
					if(followOption != eFollowObjectOption.PositionOnly){
						this.transform.rotation = Quaternion.LookRotation(_trans.position - alsx.transform.position , Vector3.up)* Quaternion.Euler(preAng) ;
					}
					break;
				case eFollowObjectMode.Kite:
					 Vector3 dir = prePos - alsx.transform.position +  Vector3.up * offset.y ;
					 dir = dir.normalized;
					// Height is how far the target has pulled away since last frame and is never
					// negative; going from 10 to 12 units lifts the follower by 2 times kitePower.
					float height =  Mathf.Max( Vector3.Distance(alsx.transform.position , prePos)  -  kiteDistance  ,0 ) ;
					this.transform.position = Vector3.Lerp(prePos,alsx.transform.position + posDistance * dir - Vector3.up * offset.y + Vector3.up * height * kitePower  ,Time.deltaTime / lagTime);
					prePos = transform.position ;
					kiteDistance = Vector3.Distance( alsx.transform.position , prePos );
					// Kite always faces the target and ignores followOption.
					this.transform.rotation = Quaternion.LookRotation(alsx.transform.position - _trans.position, Vector3.up)* Quaternion.Euler(rotOffset) ;
					break;
			}
		}
	}

	public void  Main (){}
}
