using System;
using UnityEngine;

/// <summary>
/// The loading screen on the main camera: a full-screen picture over everything. It starts
/// shown; fadeIn lets the scene appear by fading it away, fadeOut brings it back before a
/// scene change, close takes it off at once.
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
		enabled = true;
		fromAlpha = alpha;
		toAlpha = nTo;
		fadeStart = Time.time;
	}

	public virtual void fadeIn()
	{
		fade(0f);
	}

	public virtual void fadeOut()
	{
		fade(1f);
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
		alpha = Mathf.Lerp(fromAlpha, toAlpha, (fadeTime <= 0f) ? 1f : ((Time.time - fadeStart) / fadeTime));
	}

	public virtual void OnGUI()
	{
		if (alpha <= 0f)
		{
			return;
		}
		GUI.depth = -10;
		Color color = GUI.color;
		color.a = alpha;
		GUI.color = color;
		if ((bool)loadingTexture)
		{
			GUI.DrawTexture(new Rect(0f, 0f, Screen.width, Screen.height), loadingTexture);
		}
		else
		{
			GUI.Box(new Rect(0f, 0f, Screen.width, Screen.height), "Loading...");
		}
		color.a = 1f;
		GUI.color = color;
	}
}
