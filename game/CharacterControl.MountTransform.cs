/*
 * Turns this character into a mount or a boss form from an event Hashtable. Each path reads a
 * scaled position, a direction and an actor number, spawns the prefab, registers it in
 * PhotonClient.ActorNrList, copies the owner's identity onto the spawned CharacterControl and
 * hides this original with a "hide" status. The original is then moved to the spawned object every
 * fixed step until that object is destroyed, and then state returns to "standby". mupoMount runs
 * all of this in one coroutine. spawnMount, loadMountPrefab and followMount split the same steps
 * so that mountFollowCamera and mountAsPlayer can hand over the camera or the local player around
 * them.
 */
using System.Collections;
using UnityEngine;
using Boo.Lang.Runtime;

public partial class CharacterControl : MonoBehaviour
{
	//--------- get mupo from pve
	private IEnumerator mupoMount(Hashtable evData)
	{
		// Keys 120 to 129 hold the mount name, the position (122 to 124), the direction (126 to
		// 128) and the actor number; key 125 is not read.
		string mountName = (string)evData[120];
		// Raw values are scaled by 0.02, so a received x of 150 gives a world x of 3.
		Vector3 pos = 0.02f * new Vector3(
			RuntimeServices.UnboxSingle(evData[122]),
			RuntimeServices.UnboxSingle(evData[123]),
			RuntimeServices.UnboxSingle(evData[124])
		);
		// The 0.005 scale does not change the rotation that LookRotation builds from this vector,
		// since only its direction is used.
		Vector3 dir = 0.005f * new Vector3(
			RuntimeServices.UnboxSingle(evData[126]),
			RuntimeServices.UnboxSingle(evData[127]),
			RuntimeServices.UnboxSingle(evData[128])
		);

		int actorNr = RuntimeServices.UnboxInt32(evData[129]);

		// These four fields are put back to "standby", "none" and the current time and position
		// once the mount is gone.
		actionState = "mount";
		actionTime = Time.time;
		myCommand = mountName;
		nPosition = mTransform.position;

		//instian mount effect here
		GameObject effPrefab = (GameObject)Resources.Load("GameAssets/Effects/Special/mount", typeof(GameObject));
		// The mount effect is optional: a missing prefab skips it with no log, unlike the dismount
		// effect.
		if (effPrefab)
			Instantiate(effPrefab, mTransform.position, Quaternion.identity);

		//load mupo
		GameObject mPrefab=null;
		// Most names append the lowercased Type, so one name loads a per-type prefab: "all1" with
		// a lowercased Type of "x" loads "MupoMount1_x". "all9", "mol2" and "mol3" load one prefab
		// for every type, and unknown names fall back to Mupo1 under Resources.
		switch(mountName) {
			case "all1":
				mPrefab = Game.LoadMount("MupoMount1_"+Stringf.getLower(Type) );
				break;
			case "all2":
				mPrefab = Game.LoadMount("MupoMount2_"+Stringf.getLower(Type) );
				break;
			case "all3":
				mPrefab = Game.LoadMount("PvpMount1_"+Stringf.getLower(Type) );
				break;
			case "all4":
				mPrefab = Game.LoadMount("PvpMount2_"+Stringf.getLower(Type) );
				break;
			case "all5":
				mPrefab = Game.LoadMount("ChampionMount_"+Stringf.getLower(Type) );
				break;
			case "all6":
				mPrefab = Game.LoadMount("CaravanMount_"+Stringf.getLower(Type) );
				break;
			case "all7":
				mPrefab = Game.LoadMount("DeathMount_"+Stringf.getLower(Type) );
				break;
			case "all9":
				mPrefab = Game.LoadMount("RangerRobotMount");
				break;
			case "mol2": //mole tank
				mPrefab = Game.LoadMount("MoleTank");
				break;
			case "mol3":
				mPrefab = Game.LoadMount("GigaCannon");
				break;
			case "bug1":
			   mPrefab = Game.LoadMount("LionBugMount_"+Stringf.getLower(Type) );
				break;
			case "bug2":
			   mPrefab = Game.LoadMount("WormBugMount_"+Stringf.getLower(Type) );
				break;
			case "dun1":
			   mPrefab = Game.LoadMount("CrabBugMount_"+Stringf.getLower(Type) );
				break;
			case "dun2":
			   mPrefab = Game.LoadMount("DeadBullMount_"+Stringf.getLower(Type) );
				break;
			case "dun3":
			   mPrefab = Game.LoadMount("IcePenguinMount_"+Stringf.getLower(Type) );
				break;
			case "ktg5":
			   mPrefab = Game.LoadMount("KrathongMount_"+Stringf.getLower(Type) );
				break;
			default:
				mPrefab = (GameObject)Resources.Load("GameAssets/Characters/Mounts/MupoMount/Mupo1_"+Stringf.getLower(Type), typeof(GameObject));
				break;
		}
		if(!mPrefab){
			Debug.LogError("cannot find mount prefab");
			yield break;
		}

		// The mount is placed at the event's position, not at this character's current position.
		GameObject mptr = (GameObject)Instantiate(mPrefab,pos, Quaternion.LookRotation( dir));
		mptr.name =  gameObject.name;
		mptr.tag = "Player";
		mptr.layer = gameObject.layer;
		// DontRequireReceiver lets mount prefabs without an onMount handler pass without an error.
		mptr.SendMessage("onMount",this, SendMessageOptions.DontRequireReceiver);
	   
		// Hashtable.Add throws on a duplicate key, so an existing entry for this actor number is
		// destroyed and overwritten instead.
		if(PhotonClient.ActorNrList.Contains(actorNr)){
				Debug.LogError("ActorNr: "+actorNr+" already existed");
				GameObject dMount = PhotonClient.ActorNrList[actorNr] as GameObject;
				if(dMount) Destroy(dMount);
				PhotonClient.ActorNrList[actorNr] = mptr;
		} else PhotonClient.ActorNrList.Add(actorNr,mptr);
		
		// Without a CharacterControl on the prefab, the mount still spawns but mTransformChar
		// becomes null.
		CharacterControl newChar = (CharacterControl)mptr.GetComponent(typeof(CharacterControl));
		if(newChar!=null ){
			newChar.ActorNr = actorNr;
			newChar.Name = Name;
			newChar.Lv = Lv;
			newChar.ownerName = ownerName;
			// fName is only overwritten when key 82 holds a string.
			if(evData[(byte)82] as string != null) newChar.fName  = evData[(byte)82] as string;
			newChar.ownerID = ownerID;
			newChar.ownerGuild = ownerGuild;
			newChar.mGuildIcon = mGuildIcon;
			newChar.isPlayer = true ;
			newChar.isControlled = true;
			newChar.isSummon = false;
			// Ownership is decided by comparing the copied ownerID with the local PlayerData.UID.
			if(newChar.ownerID == PlayerData.UID ) newChar.isMine = true;
			else newChar.isMine = false;
			newChar.isTransform = true;
			newChar.mTransformer = gameObject;
			newChar.mOriginalLayer = mOriginalLayer;
			newChar.Skin = Skin;
			newChar.nPosition = pos;
			newChar.nSpeed = 0;

			// The mount gets a "mount" status and this original a "hide" status, both with 9999 as
			// the third argument; "hide" is removed once the mount is destroyed.
			newChar.StartCoroutine_Auto( newChar.addStatus("mount",1,9999,0,ActorNr) );
		}
		actionState = "mount";
		mTransformChar=newChar;
		StartCoroutine_Auto( addStatus("hide",1,9999,0,ActorNr) );

		Camera.main.SendMessage("onMount",mptr,SendMessageOptions.DontRequireReceiver);

		//--------- remove when mount destory
		while(mptr){
			transform.position = mptr.transform.position;

			yield return new WaitForFixedUpdate();
		}

		//--------destroied from server
		removeStatus("hide");
		mTransformChar = null;
		actionState = "standby";
		actionTime = Time.time;
		myCommand = "none";
		nPosition = mTransform.position;
		
		//instian dismint effect here
		GameObject dismountPrefab = (GameObject)Resources.Load("GameAssets/Effects/Special/dismount", typeof(GameObject));
		if (dismountPrefab)
			Instantiate(dismountPrefab, mTransform.position, Quaternion.identity);
		else
			Debug.LogError("Cannot find DismountEffect");

		// Only the owning client sends the dismount, with the original's final position and facing
		// and the mount's actor number.
		if(isMine){
			DismountEvent(transform.position,transform.forward, actorNr);
		}
	}

	//--------- Transform
	private IEnumerator Transform(Hashtable evData)
	{
		string bossName = (string)evData[(byte)120];
		// Key 121 adds castTime, which is the length of both the "transform" and the "hide"
		// statuses instead of 9999.
		int castTime = RuntimeServices.UnboxInt32(evData[(byte)121]);
		Vector3 pos = 0.02f * new Vector3(
			RuntimeServices.UnboxSingle(evData[(byte)122]),
			RuntimeServices.UnboxSingle(evData[(byte)123]),
			RuntimeServices.UnboxSingle(evData[(byte)124])
		);
		Vector3 dir = 0.005f * new Vector3(
			RuntimeServices.UnboxSingle(evData[(byte)126]),
			RuntimeServices.UnboxSingle(evData[(byte)127]),
			RuntimeServices.UnboxSingle(evData[(byte)128])
		);

		int actorNr = RuntimeServices.UnboxInt32(evData[(byte)129]);
		
		actionState = "Transform";
		actionTime = Time.time;
		myCommand = bossName;
		nPosition = mTransform.position;

		//load BossObj
		GameObject bossPrefab = Game.getPrefab(bossName);
		// The boss prefab is found by name through Game.getPrefab rather than the mount table.
		if(bossPrefab)
		{
			GameObject bossObj = (GameObject)Instantiate(bossPrefab,pos, Quaternion.LookRotation( dir));
			bossObj.name =  gameObject.name;
			bossObj.tag = "Player";
			bossObj.layer = gameObject.layer;
		   
			if(PhotonClient.ActorNrList[actorNr]!=null){
					Debug.LogError("ActorNr: "+actorNr+" already existed");
					GameObject dBoss = PhotonClient.ActorNrList[actorNr] as GameObject;
					Destroy(dBoss);
					PhotonClient.ActorNrList[actorNr] = bossObj;
			} else PhotonClient.ActorNrList.Add(actorNr,bossObj);
			
			CharacterControl newChar = (CharacterControl)bossObj.GetComponent(typeof(CharacterControl));
			if(newChar!=null ){
				newChar.ActorNr = actorNr;
				newChar.Name = Name;
				newChar.Lv = Lv;
				newChar.ownerName = ownerName;
				newChar.ownerID = ownerID;
				newChar.ownerGuild = ownerGuild;
				newChar.mGuildIcon = mGuildIcon;
				newChar.isPlayer = true;
				newChar.isControlled = true;
				newChar.isSummon = false;
				if(newChar.ownerID == PlayerData.UID ) newChar.isMine = true;
				else newChar.isMine = false;
				newChar.isTransform = true;
				newChar.mTransformer = gameObject;
				newChar.mOriginalLayer = mOriginalLayer;
				newChar.Skin = Skin;
				newChar.nPosition = pos;
				newChar.nSpeed = 0;

				newChar.StartCoroutine_Auto( newChar.addStatus("transform",1,castTime,0,ActorNr) );
			}
			actionState = "Transform";
			mTransformChar=newChar;
			
			StartCoroutine_Auto( addStatus("hide",1,castTime,0,ActorNr) );
			
			// The boss keeps the original's Type.
			newChar.Type = Type;

			// The team object's name is built from the layer minus 7, so layer 9 looks up "Team2";
			// if it is not found, the boss stays at the scene root.
			Transform myTeamTran = GameObject.Find("Team"+(bossObj.layer-7) )?.transform;
			if(myTeamTran !=null ) bossObj.transform.parent = myTeamTran;

			// On the owning client the boss becomes the local player while it exists.
			if(isMine)
				Game.mPlayer = bossObj;

			//--------- remove when transform destory
			while(bossObj){
				mTransform.position = bossObj.transform.position;

				yield return new WaitForFixedUpdate();
			}
		} else {
			Debug.LogError("cannot find Transform prefab");
			yield break;
		}

		removeStatus("hide");

		//--------destroied from server
		actionState = "standby";
		actionTime = Time.time;
		myCommand = "none";
		nPosition = mTransform.position;

		// A boss form that ended with zero hp passes that death on to the original.
		if(mTransformChar.hp ==0) hp = 0;
		mTransformChar = null;
	}

	/// <summary>
	/// Holds the same name-to-prefab table as mupoMount's switch and returns null when the prefab
	/// is missing, which spawnMount checks.
	/// </summary>
	private GameObject loadMountPrefab(string mountName)
	{
		switch(mountName) {
			case "all1":
				return Game.LoadMount("MupoMount1_"+Stringf.getLower(Type) );
			case "all2":
				return Game.LoadMount("MupoMount2_"+Stringf.getLower(Type) );
			case "all3":
				return Game.LoadMount("PvpMount1_"+Stringf.getLower(Type) );
			case "all4":
				return Game.LoadMount("PvpMount2_"+Stringf.getLower(Type) );
			case "all5":
				return Game.LoadMount("ChampionMount_"+Stringf.getLower(Type) );
			case "all6":
				return Game.LoadMount("CaravanMount_"+Stringf.getLower(Type) );
			case "all7":
				return Game.LoadMount("DeathMount_"+Stringf.getLower(Type) );
			case "all9":
				return Game.LoadMount("RangerRobotMount");
			case "mol2":
				return Game.LoadMount("MoleTank");
			case "mol3":
				return Game.LoadMount("GigaCannon");
			case "bug1":
				return Game.LoadMount("LionBugMount_"+Stringf.getLower(Type) );
			case "bug2":
				return Game.LoadMount("WormBugMount_"+Stringf.getLower(Type) );
			case "dun1":
				return Game.LoadMount("CrabBugMount_"+Stringf.getLower(Type) );
			case "dun2":
				return Game.LoadMount("DeadBullMount_"+Stringf.getLower(Type) );
			case "dun3":
				return Game.LoadMount("IcePenguinMount_"+Stringf.getLower(Type) );
			case "ktg5":
				return Game.LoadMount("KrathongMount_"+Stringf.getLower(Type) );
			default:
				return (GameObject)Resources.Load("GameAssets/Characters/Mounts/MupoMount/Mupo1_"+Stringf.getLower(Type), typeof(GameObject));
		}
	}

	/// <summary>
	/// Does the synchronous part of mupoMount and returns the mount's CharacterControl. Both the
	/// return value and mptr are null when no prefab is found. The return value is also null if the
	/// spawned mount has no CharacterControl.
	/// </summary>
	private CharacterControl spawnMount(Hashtable data, out GameObject mptr)
	{
		string mountName = (string)data[120];
		Vector3 pos = 0.02f * new Vector3(
			RuntimeServices.UnboxSingle(data[122]),
			RuntimeServices.UnboxSingle(data[123]),
			RuntimeServices.UnboxSingle(data[124])
		);
		Vector3 dir = 0.005f * new Vector3(
			RuntimeServices.UnboxSingle(data[126]),
			RuntimeServices.UnboxSingle(data[127]),
			RuntimeServices.UnboxSingle(data[128])
		);

		// A direct (int) cast needs the value to be a boxed int exactly, unlike the unboxing
		// helper used in mupoMount.
		int actorNr = (int)data[129];

		actionState = "mount";
		actionTime = Time.time;
		myCommand = mountName;
		nPosition = mTransform.position;

		//instian mount effect here
		GameObject effPrefab = (GameObject)Resources.Load("GameAssets/Effects/Special/mount", typeof(GameObject));
		if (effPrefab)
			Instantiate(effPrefab, mTransform.position, Quaternion.identity);

		GameObject mPrefab = loadMountPrefab(mountName);
		if(!mPrefab){
			Debug.LogError("cannot find mount prefab");
			mptr = null;
			return null;
		}

		mptr = (GameObject)Instantiate(mPrefab,pos, Quaternion.LookRotation( dir));
		mptr.name =  gameObject.name;
		mptr.tag = "Player";
		mptr.layer = gameObject.layer;
		mptr.SendMessage("onMount",this, SendMessageOptions.DontRequireReceiver);

		if(PhotonClient.ActorNrList.Contains(actorNr)){
				Debug.LogError("ActorNr: "+actorNr+" already existed");
				GameObject dMount = PhotonClient.ActorNrList[actorNr] as GameObject;
				if(dMount) Destroy(dMount);
				PhotonClient.ActorNrList[actorNr] = mptr;
		} else PhotonClient.ActorNrList.Add(actorNr,mptr);

		CharacterControl newChar = (CharacterControl)mptr.GetComponent(typeof(CharacterControl));
		if(newChar!=null ){
			newChar.ActorNr = actorNr;
			newChar.Name = Name;
			newChar.Lv = Lv;
			newChar.ownerName = ownerName;
			newChar.ownerID = ownerID;
			newChar.ownerGuild = ownerGuild;
			newChar.mGuildIcon = mGuildIcon;
			newChar.isPlayer = true ;
			newChar.isControlled = true;
			newChar.isSummon = false;
			if(newChar.ownerID == PlayerData.UID ) newChar.isMine = true;
			else newChar.isMine = false;
			newChar.isTransform = true;
			newChar.mTransformer = gameObject;
			newChar.mOriginalLayer = mOriginalLayer;
			newChar.Skin = Skin;
			newChar.nPosition = pos;
			newChar.nSpeed = 0;

			newChar.StartCoroutine_Auto( newChar.addStatus("mount",1,9999,0,ActorNr) );
		}
		actionState = "mount";
		mTransformChar=newChar;
		StartCoroutine_Auto( addStatus("hide",1,9999,0,ActorNr) );

		Camera.main.SendMessage("onMount",mptr,SendMessageOptions.DontRequireReceiver);
		return newChar;
	}

	// As in mupoMount, the hidden original follows the mount and is given back once the mount is destroyed.
	private IEnumerator followMount(GameObject mptr)
	{
		// Runs until the mount is destroyed, then restores the state fields. Unlike mupoMount, it
		// plays no dismount effect and sends no DismountEvent.
		while(mptr){
			transform.position = mptr.transform.position;

			yield return new WaitForFixedUpdate();
		}
		removeStatus("hide");
		mTransformChar = null;
		actionState = "standby";
		actionTime = Time.time;
		myCommand = "none";
		nPosition = mTransform.position;
	}

	//--------- mount and let the camera follow it
	private IEnumerator mountFollowCamera(Hashtable data)
	{
		GameObject mptr;
		// Only the out parameter is used here.
		spawnMount(data, out mptr);

		PlayerCameraControl cameraControl = (PlayerCameraControl)Camera.main.GetComponent(typeof(PlayerCameraControl));
		// The camera follows the mount and is given back to this original once following ends.
		cameraControl.target = mptr;

		if(!mptr) yield break;
		// Yielding the started coroutine waits until followMount has finished.
		yield return StartCoroutine_Auto(followMount(mptr));
		cameraControl.target = gameObject;
	}

	//--------- mount and make it the local player
	private IEnumerator mountAsPlayer(Hashtable data)
	{
		GameObject mptr;
		spawnMount(data, out mptr);

		// The mount stands in as Game.mPlayer until it is destroyed, then this original takes the
		// role back.
		Game.mPlayer = mptr;

		if(!mptr) yield break;
		yield return StartCoroutine_Auto(followMount(mptr));
		Game.mPlayer = gameObject;
	}
}
