using UnityEngine;
using Array = UnityScript.Lang.Array;

/// <summary>
/// The game's vector, number and placement helpers. Horizontal angles are in degrees and turn
/// counter-clockwise seen from above (a positive angle turns left, a negative one right). The
/// placement helpers look for the map on layer mask 1 and answer Vector3.zero when they find
/// no spot.
/// </summary>
public static class Math
{
	/// <summary>The vector laid flat on the ground plane (its y dropped).</summary>
	public static Vector3 vFlat(Vector3 v)
	{
		return new Vector3(v.x, 0f, v.z);
	}

	/// <summary>The point moved to height y.</summary>
	public static Vector3 cFlat(Vector3 v, float y)
	{
		return new Vector3(v.x, y, v.z);
	}

	/// <summary>Whole quotient, rounded down: div(805, 100f) gives 8.</summary>
	public static int div(float a, float b)
	{
		return Mathf.FloorToInt(a / b);
	}

	/// <summary>Remainder that keeps the sign of b: mod(7, 3) gives 1, mod(-1, 3) gives 2.</summary>
	public static float mod(float a, float b)
	{
		return a - b * Mathf.Floor(a / b);
	}

	/// <summary>The decimal digit at place index (0 for units, 1 for tens, ...).</summary>
	public static int getDigit(int n, int index)
	{
		for (int i = 0; i < index; i++)
		{
			n /= 10;
		}
		return System.Math.Abs(n % 10);
	}

	public static bool isOdd(int n)
	{
		return n % 2 != 0;
	}

	public static int Min(int a, int b)
	{
		return System.Math.Min(a, b);
	}

	public static int Max(int a, int b)
	{
		return System.Math.Max(a, b);
	}

	/// <summary>One percent of a maximum hp.</summary>
	public static float getHpPerOne(int maxHp)
	{
		return 0.01f * maxHp;
	}

	/// <summary>The items of a followed by those of b; an item in both is kept twice.</summary>
	public static Array combineArray(Array a, Array b)
	{
		Array result = new Array(a);
		foreach (object item in b)
		{
			result.Add(item);
		}
		return result;
	}

	public static bool insideArray(string value, Array array)
	{
		foreach (object item in array)
		{
			if (Equals(item, value))
			{
				return true;
			}
		}
		return false;
	}

	/// <summary>Searches the whole hierarchy under parent for a transform of that name.</summary>
	public static Transform findChildObject(Transform parent, string name)
	{
		foreach (Transform child in parent)
		{
			if (child.name == name)
			{
				return child;
			}
			Transform found = findChildObject(child, name);
			if (found)
			{
				return found;
			}
		}
		return null;
	}

	/// <summary>The vector turned about the vertical axis by angle degrees (positive to the left).</summary>
	public static Vector3 rotateH(Vector3 v, float angle)
	{
		float a = angle * Mathf.Deg2Rad;
		float c = Mathf.Cos(a);
		float s = Mathf.Sin(a);
		return new Vector3(c * v.x - s * v.z, v.y, s * v.x + c * v.z);
	}

	/// <summary>A vector given in a frame facing +z, turned into the frame facing direction.</summary>
	public static Vector3 rotateNormal(Vector3 v, Vector3 direction)
	{
		return Quaternion.LookRotation(direction) * v;
	}

	/// <summary>
	/// The ground under (or just over) a point: a ray from 2 units above it, 5 units down. Zero
	/// when there is no ground there.
	/// </summary>
	public static Vector3 getSpawnPos(Vector3 pos)
	{
		RaycastHit hit;
		if (Physics.Raycast(pos + 2f * Vector3.up, -Vector3.up, out hit, 5f, 1))
		{
			return hit.point;
		}
		return Vector3.zero;
	}

	/// <summary>
	/// The ground at origin + direction, stopped short of a wall that stands between. Zero when
	/// there is no ground there.
	/// </summary>
	public static Vector3 getSpawnVector(Vector3 origin, Vector3 direction)
	{
		Vector3 end = origin + direction;
		RaycastHit hit;
		if (Physics.Linecast(origin, end, out hit, 1))
		{
			end = hit.point - 0.1f * direction.normalized;
		}
		return getSpawnPos(end);
	}

	/// <summary>
	/// The nearest ground spot, from pos outwards in rings of eight a radius apart up to four
	/// radii, where a body of that height and radius stands clear of the map. Zero when none.
	/// </summary>
	public static Vector3 getExpandPos(Vector3 pos, float height, float radius)
	{
		float low = radius + 0.05f;
		float high = Mathf.Max(low, height - radius);
		for (int ring = 0; ring <= 4; ring++)
		{
			for (int i = 0; i < (ring == 0 ? 1 : 8); i++)
			{
				Vector3 spot = getSpawnPos(pos + rotateH(ring * radius * Vector3.forward, 45 * i));
				if (spot != Vector3.zero && !Physics.CheckSphere(spot + low * Vector3.up, radius, 1) && !Physics.CheckSphere(spot + high * Vector3.up, radius, 1))
				{
					return spot;
				}
			}
		}
		return Vector3.zero;
	}

	/// <summary>A ground spot at a random place within radius of pos (ten tries); zero when none.</summary>
	public static Vector3 getRandomSpawnPos(Vector3 pos, int radius)
	{
		for (int i = 0; i < 10; i++)
		{
			Vector2 r = radius * UnityEngine.Random.insideUnitCircle;
			Vector3 spot = getSpawnPos(pos + new Vector3(r.x, 0f, r.y));
			if (spot != Vector3.zero)
			{
				return spot;
			}
		}
		return Vector3.zero;
	}

	/// <summary>
	/// The point drops onto the surface of layerMask: a ray from height above it reaching height
	/// plus depth down. The point itself when nothing is hit.
	/// </summary>
	public static Vector3 getVerticalAlignment(Vector3 pos, float height, float depth, int layerMask)
	{
		RaycastHit hit;
		if (Physics.Raycast(pos + height * Vector3.up, -Vector3.up, out hit, height + depth, layerMask))
		{
			return hit.point;
		}
		return pos;
	}

	/// <summary>
	/// The point distance along direction from pos; a wall of the map on the way stops it half a
	/// unit back along approach.
	/// </summary>
	public static Vector3 getIdealPosition(Vector3 pos, Vector3 direction, Vector3 approach, float distance)
	{
		Vector3 end = pos + distance * direction.normalized;
		RaycastHit hit;
		if (Physics.Linecast(pos, end, out hit, 1))
		{
			end = hit.point - 0.5f * approach.normalized;
		}
		return end;
	}

	/// <summary>
	/// Launch velocity, at speed, of a shot under gravity from start that lands on end: the flat
	/// arc. Out of reach, the shot leaves at 45 degrees.
	/// </summary>
	public static Vector3 getTrajectoryVector(Vector3 start, Vector3 end, float speed)
	{
		return launchVector(start, end, speed, false);
	}

	/// <summary>As getTrajectoryVector, on the high (lobbed) arc.</summary>
	public static Vector3 getMortarVector(Vector3 start, Vector3 end, float speed)
	{
		return launchVector(start, end, speed, true);
	}

	static Vector3 launchVector(Vector3 start, Vector3 end, float speed, bool high)
	{
		Vector3 flat = vFlat(end - start);
		float d = flat.magnitude;
		if (d < 0.0001f)
		{
			return speed * (end - start).normalized;
		}
		float h = end.y - start.y;
		float g = -Physics.gravity.y;
		float v2 = speed * speed;
		float root = v2 * v2 - g * (g * d * d + 2f * h * v2);
		float angle = (root < 0f) ? 0.25f * Mathf.PI : Mathf.Atan((v2 + (high ? 1f : -1f) * Mathf.Sqrt(root)) / (g * d));
		return speed * (Mathf.Cos(angle) * (flat / d) + Mathf.Sin(angle) * Vector3.up);
	}

	/// <summary>Whether the object's position is in front of the main camera and inside its view.</summary>
	public static bool isOnScreen(GameObject obj)
	{
		Camera cam = Camera.main;
		if (!cam || !obj)
		{
			return false;
		}
		Vector3 p = cam.WorldToViewportPoint(obj.transform.position);
		return p.z > 0f && p.x >= 0f && p.x <= 1f && p.y >= 0f && p.y <= 1f;
	}

	/// <summary>
	/// The flat world direction of a screen point seen from the screen's centre, turned by the
	/// main camera's heading (up on the screen is the camera's forward).
	/// </summary>
	public static Vector3 getScreenVector(Vector3 screenPos)
	{
		float dx = screenPos.x - 0.5f * Screen.width;
		float dy = screenPos.y - 0.5f * Screen.height;
		Camera cam = Camera.main;
		if (!cam)
		{
			return new Vector3(dx, 0f, dy);
		}
		return dx * vFlat(cam.transform.right).normalized + dy * vFlat(cam.transform.forward).normalized;
	}

	/// <summary>The point of the map under a screen point, seen by the main camera; zero when none.</summary>
	public static Vector3 getScreenPosition(Vector3 screenPos)
	{
		Camera cam = Camera.main;
		RaycastHit hit;
		if (cam && Physics.Raycast(cam.ScreenPointToRay(screenPos), out hit, Mathf.Infinity, 1))
		{
			return hit.point;
		}
		return Vector3.zero;
	}
}
