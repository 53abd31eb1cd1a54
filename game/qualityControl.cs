using UnityEngine;

[System.Serializable]
public class qualityControl : MonoBehaviour {
	public int mQuality = 3;
	public virtual void  Start (){
		// Removes this object when the current quality level is below mQuality.
		if(QualitySettings.GetQualityLevel() < mQuality){
			Destroy(gameObject);
		}
	}
}
