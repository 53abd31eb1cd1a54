using System;
using UnityEngine;

/// <summary>
/// The loading screen on the main camera: a full-screen picture over everything. It starts
/// shown; fadeIn lets the scene appear by fading it away, fadeOut brings it back before a
/// scene change, close takes it off at once. blackOut covers the screen with black at once and
/// blackIn fades it away (blackOutTimer and blackInTimer over the time they are given), as the
/// dance audition and the hell carousel cut their scenes.
/// </summary>
[Serializable]
public class LoadingGui : MonoBehaviour
{
	public Texture loadingTexture;

	public float fadeTime;

	private float alpha;

	private float fromAlpha;

	private float toAlpha;

	private float fadeStart;

	private float fadeLength;

	private bool black;

	public LoadingGui()
	{
		fadeTime = 1f;
		alpha = 1f;
		fromAlpha = 1f;
		toAlpha = 1f;
	}

	public virtual void Awake()
	{
		if (!loadingTexture)
		{
			loadingTexture = (Texture)Resources.Load("GameGui/Loading/loading", typeof(Texture));
		}
	}

	private void fade(float nTo)
	{
		fade(nTo, fadeTime);
	}

	private void fade(float nTo, float nTime)
	{
		enabled = true;
		fromAlpha = alpha;
		toAlpha = nTo;
		fadeStart = Time.time;
		fadeLength = nTime;
		if (nTime <= 0f) alpha = fromAlpha = nTo;
	}

	public virtual void fadeIn()
	{
		fade(0f);
	}

	public virtual void fadeOut()
	{
		black = false;
		fade(1f);
	}

	public virtual void blackOut()
	{
		blackOutTimer(0f);
	}

	public virtual void blackIn()
	{
		blackInTimer(fadeTime);
	}

	public virtual void blackOutTimer(float nTime)
	{
		black = true;
		fade(1f, nTime);
	}

	public virtual void blackInTimer(float nTime)
	{
		fade(0f, nTime);
	}

	public virtual void close()
	{
		alpha = 0f;
		fromAlpha = 0f;
		toAlpha = 0f;
		enabled = false;
	}

	public virtual void Update()
	{
		alpha = Mathf.Lerp(fromAlpha, toAlpha, (fadeLength <= 0f) ? 1f : ((Time.time - fadeStart) / fadeLength));
	}

	public virtual void OnGUI()
	{
		if (alpha <= 0f)
		{
			return;
		}
		GUI.depth = -10;
		Color color = GUI.color;
		Color drawn = black ? Color.black : color;
		drawn.a = alpha;
		GUI.color = drawn;
		if ((bool)loadingTexture)
		{
			GUI.DrawTexture(new Rect(0f, 0f, Screen.width, Screen.height), loadingTexture);
		}
		else
		{
			GUI.Box(new Rect(0f, 0f, Screen.width, Screen.height), "Loading...");
		}
		GUI.color = color;
	}
}
