using System;
using System.Collections;
using UnityEngine;
using UnityScript.Lang;

/// <summary>
/// Target searches and hit helpers shared by every skill. Characters are the objects tagged
/// "Player" or "Enemy"; the team of each one is its layer, and the layer masks the callers pass
/// (130816 is layers 8 to 16) choose which teams are searched. Distances are measured on the
/// ground plane, height is the largest difference in y.
/// </summary>
[Serializable]
public class Damage : MonoBehaviour
{
	public Damage()
	{
	}

	private static GameObject[] getCharacters()
	{
		GameObject[] players = GameObject.FindGameObjectsWithTag("Player");
		GameObject[] enemies = GameObject.FindGameObjectsWithTag("Enemy");
		GameObject[] all = new GameObject[players.Length + enemies.Length];
		players.CopyTo(all, 0);
		enemies.CopyTo(all, players.Length);
		return all;
	}

	private static bool inMask(GameObject o, int layerMask)
	{
		return (bool)o && o.activeInHierarchy && ((1 << o.layer) & layerMask) != 0;
	}

	private static bool isDead(GameObject o)
	{
		CharacterControl characterControl = (CharacterControl)o.GetComponent(typeof(CharacterControl));
		return (bool)characterControl && characterControl.hp <= 0;
	}

	private static Vector3 flat(Vector3 v)
	{
		return new Vector3(v.x, 0f, v.z);
	}

	/// <summary>Characters of the masked layers within radius on the ground and height in y.</summary>
	public static AreaTargets FindAreaTarget(Vector3 pos, float radius, float height, int layerMask)
	{
		AreaTargets array = new AreaTargets();
		GameObject[] characters = getCharacters();
		for (int i = 0; i < characters.Length; i++)
		{
			GameObject o = characters[i];
			if (inMask(o, layerMask))
			{
				Vector3 d = o.transform.position - pos;
				if (Mathf.Abs(d.y) <= height && flat(d).magnitude <= radius)
				{
					array.Push(o);
				}
			}
		}
		return array;
	}

	/// <summary>
	/// Characters in a box that starts at pos and runs length along dir (flattened), left and
	/// right of that line by the two widths, and height in y.
	/// </summary>
	public static UnityScript.Lang.Array FindRecTarget(Vector3 pos, Vector3 dir, float left, float right, float length, float height, int layerMask)
	{
		UnityScript.Lang.Array array = new UnityScript.Lang.Array();
		Vector3 forward = flat(dir).normalized;
		Vector3 side = Vector3.Cross(Vector3.up, forward);
		GameObject[] characters = getCharacters();
		for (int i = 0; i < characters.Length; i++)
		{
			GameObject o = characters[i];
			if (inMask(o, layerMask))
			{
				Vector3 d = o.transform.position - pos;
				float along = Vector3.Dot(flat(d), forward);
				float across = Vector3.Dot(flat(d), side);
				if (Mathf.Abs(d.y) <= height && along >= 0f && along <= length && across >= 0f - left && across <= right)
				{
					array.Push(o);
				}
			}
		}
		return array;
	}

	/// <summary>Characters within radius whose direction from pos is inside the angle (whole width, degrees) around dir.</summary>
	public static UnityScript.Lang.Array FindAngleTarget(Vector3 pos, Vector3 dir, float radius, float angle, float height, int layerMask)
	{
		UnityScript.Lang.Array array = new UnityScript.Lang.Array();
		Vector3 forward = flat(dir);
		IEnumerator enumerator = FindAreaTarget(pos, radius, height, layerMask).GetEnumerator();
		while (enumerator.MoveNext())
		{
			GameObject o = (GameObject)enumerator.Current;
			Vector3 d = flat(o.transform.position - pos);
			if (d.sqrMagnitude == 0f || Vector3.Angle(forward, d) <= 0.5f * angle)
			{
				array.Push(o);
			}
		}
		return array;
	}

	public static GameObject FindClosestTarget(Vector3 pos, float radius, int layerMask)
	{
		return closest(pos, radius, layerMask, false);
	}

	public static GameObject FindClosestNonDeadTarget(Vector3 pos, float radius, int layerMask)
	{
		return closest(pos, radius, layerMask, true);
	}

	private static GameObject closest(Vector3 pos, float radius, int layerMask, bool living)
	{
		GameObject result = null;
		float best = radius;
		GameObject[] characters = getCharacters();
		for (int i = 0; i < characters.Length; i++)
		{
			GameObject o = characters[i];
			if (inMask(o, layerMask) && (!living || !isDead(o)))
			{
				float distance = (o.transform.position - pos).magnitude;
				if (distance <= best)
				{
					best = distance;
					result = o;
				}
			}
		}
		return result;
	}

	/// <summary>The same list without the characters whose hp is gone.</summary>
	public static UnityScript.Lang.Array RemoveDeadChar(UnityScript.Lang.Array targets)
	{
		UnityScript.Lang.Array array = new UnityScript.Lang.Array();
		IEnumerator enumerator = targets.GetEnumerator();
		while (enumerator.MoveNext())
		{
			GameObject o = enumerator.Current as GameObject;
			if ((bool)o && !isDead(o))
			{
				array.Push(o);
			}
		}
		return array;
	}

	/// <summary>Living characters of the other teams around pos that a moving attack of self can reach.</summary>
	public static UnityScript.Lang.Array FindMoveTarget(Vector3 pos, float radius, GameObject self, float rangeMod)
	{
		return RemoveDeadChar(FindAreaTarget(pos, radius * rangeMod, 3f * rangeMod, 130816 - (1 << self.layer)));
	}

	/// <summary>
	/// Hits every living character of the other teams within radius of pos once: damage, ko and a
	/// push of force away from pos. Those already in hitList are skipped; each one hit is added.
	/// </summary>
	public static void AreaForObject(Vector3 pos, float radius, int damage, int ko, float force, int actorNr, GameObject self, ArrayList hitList, float rangeMod)
	{
		IEnumerator enumerator = FindMoveTarget(pos, radius, self, rangeMod).GetEnumerator();
		while (enumerator.MoveNext())
		{
			GameObject o = (GameObject)enumerator.Current;
			CharacterControl characterControl = (CharacterControl)o.GetComponent(typeof(CharacterControl));
			if ((bool)characterControl && !hitList.Contains(o))
			{
				hitList.Add(o);
				characterControl.RPC_AddDamage(1, characterControl.defAdjust(damage), ko, 0, force * flat(o.transform.position - pos).normalized, actorNr);
			}
		}
	}

	/// <summary>
	/// Damage of an attack stat against a defence stat, blended as CharacterControl.defAdjust
	/// does: 35% of attack minus half the defence, 65% of attack cut by def/(def+64), each at least 1.
	/// </summary>
	public static int getDamage(int attack, int defense)
	{
		int val = Mathf.Clamp(defense, 1, 512);
		int minDamage = Mathf.Max(1, (int)(attack - 0.5f * val));
		int linearDamage = Mathf.Max(1, (int)(attack * (1f - 1f * val / (val + 64))));
		return Mathf.CeilToInt(minDamage * 0.35f + linearDamage * 0.65f);
	}

	/// <summary>
	/// Length of a debuff: the base raised by the caster's cha (1.5% a point, as chaAdjust) and
	/// lowered by the target's in the same measure, at least 1.
	/// </summary>
	public static int getDebuff(float nBase, int casterCha, int targetCha)
	{
		float value = nBase * (1f + 0.015f * Mathf.Clamp(casterCha, 1, 512)) / (1f + 0.015f * Mathf.Clamp(targetCha, 1, 512));
		return Mathf.Max(1, Mathf.CeilToInt(value));
	}

	/// <summary>Digit texture of a damage number: colour w, r, p or g and the digit 0 to 9.</summary>
	public static Texture getDamageTexture(string color, int digit)
	{
		return (Texture)Resources.Load("GameGui/Damage/" + color + Mathf.Clamp(digit, 0, 9), typeof(Texture2D));
	}

	/// <summary>Puts an instance of the effect at pos, returns it in obj[0] and removes it after life seconds.</summary>
	public static void CreateEffectObject(string name, Vector3 pos, GameObject[] obj, float life)
	{
		GameObject original = (GameObject)Resources.Load(name, typeof(GameObject));
		if (!original)
		{
			return;
		}
		GameObject gameObject = (GameObject)UnityEngine.Object.Instantiate(original, pos, Quaternion.identity);
		if (obj != null && obj.Length > 0)
		{
			obj[0] = gameObject;
		}
		UnityEngine.Object.Destroy(gameObject, life);
	}

	private static void displayNumber(Vector3 pos, int amount, int type, int ownerID)
	{
		GameObject gameObject = new GameObject("damageDisplay");
		gameObject.transform.position = pos;
		damageDisplay display = (damageDisplay)gameObject.AddComponent(typeof(damageDisplay));
		display.SetDamageDisplay(amount, type, ownerID);
	}

	public static void displayDamage(Vector3 pos, int amount, int ownerID)
	{
		displayNumber(pos, amount, 0, ownerID);
	}

	public static void displayAllyDamage(Vector3 pos, int amount, int ownerID)
	{
		displayNumber(pos, amount, 1, ownerID);
	}

	public static void displayEffectDamage(Vector3 pos, int amount, int ownerID)
	{
		displayNumber(pos, amount, 2, ownerID);
	}

	public static void displayHeal(Vector3 pos, int amount, int ownerID)
	{
		displayNumber(pos, amount, 3, ownerID);
	}

	private static void displayWord(Vector3 pos, string word)
	{
		GameObject gameObject = new GameObject(word + "Display");
		gameObject.transform.position = pos;
		damageWordDisplay display = (damageWordDisplay)gameObject.AddComponent(typeof(damageWordDisplay));
		display.mTexture = (Texture)Resources.Load("GameGui/Damage/" + word, typeof(Texture2D));
	}

	public static void displayMiss(Vector3 pos)
	{
		displayWord(pos, "miss");
	}

	public static void displayEvade(Vector3 pos)
	{
		displayWord(pos, "evade");
	}

	public static void displayResist(Vector3 pos)
	{
		displayWord(pos, "resist");
	}

	public static void displayImmune(Vector3 pos)
	{
		displayWord(pos, "immune");
	}

	public static void displayDeflect(Vector3 pos)
	{
		displayWord(pos, "deflect");
	}

	public static void displayReflect(Vector3 pos)
	{
		displayWord(pos, "reflect");
	}

	public static void displayConfuse(Vector3 pos)
	{
		displayWord(pos, "confuse");
	}
}

/// <summary>A word (miss, evade, ...) rising over a character for 1.5 seconds.</summary>
[Serializable]
public class damageWordDisplay : MonoBehaviour
{
	public Texture mTexture;

	private float elapsed;

	public virtual void OnGUI()
	{
		if (Event.current.type == EventType.Repaint)
		{
			elapsed += Time.deltaTime;
		}
		if (elapsed >= 1.5f || !Camera.main || Vector3.Dot(Camera.main.transform.forward, transform.position - Camera.main.transform.position) <= 0f)
		{
			UnityEngine.Object.Destroy(gameObject);
			return;
		}
		if ((bool)mTexture)
		{
			Vector3 screenPos = Camera.main.WorldToScreenPoint(transform.position);
			float scale = Mathf.Clamp(Screen.height * 0.0006f, 0.2f, 1f);
			GUI.Label(new Rect(screenPos.x - 0.5f * scale * mTexture.width, Screen.height - screenPos.y - 35f * elapsed, scale * mTexture.width, scale * mTexture.height), mTexture);
		}
	}
}

/// <summary>An area search's characters: an Array that also reads as a built-in GameObject array (Bison.ItemEffects.cs takes it so).</summary>
public class AreaTargets : UnityScript.Lang.Array
{
	public static implicit operator GameObject[](AreaTargets targets)
	{
		return (GameObject[])targets.ToBuiltin(typeof(GameObject));
	}

	public static implicit operator System.Collections.Generic.List<GameObject>(AreaTargets targets)
	{
		return new System.Collections.Generic.List<GameObject>((GameObject[])targets);
	}
}
