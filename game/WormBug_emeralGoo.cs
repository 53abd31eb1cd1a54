/*
 * Runs a timed ground patch that lasts ten seconds or until its owner object is gone. Once, after
 * 0.3 seconds, it bends its child mesh to follow the ground. After Initialize, on the owner's own
 * client only, it applies a sticky status every half second to living characters nearby.
 */
using UnityEngine;


[System.Serializable]
public class WormBug_emeralGoo : MonoBehaviour {
	float curTime = 0f;
	float timeFloor = 0f;
	GameObject ObjectOwner;
	int ObjectOwnerID;
	CharacterControl characterControl;
	bool isSet = false;
	bool bInitialized = false; 
	
	public void Initialize(int OwnerID)
	{
		// The actor number must be a key in PhotonClient.ActorNrList. Until this runs, Update
		// still deforms and expires the patch but never applies status.
		ObjectOwner = (GameObject)PhotonClient.ActorNrList[OwnerID];
		characterControl = (CharacterControl) ObjectOwner.GetComponent(typeof(CharacterControl));
		ObjectOwnerID = OwnerID;
		bInitialized = true;
	}
	
	public void Update () {
		curTime += Time.deltaTime;
		timeFloor -= Time.deltaTime;
		// Destroy only takes effect at the end of the frame, so the rest of this Update still runs
		// on the last frame.
		if(curTime >= 10f || ObjectOwner == null)
			Destroy(gameObject);
		if(!isSet){
			if(curTime > 0.3f){
				//line벡터
				RaycastHit Hit = new RaycastHit();
				int NormalMapLayerMask = 1 << 0;
				Transform child = transform.Find("WormBug_emeraldGoo");
				Vector3[] vertices = child.GetComponent<MeshFilter>().mesh.vertices;
				for(int i = 0; i < vertices.Length; i++){
					// Each vertex is cast straight down from one unit above its world position,
					// against layer 0 only. On a hit its z is shifted by the hit's local z; a
					// vertex with no hit keeps its shape.
					if(Physics.Raycast(transform.TransformPoint(vertices[i]) + Vector3.up, -Vector3.up, out Hit,Mathf.Infinity,NormalMapLayerMask)){
						vertices[i].z = transform.InverseTransformPoint(Hit.point).z + vertices[i].z;
					}
				}
				child.GetComponent<MeshFilter>().mesh.vertices = vertices;
				isSet = true;
			}
		}
		
		if(bInitialized && characterControl.isMine){
			// timeFloor starts at 0, so the first pulse fires on the first owned frame, then about
			// every 0.5 seconds.
			if(timeFloor <= 0){
				// Removes the owner's layer bit from a fixed mask. For example, an owner on layer
				// 9 gives 130816 - 512 + 2 = 130306.
				int layer_mask = 130816 - (1 << ObjectOwner.layer) + 2;

				UnityScript.Lang.Array enemyList_ = Damage.FindAreaTarget(transform.position, 3.2f, 2f, layer_mask);
				foreach (GameObject target in enemyList_)
				{
					CharacterControl ttargetC_ = (CharacterControl) target.GetComponent(typeof(CharacterControl));
					if (ttargetC_ != null && ttargetC_.hp > 0)
					{
						ttargetC_.RPC_AddStatus("sticky", 2, 1, 0, characterControl.ActorNr);
					}
				}
				timeFloor = 0.5f;
			}
		}
	}
}
