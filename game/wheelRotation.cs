using UnityEngine;

[System.Serializable]
[AddComponentMenu("Physics/wheelRotation")]
public class wheelRotation : MonoBehaviour {
	public float rotateX;
	public float rotateY;
	public float rotateZ;
	public bool useWorldRotation;
	private Vector3 pos;

    public virtual void Start() => pos = transform.position;

    public virtual void FixedUpdate (){
		// Rotation is proportional to distance moved since the last turn; with rotateX 30 and a
		// 0.5 unit move, the object turns 15 degrees.
		float distance = (transform.position - pos).magnitude;
		if ( distance != 0){
			if (useWorldRotation )
				transform.Rotate(rotateX * distance ,rotateY * distance ,rotateZ * distance, Space.World);
			else
				transform.Rotate(rotateX * distance ,rotateY * distance ,rotateZ * distance);
			// pos only updates after movement, so frames without movement add no rotation.
			pos = transform.position;
		}
	}
}
