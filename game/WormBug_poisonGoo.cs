/*
 * Runs the same timed ground patch as WormBug_emeralGoo: a ten-second lifetime, removal once the
 * owner is gone, and a single mesh drape onto the ground after 0.3 seconds. The difference is its
 * half-second pulse on the owner's client, which gives each living character in range both sticky
 * and poison.
 */
using UnityEngine;


[System.Serializable]
public class WormBug_poisonGoo : MonoBehaviour {
	float curTime = 0f;
	float timeFloor = 0f;
	GameObject ObjectOwner;
	int ObjectOwnerID;
	CharacterControl characterControl;
	bool isSet = false;
	bool bInitialized = false; 
	
	public void Initialize(int OwnerID)
	{
		// Sets the owner used by the lifetime check and the pulse. Before this call no status is
		// ever applied.
		ObjectOwner = (GameObject)PhotonClient.ActorNrList[OwnerID];
		characterControl = (CharacterControl) ObjectOwner.GetComponent(typeof(CharacterControl));
		ObjectOwnerID = OwnerID;
		bInitialized = true;
	}
	
	public void Update () {
		curTime += Time.deltaTime;
		timeFloor -= Time.deltaTime;
		// The owner check runs every frame, so the patch goes away as soon as its owner object is
		// destroyed.
		if(curTime >= 10f || ObjectOwner == null)
			Destroy(gameObject);
		if(!isSet){
			if(curTime > 0.3f){
				//line벡터
				RaycastHit Hit = new RaycastHit();
				int NormalMapLayerMask = 1 << 0;
				// The child is looked up under this exact name, so the prefab must contain a child
				// called WormBug_emeraldGoo.
				Transform child = transform.Find("WormBug_emeraldGoo");
				Vector3[] vertices = child.GetComponent<MeshFilter>().mesh.vertices;
				for(int i = 0; i < vertices.Length; i++){
					// The downward ray from one unit above each vertex hits only layer 0. Vertices
					// that miss are left unchanged.
					if(Physics.Raycast(transform.TransformPoint(vertices[i]) + Vector3.up, -Vector3.up, out Hit,Mathf.Infinity,NormalMapLayerMask)){
						vertices[i].z = transform.InverseTransformPoint(Hit.point).z + vertices[i].z;
					}
				}
				child.GetComponent<MeshFilter>().mesh.vertices = vertices;
				isSet = true;
			}
		}
		
		if(bInitialized && characterControl.isMine){
			if(timeFloor <= 0){
				// Pulses only on the owner's client and never target the owner's own layer.
				int layer_mask = 130816 - (1 << ObjectOwner.layer) + 2;

				UnityScript.Lang.Array enemyList_ = Damage.FindAreaTarget(transform.position, 3.2f, 2f, layer_mask);
				foreach (GameObject target in enemyList_)
				{
					CharacterControl ttargetC_ = (CharacterControl) target.GetComponent(typeof(CharacterControl));
					if (ttargetC_ != null && ttargetC_.hp > 0)
					{
						ttargetC_.RPC_AddStatus("sticky", 2, 1, 0, characterControl.ActorNr);
						// Poison is added right after sticky, on every pulse, for each target that
						// passes the hp check.
						ttargetC_.RPC_AddStatus("poison", 12, 1, 0, characterControl.ActorNr);
					}
				}
				timeFloor = 0.5f;
			}
		}
	}
}
