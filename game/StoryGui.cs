using System;
using UnityEngine;

/// <summary>
/// The story window of the quest and mission scripts: startStoryMessage opens it for a talk
/// between the player and a character (the object or type name that picks the portrait, and
/// the name shown), newStoryMessage shows the next line, close takes it away. The line is drawn
/// with the speaker's name, coloured by the kind of talk.
/// </summary>
[Serializable]
public class StoryGui : MonoBehaviour
{
	public string mSpeaker;

	public string mName;

	public string mMessage;

	public eTalkType mTalkType;

	public float mMessageTime;

	private Texture mPortrait;

	private Texture mWindow;

	private GUIStyle nameStyle;

	private GUIStyle messageStyle;

	public StoryGui()
	{
		mSpeaker = string.Empty;
		mName = string.Empty;
		mMessage = string.Empty;
	}

	public virtual void Awake()
	{
		mWindow = (Texture)Resources.Load("GameGui/Story/storyWindow", typeof(Texture));
		nameStyle = new GUIStyle();
		nameStyle.font = (Font)Resources.Load("GameGui/Fonts/GMO24", typeof(Font));
		messageStyle = new GUIStyle();
		messageStyle.font = nameStyle.font;
		messageStyle.wordWrap = true;
		messageStyle.normal.textColor = Color.white;
		enabled = false;
	}

	private void setSpeaker(string nSpeaker, string nName, eTalkType nType)
	{
		if (mSpeaker != nSpeaker || !mPortrait)
		{
			mPortrait = (Texture)Resources.Load("GameGui/Story/Portraits/" + nSpeaker, typeof(Texture));
		}
		mSpeaker = nSpeaker;
		mName = nName;
		mTalkType = nType;
	}

	public virtual void startStoryMessage(string nSpeaker, string nName, eTalkType nType)
	{
		setSpeaker(nSpeaker, nName, nType);
		mMessage = string.Empty;
		mMessageTime = Time.time;
		enabled = true;
	}

	public virtual void newStoryMessage(string nSpeaker, string nName, string nMessage, eTalkType nType)
	{
		setSpeaker(nSpeaker, nName, nType);
		mMessage = nMessage;
		mMessageTime = Time.time;
		enabled = true;
	}

	public virtual void close()
	{
		mMessage = string.Empty;
		enabled = false;
	}

	public virtual void OnGUI()
	{
		GUI.depth = 1;
		float scale = Screen.height / 1024f;
		GUI.matrix = Matrix4x4.TRS(Vector3.zero, Quaternion.identity, new Vector3(scale, scale, 1f));
		float width = Screen.width / scale;
		Rect window = new Rect(0.5f * width - 400f, 760f, 800f, 220f);
		if ((bool)mWindow)
		{
			GUI.DrawTexture(window, mWindow);
		}
		if ((bool)mPortrait)
		{
			GUI.DrawTexture(new Rect(window.x, window.y - 256f, 256f, 256f), mPortrait);
		}
		switch (mTalkType)
		{
		case eTalkType.system:
			nameStyle.normal.textColor = Color.yellow;
			break;
		case eTalkType.enemy:
			nameStyle.normal.textColor = Color.red;
			break;
		default:
			nameStyle.normal.textColor = Color.green;
			break;
		}
		GUI.Label(new Rect(window.x + 40f, window.y + 20f, 720f, 36f), mName, nameStyle);
		GUI.Label(new Rect(window.x + 40f, window.y + 64f, 720f, 140f), mMessage, messageStyle);
	}
}
