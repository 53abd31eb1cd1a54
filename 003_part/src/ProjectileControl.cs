using UnityEngine;

[System.Serializable]
[AddComponentMenu("MissionControl/ProjectileControl")]
public class ProjectileControl : MonoBehaviour
{
	public float life;
	public float dmg;
	public Vector3 velocity;
	public int OwnerID;
	public bool isInitialized = false;
	public bool isDestroyed = false;
	
	
	public virtual void Init(int nOwnerID)
	{
		// Only the first call made before destruction sets the owner; later calls are ignored.
		if(!isInitialized && !isDestroyed)
		{
			isInitialized = true;
			OwnerID = nOwnerID;
		}
	}
	
	public virtual void Main()
	{
	}
}
