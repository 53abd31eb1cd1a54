using System;
using UnityEngine;

/// <summary>
/// The character change menu of the missions that allow it. Enabling it opens it (Start, then
/// Normal): it lists the account's other characters; choosing one makes it the current one and
/// sends "ChangePlayer" with its CID to the mission script on this object, then waits (Wait)
/// until the mission's onChangePlayer closes it. Cancel closes it and gives play back.
/// close fades it away (Close, then Disabled); disable takes it off at once.
/// </summary>
[Serializable]
public class ChangeGui : MonoBehaviour
{
	public eChangeState mState;

	private float mStateTime;

	private GUIStyle textStyle;

	public ChangeGui()
	{
		mState = eChangeState.Init;
	}

	public virtual void Awake()
	{
		textStyle = new GUIStyle();
		textStyle.font = (Font)Resources.Load("GameGui/Fonts/GMO24", typeof(Font));
		textStyle.normal.textColor = Color.white;
		if (mState == eChangeState.Init)
		{
			enabled = false;
		}
	}

	public virtual void OnEnable()
	{
		mState = eChangeState.Start;
		mStateTime = Time.time;
	}

	public virtual void close()
	{
		mState = eChangeState.Close;
		mStateTime = Time.time;
	}

	public virtual void disable()
	{
		mState = eChangeState.Disabled;
		enabled = false;
	}

	public virtual void Update()
	{
		if (mState == eChangeState.Start && Time.time - mStateTime >= 0.3f)
		{
			mState = eChangeState.Normal;
		}
		else if (mState == eChangeState.Close && Time.time - mStateTime >= 0.3f)
		{
			disable();
		}
	}

	public virtual void OnGUI()
	{
		float scale = Screen.height / 1024f;
		GUI.matrix = Matrix4x4.TRS(Vector3.zero, Quaternion.identity, new Vector3(scale, scale, 1f));
		float left = 0.5f * Screen.width / scale - 200f;
		GUI.Box(new Rect(left, 300f, 400f, 330f), "Change Character");
		bool canChoose = mState == eChangeState.Normal;
		int row = 0;
		for (int slot = 1; slot <= 3; slot++)
		{
			CharacterDataClass cDat = CharacterData.getCDat(slot);
			if (cDat == null || cDat.CID == -1 || cDat.Type == "none")
			{
				continue;
			}
			Rect rect = new Rect(left + 20f, 350f + 70f * row, 360f, 60f);
			row++;
			if (cDat == CharacterData.current)
			{
				GUI.Label(rect, cDat.Name + " Lv." + cDat.lv + " " + cDat.Type + " (now)", textStyle);
			}
			else if (GUI.Button(rect, cDat.Name + " Lv." + cDat.lv + " " + cDat.Type) && canChoose)
			{
				mState = eChangeState.Wait;
				mStateTime = Time.time;
				CharacterData.useCharacter(slot);
				SendMessage("ChangePlayer", cDat.CID, SendMessageOptions.DontRequireReceiver);
			}
		}
		if (GUI.Button(new Rect(left + 140f, 570f, 120f, 40f), "Cancel") && canChoose)
		{
			close();
			if (Game.mGameState == eGameState.Hold)
			{
				Game.mGameState = eGameState.Normal;
			}
			GameGui gameGui = (GameGui)GetComponent(typeof(GameGui));
			if ((bool)gameGui)
			{
				gameGui.enabled = true;
			}
		}
	}
}
