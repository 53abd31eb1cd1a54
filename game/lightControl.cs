using UnityEngine;

[System.Serializable]
public class lightControl : MonoBehaviour {
	public virtual void  FixedUpdate (){
		// Within 50 units of the main camera the light uses automatic mode; farther away it is lit
		// per vertex.
		if(Vector3.Distance(transform.position,Camera.main.transform.position)<=50){
			light.renderMode = LightRenderMode.Auto;
		} else {
			light.renderMode = LightRenderMode.ForceVertex;
		}
	}
}
