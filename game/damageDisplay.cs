/*
 * Shows a floating damage or heal number as up to four digit images drawn with the immediate-mode
 * GUI at a world position. SetDamageDisplay must run first: it splits the value into digits, picks
 * a tinted texture set and a size from the type and amount, and lays the digits out left to right.
 * OnGUI then draws them each frame, rising and fading, and destroys the object after three seconds
 * or once it falls behind the camera.
 */
using System;
using UnityEngine;

[Serializable]
public class damageDisplay : MonoBehaviour
{
	private Vector2 offset;

	private float guiDepth;

	private float riseSpeed;

	/// <summary>
	/// Set only when a local player object exists and the owner ID matches the local player; it
	/// enlarges the base scale for damage, ally and heal types.
	/// </summary>
	private bool isOwnDamage;

	/// <summary>
	/// Seconds since the display started, advanced once per repaint; it drives the rise, the fade
	/// and the lifetime.
	/// </summary>
	private float elapsed;

	private float scale;

	private Texture2D thousandsTexture;

	private Texture2D hundredsTexture;

	private Texture2D tensTexture;

	private Texture2D onesTexture;

	private Vector2 thousandsSize;

	private Vector2 hundredsSize;

	private Vector2 tensSize;

	private Vector2 onesSize;

	/// <summary>
	/// Horizontal pixel offsets of each digit from the projected anchor, fixed at setup.
	/// </summary>
	private float thousandsX;

	private float hundredsX;

	private float tensX;

	private float onesX;

	private eDamageType damageType;

	public damageDisplay()
	{
		riseSpeed = 50f;
		scale = 1f;
	}

	public virtual void SetDamageDisplay(int nDamage, int nType, int nOwnerID)
	{
		GameObject gameObject = Game.mPlayer;
		if ((bool)gameObject && nOwnerID == Game.localPlayerID)
		{
			isOwnDamage = true;
		}
		// The ones digit is what remains after taking off the thousands, hundreds and tens parts.
		int thousands = Math.div(nDamage, 1000f);
		int hundreds = Math.div(nDamage - thousands * 1000, 100f);
		int tens = Math.div(nDamage - thousands * 1000 - hundreds * 100, 10f);
		int ones = nDamage - thousands * 1000 - hundreds * 100 - tens * 10;
		// Values above 9999 show as 9999, since only four digit slots exist.
		if (nDamage > 9999)
		{
			thousands = 9;
			hundreds = 9;
			tens = 9;
			ones = 9;
		}
		// An nType outside 0 to 3 loads no textures, so nothing is drawn until the object expires.
		switch (nType)
		{
		case 0:
			damageType = eDamageType.damage;
			offset = Vector2.zero;
			guiDepth = 10f;
			if (isOwnDamage)
			{
				scale = (float)Screen.height * 0.0008f;
			}
			else
			{
				scale = (float)Screen.height * 0.0004f;
			}
			// The steps add up: with Screen.height 1000, an own hit of 300 gives 0.8 plus three
			// steps of 0.1, so 1.1, which the clamp below cuts to 1.
			if ((float)nDamage > 50f)
			{
				scale += (float)Screen.height * 0.0001f;
			}
			if ((float)nDamage > 100f)
			{
				scale += (float)Screen.height * 0.0001f;
			}
			if ((float)nDamage > 250f)
			{
				scale += (float)Screen.height * 0.0001f;
			}
			if ((float)nDamage > 500f)
			{
				scale += (float)Screen.height * 0.0001f;
			}
			if ((float)nDamage > 1000f)
			{
				scale += (float)Screen.height * 0.0001f;
			}
			// A digit texture is loaded only when the value reaches that place, so no leading
			// zeros appear and a negative value loads none.
			if ((float)nDamage >= 1000f)
			{
				thousandsTexture = (Texture2D)Damage.getDamageTexture("w", thousands);
			}
			if ((float)nDamage >= 100f)
			{
				hundredsTexture = (Texture2D)Damage.getDamageTexture("w", hundreds);
			}
			if ((float)nDamage >= 10f)
			{
				tensTexture = (Texture2D)Damage.getDamageTexture("w", tens);
			}
			if ((float)nDamage >= 0f)
			{
				onesTexture = (Texture2D)Damage.getDamageTexture("w", ones);
			}
			break;
		case 1:
			damageType = eDamageType.ally;
			offset = Vector2.zero;
			guiDepth = 10f;
			if (isOwnDamage)
			{
				scale = (float)Screen.height * 0.0008f;
			}
			else
			{
				scale = (float)Screen.height * 0.0006f;
			}
			if ((float)nDamage > 100f)
			{
				scale += (float)Screen.height * 0.0001f;
			}
			if ((float)nDamage > 1000f)
			{
				scale += (float)Screen.height * 0.0001f;
			}
			if ((float)nDamage >= 1000f)
			{
				thousandsTexture = (Texture2D)Damage.getDamageTexture("r", thousands);
			}
			if ((float)nDamage >= 100f)
			{
				hundredsTexture = (Texture2D)Damage.getDamageTexture("r", hundreds);
			}
			if ((float)nDamage >= 10f)
			{
				tensTexture = (Texture2D)Damage.getDamageTexture("r", tens);
			}
			if ((float)nDamage >= 0f)
			{
				onesTexture = (Texture2D)Damage.getDamageTexture("r", ones);
			}
			break;
		case 2:
			damageType = eDamageType.effect;
			offset = new Vector2(24f, 6f);
			guiDepth = 9f;
			scale = (float)Screen.height * 0.0005f;
			if ((float)nDamage >= 40f)
			{
				scale += (float)Screen.height * 0.0001f;
			}
			if ((float)nDamage >= 200f)
			{
				scale += (float)Screen.height * 0.0001f;
			}
			if ((float)nDamage >= 400f)
			{
				scale += (float)Screen.height * 0.0001f;
			}
			if ((float)nDamage >= 600f)
			{
				scale += (float)Screen.height * 0.0001f;
			}
			if ((float)nDamage >= 1000f)
			{
				thousandsTexture = (Texture2D)Damage.getDamageTexture("p", thousands);
			}
			if ((float)nDamage >= 100f)
			{
				hundredsTexture = (Texture2D)Damage.getDamageTexture("p", hundreds);
			}
			if ((float)nDamage >= 10f)
			{
				tensTexture = (Texture2D)Damage.getDamageTexture("p", tens);
			}
			if ((float)nDamage >= 0f)
			{
				onesTexture = (Texture2D)Damage.getDamageTexture("p", ones);
			}
			break;
		case 3:
			damageType = eDamageType.heal;
			offset = new Vector2(-24f, 6f);
			guiDepth = 9f;
			if (isOwnDamage)
			{
				scale = (float)Screen.height * 0.001f;
			}
			else
			{
				scale = (float)Screen.height * 0.0006f;
			}
			if ((float)nDamage >= 50f)
			{
				scale += (float)Screen.height * 0.0002f;
			}
			if ((float)nDamage >= 500f)
			{
				scale += (float)Screen.height * 0.0002f;
			}
			if ((float)nDamage >= 1000f)
			{
				thousandsTexture = (Texture2D)Damage.getDamageTexture("g", thousands);
			}
			if ((float)nDamage >= 100f)
			{
				hundredsTexture = (Texture2D)Damage.getDamageTexture("g", hundreds);
			}
			if ((float)nDamage >= 10f)
			{
				tensTexture = (Texture2D)Damage.getDamageTexture("g", tens);
			}
			if ((float)nDamage >= 0f)
			{
				onesTexture = (Texture2D)Damage.getDamageTexture("g", ones);
			}
			break;
		}
		// Keeps the digits between 20% and 100% of their texture size whatever the screen height.
		scale = Mathf.Clamp(scale, 0.2f, 1f);
		if ((bool)thousandsTexture)
		{
			thousandsSize = scale * new Vector2(thousandsTexture.width, thousandsTexture.height);
			// The row starts a random 35 to 44 scaled pixels left of the anchor, so hits at the
			// same spot do not stack exactly; with scale 0.5 and a roll of 40 this gives -20.
			thousandsX = Mathf.FloorToInt((0f - scale) * (float)UnityEngine.Random.Range(35, 45));
		}
		else
		{
			thousandsX = Mathf.FloorToInt((0f - scale) * (float)UnityEngine.Random.Range(35, 45));
		}
		if ((bool)hundredsTexture)
		{
			hundredsSize = scale * new Vector2(hundredsTexture.width, hundredsTexture.height);
			// Each digit starts where the one before ends, minus 4 scaled pixels of overlap; after
			// a 40-pixel-wide thousands digit at scale 0.5, hundredsX is -20 + 20 - 2 = -2. A
			// missing earlier digit has zero size, so the row still begins near the random start.
			hundredsX = Mathf.FloorToInt(thousandsX + thousandsSize.x - 4f * scale);
		}
		else
		{
			hundredsX = thousandsX;
		}
		if ((bool)tensTexture)
		{
			tensSize = scale * new Vector2(tensTexture.width, tensTexture.height);
			tensX = Mathf.FloorToInt(hundredsX + hundredsSize.x - 4f * scale);
		}
		else
		{
			tensX = hundredsX;
		}
		if ((bool)onesTexture)
		{
			onesSize = scale * new Vector2(onesTexture.width, onesTexture.height);
			onesX = Mathf.FloorToInt(tensX + tensSize.x - 4f * scale);
		}
		// In pixels per second, so larger numbers also rise faster.
		riseSpeed = 35f * scale;
	}

	public virtual void OnGUI()
	{
		// OnGUI runs for several events per frame, so time is added only on the repaint pass to
		// count each frame once.
		if (Event.current.type == EventType.Repaint)
		{
			elapsed += Time.deltaTime;
		}
		// A zero or negative dot product means the anchor is beside or behind the camera, where
		// the projected position would be meaningless.
		if (elapsed >= 3f || Vector3.Dot(Camera.main.transform.forward, base.transform.position - Camera.main.transform.position) <= 0f)
		{
			UnityEngine.Object.Destroy(base.gameObject);
			return;
		}
		Vector3 screenPos = Camera.main.WorldToScreenPoint(base.transform.position);
		GUI.depth = (int)guiDepth;
		// Opacity falls from 1 to 0.1 over the three-second life.
		float alpha = 1f - 0.3f * elapsed;
		Color color = GUI.color;
		color.a = alpha;
		GUI.color = color;
		if ((bool)onesTexture)
		{
			// GUI y runs down from the top, so the screen y is flipped; subtracting riseSpeed
			// times elapsed moves the digit up. The type offset moves effect numbers right and
			// heal numbers left, both 6 pixels lower.
			GUI.Label(new Rect(screenPos.x + onesX + offset.x, (float)Screen.height - screenPos.y - riseSpeed * elapsed + offset.y, onesSize.x, onesSize.y), onesTexture);
		}
		if ((bool)tensTexture)
		{
			GUI.Label(new Rect(screenPos.x + tensX + offset.x, (float)Screen.height - screenPos.y - riseSpeed * elapsed + offset.y, tensSize.x, tensSize.y), tensTexture);
		}
		if ((bool)hundredsTexture)
		{
			GUI.Label(new Rect(screenPos.x + hundredsX + offset.x, (float)Screen.height - screenPos.y - riseSpeed * elapsed + offset.y, hundredsSize.x, hundredsSize.y), hundredsTexture);
		}
		if ((bool)thousandsTexture)
		{
			GUI.Label(new Rect(screenPos.x + thousandsX + offset.x, (float)Screen.height - screenPos.y - riseSpeed * elapsed + offset.y, thousandsSize.x, thousandsSize.y), thousandsTexture);
		}
	}

	public virtual void Main()
	{
	}
}
