/// <summary>
/// Spawns a patch of goo that fits its mesh to the ground below it, lasts ten seconds and, on the
/// owning client, marks nearby characters as sticky every half second. InitEmeralGoo must run
/// before the first Update: it sets the owner, and Update destroys the goo whenever the owner is
/// missing. Mesh fitting runs once, shortly after spawn, whether or not the goo is initialized.
/// </summary>
[System.Serializable]
public class WormBugMount_emeralGoo : UnityEngine.MonoBehaviour
{
	private float elapsedTime = default(float);
	private float damageCooldown = default(float);
	private UnityEngine.GameObject owner;
	private int ownerID = default(int);
	private CharacterControl ownerControl;
	private bool meshConformed = default(bool);
	private bool isInitialized = default(bool);
	public WormBugMount_emeralGoo()
	{
	}
	public virtual void InitEmeralGoo(int OwnerID)
	{
		WormBugMount_emeralGoo wormBugMount_emeralGoo = this;
		object ownerObject = PhotonClient.ActorNrList[(object)OwnerID];
		if (!(ownerObject is UnityEngine.GameObject))
			ownerObject = Boo.Lang.Runtime.RuntimeServices.Coerce(ownerObject, typeof(UnityEngine.GameObject));
		wormBugMount_emeralGoo.owner = (UnityEngine.GameObject)ownerObject;
		ownerControl = (CharacterControl)owner.GetComponent(typeof(CharacterControl));
		ownerID = OwnerID;
		isInitialized = true;
	}
	public virtual void Update()
	{
		elapsedTime += UnityEngine.Time.deltaTime;
		damageCooldown -= UnityEngine.Time.deltaTime;
		// When this Destroy runs, the rest of Update still runs this frame, because Unity defers
		// the destruction.
		if (elapsedTime >= 10 || !this.owner)
			UnityEngine.Object.Destroy(this.gameObject);
		// Fitting waits until more than 0.3 seconds have passed and then runs only once.
		if (!meshConformed && !(elapsedTime <= 0.3f))
		{
			UnityEngine.RaycastHit raycastHit = default(UnityEngine.RaycastHit);
			int layerMask = 1;
			UnityEngine.Transform transform = this.transform.Find("WormBug_emeraldGoo");
			// Mesh.vertices returns a copy, so the edited array has to be written back to the mesh
			// after the loop.
			UnityEngine.Vector3[] vertices = ((UnityEngine.MeshFilter)((UnityEngine.Component)transform).GetComponent(typeof(UnityEngine.MeshFilter))).mesh.vertices;
			int num = 0;
			UnityEngine.Vector3[] array = vertices;
			while (num < ((System.Array)array).Length)
			{
				// Each vertex is cast down from one unit above its world position against layer
				// mask 1; a vertex whose ray hits nothing keeps its shape.
				if (UnityEngine.Physics.Raycast(this.transform.TransformPoint(array[num]) + UnityEngine.Vector3.up, -UnityEngine.Vector3.up, out raycastHit, float.PositiveInfinity, layerMask))
				{
					ref UnityEngine.Vector3 vertex = ref array[num];
					UnityEngine.Vector3 vector = this.transform.InverseTransformPoint(raycastHit.point);
					// The vertex's new z is the hit point's local z plus the vertex's original z.
					vertex.z = vector.z + array[num].z;
				}
				num++;
			}
			((UnityEngine.MeshFilter)((UnityEngine.Component)transform).GetComponent(typeof(UnityEngine.MeshFilter))).mesh.vertices = vertices;
			meshConformed = true;
		}
		// damageCooldown starts at zero, so the first status pass runs on the first owning-client
		// Update after initialization.
		if (isInitialized && ownerControl.isMine && !(damageCooldown > 0f))
		{
			// The owner's layer bit is removed and 2 is added; for an owner on layer 9, this gives
			// 130816 − 512 + 2 = 130306.
			int num2 = 130816 - (1 << owner.layer) + 2;
			UnityScript.Lang.Array array2 = Damage.FindAreaTarget(this.transform.position, 3.2f, 2f, num2);
			System.Collections.IEnumerator enumerator = UnityScript.Lang.UnityRuntimeServices.GetEnumerator(array2);
			while (enumerator.MoveNext())
			{
				object current = enumerator.Current;
				if (!(current is UnityEngine.GameObject))
					current = Boo.Lang.Runtime.RuntimeServices.Coerce(current, typeof(UnityEngine.GameObject));
				UnityEngine.GameObject gameObject = (UnityEngine.GameObject)current;
				CharacterControl characterControl = (CharacterControl)gameObject.GetComponent(typeof(CharacterControl));
				UnityScript.Lang.UnityRuntimeServices.Update(enumerator, gameObject);
				// Characters without a CharacterControl, or with no hp left, are skipped.
				if (characterControl != null && characterControl.hp > 0)
					characterControl.RPC_AddStatus("sticky", 2, 1, 0, ownerControl.ActorNr);
			}
			// This limits status passes to at most one every half second, however many frames run
			// in between.
			damageCooldown = 0.5f;
		}
	}
}
