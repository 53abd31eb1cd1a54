using UnityEngine;

[System.Serializable]
public class TerrainScript : MonoBehaviour {
	public virtual void  Start (){
		// Quality level 3 or below hides terrain detail objects entirely.
		if (QualitySettings.GetQualityLevel() <= 3)
			Terrain.activeTerrain.detailObjectDistance = 0;
	}
}
