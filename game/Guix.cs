using System;
using UnityEngine;

/// <summary>
/// Drawing helpers shared by the GUIs: numbers made of digit textures (golden, small and big
/// digits, rank letters), outlined text and the item tooltip. x and y are in the caller's GUI
/// space. A number is drawn rightwards from x when alignLeft is set, else it ends at x plus one
/// digit, so numbers given the same x line up on their last digit.
/// </summary>
[Serializable]
public class Guix
{
	private static Texture[] goldenDigits;

	private static Texture[] smallDigits;

	private static Texture[] bigDigits;

	private static Texture[] rankTextures;

	private static Texture smallTilda;

	private static Texture bigColon;

	private static Texture tooltipBack;

	private static GUIStyle tooltipStyle;

	private static GUIStyle outlineStyle;

	public Guix()
	{
	}

	private static Texture[] loadDigits(string kind)
	{
		Texture[] digits = new Texture[10];
		for (int i = 0; i < 10; i++)
		{
			digits[i] = (Texture)Resources.Load("GameGui/Numbers/" + kind + i, typeof(Texture));
		}
		return digits;
	}

	private static float digitWidth(Texture[] digits, float scale)
	{
		return (!digits[0]) ? 0f : (scale * digits[0].width);
	}

	/// <summary>Draws value with the given digits; returns the x after the last digit.</summary>
	private static float renderDigits(Texture[] digits, float x, float y, int value, bool alignLeft, float scale)
	{
		string text = Mathf.Max(0, value).ToString();
		float width = digitWidth(digits, scale);
		if (!alignLeft)
		{
			x -= width * (text.Length - 1);
		}
		for (int i = 0; i < text.Length; i++)
		{
			Texture digit = digits[text[i] - '0'];
			if ((bool)digit)
			{
				GUI.DrawTexture(new Rect(x, y, scale * digit.width, scale * digit.height), digit);
			}
			x += width;
		}
		return x;
	}

	public static void renderGoldenNumber(int x, int y, int value, bool alignLeft)
	{
		if (goldenDigits == null)
		{
			goldenDigits = loadDigits("golden");
		}
		renderDigits(goldenDigits, x, y, value, alignLeft, 1f);
	}

	public static void renderSmallNumber(int x, int y, int value, bool alignLeft, float scale)
	{
		if (smallDigits == null)
		{
			smallDigits = loadDigits("small");
		}
		renderDigits(smallDigits, x, y, value, alignLeft, scale);
	}

	public static void renderBigNumber(int x, int y, int value, bool alignLeft, float scale)
	{
		if (bigDigits == null)
		{
			bigDigits = loadDigits("big");
		}
		renderDigits(bigDigits, x, y, value, alignLeft, scale);
	}

	/// <summary>"a~b", drawn rightwards from x when alignLeft is set, else centred on x.</summary>
	public static void renderTwoSmallNumberWithTilda(int x, int y, int a, int b, bool alignLeft, float scale)
	{
		if (smallDigits == null)
		{
			smallDigits = loadDigits("small");
		}
		if (!smallTilda)
		{
			smallTilda = (Texture)Resources.Load("GameGui/Numbers/smallTilda", typeof(Texture));
		}
		float width = digitWidth(smallDigits, scale);
		float tildaWidth = (!smallTilda) ? width : (scale * smallTilda.width);
		float total = width * (a.ToString().Length + b.ToString().Length) + tildaWidth;
		float left = alignLeft ? x : (x - 0.5f * total);
		left = renderDigits(smallDigits, left, y, a, true, scale);
		if ((bool)smallTilda)
		{
			GUI.DrawTexture(new Rect(left, y, tildaWidth, scale * smallTilda.height), smallTilda);
		}
		renderDigits(smallDigits, left + tildaWidth, y, b, true, scale);
	}

	/// <summary>The rank letter of rank (0 is no rank).</summary>
	public static void renderRankNumber(int x, int y, int rank, float scale)
	{
		if (rankTextures == null)
		{
			rankTextures = new Texture[8];
			for (int i = 0; i < rankTextures.Length; i++)
			{
				rankTextures[i] = (Texture)Resources.Load("GameGui/Numbers/rank" + i, typeof(Texture));
			}
		}
		Texture texture = rankTextures[Mathf.Clamp(rank, 0, rankTextures.Length - 1)];
		if ((bool)texture)
		{
			GUI.DrawTexture(new Rect(x, y, scale * texture.width, scale * texture.height), texture);
		}
	}

	/// <summary>"h:mm:ss" in big digits from x.</summary>
	public static void renderBigNumberTime(int x, int y, int hours, int minutes, int seconds, float scale)
	{
		if (bigDigits == null)
		{
			bigDigits = loadDigits("big");
		}
		if (!bigColon)
		{
			bigColon = (Texture)Resources.Load("GameGui/Numbers/bigColon", typeof(Texture));
		}
		float colonWidth = (!bigColon) ? (0.5f * digitWidth(bigDigits, scale)) : (scale * bigColon.width);
		float left = renderDigits(bigDigits, x, y, hours, true, scale);
		int[] parts = new int[2] { minutes, seconds };
		for (int i = 0; i < parts.Length; i++)
		{
			if ((bool)bigColon)
			{
				GUI.DrawTexture(new Rect(left, y, colonWidth, scale * bigColon.height), bigColon);
			}
			left += colonWidth;
			if (parts[i] < 10)
			{
				left = renderDigits(bigDigits, left, y, 0, true, scale);
			}
			left = renderDigits(bigDigits, left, y, parts[i], true, scale);
		}
	}

	/// <summary>Scale that keeps a Jil amount inside the width of six digits.</summary>
	public static float JilScale(int jil)
	{
		int length = Mathf.Max(0, jil).ToString().Length;
		return (length <= 6) ? 1f : (6f / length);
	}

	/// <summary>The text in black one pixel around, then in the style's own colour on top.</summary>
	public static void renderTextOutline(Rect rect, string text, GUIStyle style)
	{
		if (outlineStyle == null)
		{
			outlineStyle = new GUIStyle();
		}
		outlineStyle.font = style.font;
		outlineStyle.fontSize = style.fontSize;
		outlineStyle.alignment = style.alignment;
		outlineStyle.wordWrap = style.wordWrap;
		outlineStyle.normal.textColor = Color.black;
		GUI.Label(new Rect(rect.x - 1f, rect.y, rect.width, rect.height), text, outlineStyle);
		GUI.Label(new Rect(rect.x + 1f, rect.y, rect.width, rect.height), text, outlineStyle);
		GUI.Label(new Rect(rect.x, rect.y - 1f, rect.width, rect.height), text, outlineStyle);
		GUI.Label(new Rect(rect.x, rect.y + 1f, rect.width, rect.height), text, outlineStyle);
		GUI.Label(rect, text, style);
	}

	/// <summary>Tooltip of an inventory item at (x, y): icon, name with its level, and the item's description.</summary>
	public static void renderItemToolTip(int x, int y, InventoryClass inventory, Texture icon)
	{
		if (inventory == null || inventory.name == "none")
		{
			return;
		}
		if (tooltipStyle == null)
		{
			tooltipStyle = new GUIStyle();
			tooltipStyle.font = (Font)Resources.Load("GameGui/Fonts/GMO24", typeof(Font));
			tooltipStyle.wordWrap = true;
			tooltipStyle.normal.textColor = Color.white;
			tooltipBack = (Texture)Resources.Load("GameGui/Common/tooltip", typeof(Texture));
		}
		ItemClass item = ItemData.getItemData(inventory.name);
		string title = ItemData.getName(inventory.name);
		if (inventory.mlv != 0)
		{
			title = title + " " + inventory.lv + "/" + inventory.mlv;
		}
		if ((bool)tooltipBack)
		{
			GUI.DrawTexture(new Rect(x, y, 264f, 128f), tooltipBack);
		}
		if ((bool)icon)
		{
			GUI.DrawTexture(new Rect(x + 8, y + 8, 50f, 50f), icon);
		}
		GUI.Label(new Rect(x + 66, y + 8, 190f, 30f), title, tooltipStyle);
		if (item != null && !string.IsNullOrEmpty(item.des))
		{
			GUI.Label(new Rect(x + 66, y + 38, 190f, 90f), item.des, tooltipStyle);
		}
	}
}
