/*
 * Runs the end-of-mission screen as a small state machine that OnGUI advances each frame,
 * measuring time from mStateTime. displayResult or the displayPvpResult coroutine starts it, and
 * readData fills the exp, gil, point and item arrays from a server message. The flow goes from an
 * optional team-win banner to the result title, then the score window with counting numbers, then
 * the reward grid with chat and notices. Picking a reward sends a network event, and
 * onGameRewardEvent applies the reply. The two exit buttons call Transport and leave through
 * ReturnToGuild or ReturnToCamp.
 */
using UnityEngine;
using System.Collections;
public partial class CompleteGui : MonoBehaviour {
	eCompleteState mState;

	float	mStateTime;

	eCompleteType mResultType;

	int	mRewardCode;

	bool mInitialized;

	float mScreenWidth;

	float mScreenScale;

	Vector2 mMousePosition;

	Texture texMissionComplete;

	Texture texFailed;

	Texture texTeamWin;

	Texture texWindow;

	Texture texPlayerBar;

	Texture texExpBar;

	Texture texLevelUp;

	Texture texChatBar;

	Texture texRandomItem;

	GUIStyle styleRewardButton;

	Texture texRewardInactive;

	GUIStyle styleGuildButton;

	GUIStyle styleMissionButton;

	GUIStyle styleChatButton;

	GUIStyle styleTooltip;

	GUIStyle styleTooltipOutline;

	GUIStyle styleExpText;

	Texture texItemBubble;

	GUIStyle styleItemCount;

	AudioClip sndBeep;

	AudioClip sndRing;

	AudioClip sndTick;

	AudioClip sndScore;

	int[] mScorePlayerIds;

	int[] mRanks;

	int[] mBaseExp;

	int[] mGainedExp;

	int[] mGilRewards;

	int[] mPointRewards;

	int mMyGil;

	int mMyPoints;

	InventoryClass[] mRewardItems;

	int[] mRewardStates;

	Texture[] mRewardIcons;

	Texture[] mTakenIcons;

	string[] mTakenNames;

	int[] mTakenCounts;

	int mTakenCount;

	float mSelectTime;

	int[] mTeamIds;

	Texture[] mTeamIcons;

	int[] mTeamLevels;

	int[] mTeamNextExp;

	int mMissionPlayers;

	int mMissionTeams;

	bool mPlayScoreSound = true;

	string mChatInput = "";

	GUIStyle styleChat;

	Vector2 mChatScroll = new Vector2(0f, (float)3000);

	Texture texNoticeBar;

	GUIStyle styleNotice;

	float mNoticeEndTime;

	string mNoticeText = "";

	public virtual void Init()
	{
		mInitialized = true;
		texMissionComplete = (Texture)Resources.Load("GameGui/Title/missionComplete", typeof(Texture));
		texFailed = (Texture)Resources.Load("GameGui/Title/failed", typeof(Texture));
		texWindow = (Texture)Resources.Load("GameGui/Complete/window", typeof(Texture));
		texPlayerBar = (Texture)Resources.Load("GameGui/Complete/player_bar", typeof(Texture));
		texExpBar = (Texture)Resources.Load("GameGui/Complete/exp_bar", typeof(Texture));
		texLevelUp = (Texture)Resources.Load("GameGui/Complete/levelup", typeof(Texture));
		texChatBar = (Texture)Resources.Load("GameGui/Complete/chat_bar", typeof(Texture));
		texRandomItem = (Texture)Resources.Load("GameGui/Complete/randomItem", typeof(Texture));
		styleRewardButton = new GUIStyle();
		styleRewardButton.hover.background = (Texture2D)(Texture)Resources.Load("GameGui/Complete/button_reward_h", typeof(Texture));
		texRewardInactive = (Texture)Resources.Load("GameGui/Complete/button_reward_i", typeof(Texture));
		styleGuildButton = new GUIStyle();
		styleGuildButton.normal.background = (Texture2D)(Texture)Resources.Load("GameGui/Complete/button_guild", typeof(Texture));
		styleGuildButton.hover.background = (Texture2D)(Texture)Resources.Load("GameGui/Complete/button_guild_h", typeof(Texture));
		styleMissionButton = new GUIStyle();
		styleMissionButton.normal.background = (Texture2D)(Texture)Resources.Load("GameGui/Complete/button_mission", typeof(Texture));
		styleMissionButton.hover.background = (Texture2D)(Texture)Resources.Load("GameGui/Complete/button_mission_h", typeof(Texture));
		styleChatButton = new GUIStyle();
		styleChatButton.normal.background = (Texture2D)(Texture)Resources.Load("GameGui/Complete/button_chat", typeof(Texture));
		styleChatButton.hover.background = (Texture2D)(Texture)Resources.Load("GameGui/Complete/button_chat_h", typeof(Texture));
		texItemBubble = (Texture)Resources.Load("GameGui/Icons/Common/Item_bubble", typeof(Texture));
		styleItemCount = new GUIStyle();
		styleItemCount.font = (Font)Resources.Load("GameGui/Fonts/GMO32", typeof(Font));
		styleItemCount.normal.textColor = new Color(1f, 1f, 1f, 1f);
		styleItemCount.alignment = TextAnchor.MiddleCenter;
		styleTooltip = new GUIStyle();
		styleTooltip.font = (Font)Resources.Load("GameGui/Fonts/GMO32", typeof(Font));
		styleTooltip.alignment = TextAnchor.MiddleCenter;
		styleTooltip.normal.textColor = new Color(1f, 1f, 1f, 1f);
		styleTooltipOutline = new GUIStyle();
		styleTooltipOutline.font = (Font)Resources.Load("GameGui/Fonts/GMO32", typeof(Font));
		styleTooltipOutline.alignment = TextAnchor.MiddleCenter;
		styleTooltipOutline.normal.textColor = new Color(0f, 0f, 0f, 1f);
		styleExpText = new GUIStyle();
		styleExpText.font = (Font)Resources.Load("GameGui/Fonts/Berlin18", typeof(Font));
		styleExpText.normal.textColor = new Color(0.36f, 0.22f, 0.52f, 1f);
		styleExpText.alignment = TextAnchor.MiddleCenter;
		mTeamIcons = new Texture[5];
		mTeamLevels = new int[5];
		mTeamNextExp = new int[5];
		mState = eCompleteState.ShowScore;
		mStateTime = Time.time;
		mResultType = eCompleteType.Success;
		mRanks = new int[5];
		mRewardItems = new InventoryClass[21];
		mRewardStates = new int[21];
		mRewardIcons = new Texture[21];
		mTakenIcons = new Texture[7];
		mTakenNames = new string[7];
		mTakenCounts = new int[7];
		// Each reward slot gets its own InventoryClass up front because readData fills the slots
		// in place through readData(items[i]).
		for (int i = 0; i < 21; i++)
		{
			mRewardItems[i] = new InventoryClass();
		}
		sndBeep = (AudioClip)Resources.Load("Sound/GUI/beep", typeof(AudioClip));
		sndRing = (AudioClip)Resources.Load("Sound/GUI/ring", typeof(AudioClip));
		sndTick = (AudioClip)Resources.Load("Sound/GUI/tick", typeof(AudioClip));
		sndScore = (AudioClip)Resources.Load("Sound/GUI/score", typeof(AudioClip));
		InitNoticeBar();
		InitChatWindow();
	}

	public virtual void OnGUI()
	{
		if (!mInitialized)
		{
			Init();
		}
		// GUI.matrix is global, so it is set again each frame to scale the whole canvas by
		// Screen.height/1024.
		GUI.matrix = Matrix4x4.TRS(Vector3.zero, Quaternion.identity, new Vector3((float)Screen.height / (float)1024, (float)Screen.height / (float)1024, 1f));
		// This is integer arithmetic. At 1920x1080, 1024*1920/1080 gives 1820, the canvas width
		// used to centre every panel.
		mScreenWidth = 1024 * Screen.width / Screen.height;
		mScreenScale = (float)Screen.height / (float)1024;
		// Mouse input has its origin at the bottom left and GUI space has it at the top left. The
		// position is therefore scaled into canvas units and flipped, so the Rect.Contains hover
		// tests in RenderItemDisplay compare like with like.
		mMousePosition.x = Input.mousePosition.x * (float)1024 / (float)Screen.height;
		mMousePosition.y = (float)1024 - Input.mousePosition.y * (float)1024 / (float)Screen.height;
		GUI.depth = 1;
		switch (mState)
		{
		case eCompleteState.Init:
			break;
		case eCompleteState.PvpResult:
			RenderPvpResultDisplay();
			break;
		case eCompleteState.ShowResult:
			// The title shows for 4 seconds. After that a quit goes straight back to the guild and
			// skips scoring, while any other result moves on to the score window.
			if (!(Time.time - mStateTime >= (float)4))
			{
				RenderResultDisplay();
				break;
			}
			if (mResultType != eCompleteType.Quited)
			{
				mState = eCompleteState.ShowScore;
				mStateTime = Time.time;
				break;
			}
			mState = eCompleteState.Close;
			mStateTime = Time.time;
			SendMessage("ReturnToGuild");
			break;
		case eCompleteState.ShowScore:
			// A failed mission shows static totals and stays for 1 second. A success animates the
			// counters and stays for 3 seconds, which covers the count that runs from 1.5 s to 2.5
			// s.
			if (mResultType != eCompleteType.Success)
			{
				RenderScoreDisplay(false);
				if (!(Time.time - mStateTime <= (float)1))
				{
					mState = eCompleteState.ShowItem;
					mStateTime = Time.time;
					// readData stores the server's selection delay in mSelectTime. Adding the
					// current time turns it into the absolute moment when RenderItemDisplay
					// enables the reward buttons.
					mSelectTime += Time.time;
				}
			}
			else
			{
				RenderScoreDisplay(true);
				if (!(Time.time - mStateTime <= (float)3))
				{
					mState = eCompleteState.ShowItem;
					mStateTime = Time.time;
					mSelectTime += Time.time;
				}
			}
			break;
		case eCompleteState.ShowItem:
			RenderChatWindow();
			RenderItemDisplay();
			RenderNoticeBar();
			break;
		case eCompleteState.Close:
			break;
		case eCompleteState.Disabled:
			break;
		}
	}

	public virtual void displayResult(eCompleteType result)
	{
		if (!mInitialized)
		{
			Init();
		}
		mState = eCompleteState.ShowResult;
		mStateTime = Time.time;
		mResultType = result;
		ResetTeamScore();
		// A disabled MonoBehaviour gets no OnGUI calls, so the component is switched on here.
		if (!enabled)
		{
			enabled = true;
		}
		if (result == eCompleteType.Success)
		{
			audio.clip = (AudioClip)Resources.Load("Sound/Jingle/MissionComplete", typeof(AudioClip));
		}
		else
		{
			audio.clip = (AudioClip)Resources.Load("Sound/Jingle/MissionFail", typeof(AudioClip));
		}
		audio.loop = false;
		audio.Play();
		if (result != eCompleteType.Success)
		{
			CameraEffect cameraEffect = (CameraEffect)Camera.main.gameObject.GetComponent(typeof(CameraEffect));
			if (cameraEffect != null)
			{
				cameraEffect.AddColorRamp("sepiaRamp", "sepiaMask", 1f, new Vector4(0f, 1f, (float)60, (float)2));
			}
		}
	}

	public virtual IEnumerator displayPvpResult(eCompleteType result, int nWinner)
	{
		if (!mInitialized)
		{
			Init();
		}
		if (!enabled)
		{
			enabled = true;
		}
		if ((nWinner >= 0) && (nWinner <= 8))
		{
			texTeamWin = (Texture)Resources.Load("GameGui/Title/teamWin" + nWinner, typeof(Texture));
		}
		// With no banner texture the PvpResult state is skipped and the result title shows at
		// once.
		if (texTeamWin)
		{
			mState = eCompleteState.PvpResult;
			mStateTime = Time.time;
			yield return new WaitForSeconds(2f);
		}
		mState = eCompleteState.ShowResult;
		mStateTime = Time.time;
		mResultType = result;
		ResetTeamScore();
		if (result == eCompleteType.Success)
		{
			audio.clip = (AudioClip)Resources.Load("Sound/Jingle/MissionComplete", typeof(AudioClip));
		}
		else
		{
			audio.clip = (AudioClip)Resources.Load("Sound/Jingle/MissionFail", typeof(AudioClip));
		}
		audio.loop = false;
		audio.Play();
		if (result != eCompleteType.Success)
		{
			CameraEffect cameraEffect = (CameraEffect)Camera.main.gameObject.GetComponent(typeof(CameraEffect));
			if (cameraEffect != null)
			{
				cameraEffect.AddColorRamp("sepiaRamp", "sepiaMask", 1f, new Vector4(0f, 1f, (float)60, (float)2));
			}
		}
	}

	public virtual void ResetTeamScore()
	{
		if (Game.mPlayer)
		{
			mTeamIds = new int[5];
			mTeamIcons = new Texture[5];
			mTeamLevels = new int[5];
			mTeamNextExp = new int[5];
			MissionClass mission = MissionData.getData(Game.mGameCode);
			mMissionPlayers = mission.player;
			mMissionTeams = mission.team;
			CharacterControl characterControl = (CharacterControl)Game.mPlayer.GetComponent(typeof(CharacterControl));
			int playerSlot = Game.getPlayerSlot(PlayerData.UID);
			Transform transform = Game.mPlayer.transform.parent;
			if (characterControl.isTransform && characterControl.mTransformer)
			{
				transform = characterControl.mTransformer.transform.parent;
			}
			MissionClass teamMission = MissionData.getData(Game.mGameCode);
			int count = 0;
			if (transform)
			{
				IEnumerator enumerator = transform.GetEnumerator();
				while (enumerator.MoveNext())
				{
					Transform child = (Transform)enumerator.Current;
					if (child.tag == "Player")
					{
						CharacterControl member = child.GetComponent(typeof(CharacterControl)) as CharacterControl;
						if (member)
						{
							int memberSlot = Game.getPlayerSlot(member.ownerID);
							// A child is taken only when its slot is non-zero, Math.div of the
							// slot gap and the mission's team count is below 6, fewer than 5 rows
							// are filled, and its owner is not already listed, so one owner never
							// fills two rows.
							if ((memberSlot != 0) && Math.div(Mathf.Abs(playerSlot - memberSlot), teamMission.team) < 6 && count < 5 && !__HasOwner(mTeamIds, count, member.ownerID))
							{
								mTeamIds[count] = member.ownerID;
								// The icon path joins member.Type with the skin's hundreds: Skin
								// 203 gives a suffix of 2.
								mTeamIcons[count] = (Texture)Resources.Load("GameGui/Icons/Heroes/" + member.Type + Mathf.FloorToInt(member.Skin / 100), typeof(Texture));
								mTeamLevels[count] = member.Lv;
								mTeamNextExp[count] = CharacterData.getNextExp(member.Lv);
								count++;
							}
						}
					}
				}
			}
		}
	}

	public virtual void RenderResultDisplay()
	{
		float scale = Mathf.SmoothStep(1.5f, 1f, 2f * (Time.time - mStateTime));
		float alpha = Mathf.SmoothStep(0f, 1f, 3f * (Time.time - mStateTime));
		UnityEngine.Color color = GUI.color;
		color.a = alpha;
		GUI.color = color;
		if (mResultType == eCompleteType.Success)
		{
			GUI.DrawTexture(new UnityEngine.Rect(0.5f * mScreenWidth - 410f * scale, 530f - 80f * scale, 820f * scale, 160f * scale), texMissionComplete);
		}
		else
		{
			GUI.DrawTexture(new UnityEngine.Rect(0.5f * mScreenWidth - 256f * scale, 530f - 45f * scale, 512f * scale, 94f * scale), texFailed);
		}
		// GUI.color is shared by all later drawing, so the alpha goes back to 1.
		UnityEngine.Color color2 = GUI.color;
		color2.a = 1f;
		GUI.color = color2;
	}

	public virtual void RenderPvpResultDisplay()
	{
		if (!texTeamWin)
		{
			return;
		}
		if (!(Time.time - mStateTime >= 0.4f))
		{
			float fadeIn = Mathf.SmoothStep(0f, 1f, 2.5f * (Time.time - mStateTime));
			Color color = GUI.color;
			color.a = fadeIn;
			GUI.color = color;
		}
		else if (!(Time.time - mStateTime >= 1.5f))
		{
			UnityEngine.Color color2 = GUI.color;
			color2.a = 1f;
			GUI.color = color2;
		}
		else if (!(Time.time - mStateTime >= 2f))
		{
			float fadeOut = Mathf.SmoothStep(1f, 0f, 2f * (Time.time - mStateTime - 1.5f));
			Color color3 = GUI.color;
			color3.a = fadeOut;
			GUI.color = color3;
		}
		float scale = Mathf.SmoothStep(1f, 1.2f, 0.5f * (Time.time - mStateTime));
		GUI.DrawTexture(new UnityEngine.Rect(0.5f * mScreenWidth - 256f * scale, 530f - 54f * scale, 512f * scale, 108f * scale), texTeamWin);
		Color color4 = GUI.color;
		color4.a = 1f;
		GUI.color = color4;
	}

	public virtual void RenderScoreDisplay(bool count)
	{
		GUI.BeginGroup(new UnityEngine.Rect(0.5f * mScreenWidth - (float)512, (float)120, (float)1024, (float)761));
		GUI.DrawTexture(new UnityEngine.Rect((float)0, (float)0, (float)1024, (float)761), texWindow);
		for (int i = 0; i < 5; i++)
		{
			// While counting, rank row i appears after 0.3 + 0.2*i seconds, so row 4 appears at
			// 1.1 s.
			if (!count || !(Time.time - mStateTime <= 0.3f + (float)i * 0.2f))
			{
				Guix.renderRankNumber(388, 136 + 41 * i, mRanks[i], 1f);
			}
		}
		int row = 0;
		for (int j = 0; j < 5; j++)
		{
			// Empty team slots take no row, so the rows that are drawn pack together with no gaps.
			if (mTeamIds[j] <= 0)
			{
				continue;
			}
			row++;
			GUI.DrawTexture(new UnityEngine.Rect(530f, 30 + 90 * row, 267f, 89f), texPlayerBar);
			for (int k = 0; k < mScorePlayerIds.Length; k++)
			{
				if (mScorePlayerIds[k] == mTeamIds[j])
				{
					int baseExp = mBaseExp[k];
					int gainedExp = mGainedExp[k];
					int nextExp = mTeamNextExp[j];
					int shownExp = gainedExp;
					if (count)
					{
						// Lerp clamps its t to the range 0–1. Gained exp therefore stays 0 until
						// 1.5 s and reaches its full value at 2.5 s.
						shownExp = Mathf.FloorToInt(Mathf.Lerp((float)0, (float)gainedExp, Time.time - mStateTime - 1.5f));
					}
					// The bar fills 184 pixels at nextExp. For example, base 300 plus 100 shown
					// over 800 needs 184*400/800, which is 92 pixels, and the clamp stops it going
					// past full.
					int barWidth = Mathf.FloorToInt(Mathf.Clamp(184f * (float)(shownExp + baseExp) / (float)nextExp, (float)0, (float)184));
					if (mTeamIcons[j])
					{
						GUI.DrawTexture(new UnityEngine.Rect(537f, 40 + 90 * row, 75f, 75f), mTeamIcons[j]);
					}
					GUI.DrawTexture(new UnityEngine.Rect((float)611, 80 + 90 * row, (float)barWidth, (float)11), texExpBar);
					// Once the exp passes the threshold below the level cap, the row shows the
					// next level and a full "next/next" label in place of the running total.
					if (baseExp + shownExp > nextExp && mTeamLevels[j] < Game.maxLevel)
					{
						GUI.DrawTexture(new UnityEngine.Rect(800f, 30 + 90 * row, 128f, (float)105), texLevelUp);
						Guix.renderSmallNumber(655, 50 + 90 * row, mTeamLevels[j] + 1, true, 1f);
						GUI.Label(new UnityEngine.Rect(550f, (float)92 + 90 * row, (float)300, (float)32), nextExp + "/" + nextExp, styleExpText);
					}
					else
					{
						Guix.renderSmallNumber(655, 50 + 90 * row, mTeamLevels[j], true, 1f);
						GUI.Label(new UnityEngine.Rect(550f, (float)92 + 90 * row, (float)300, (float)32), Mathf.Clamp(baseExp + shownExp, 0, nextExp) + "/" + nextExp, styleExpText);
						Guix.renderBigNumber(880, 50 + 90 * row, shownExp, false, 0.6f);
					}
				}
			}
		}
		if (count)
		{
			Guix.renderBigNumber(650, 630, Mathf.FloorToInt(Mathf.Lerp((float)0, (float)mMyGil, Time.time - mStateTime - 1.5f)), false, 0.6f);
			Guix.renderBigNumber(865, 630, Mathf.FloorToInt(Mathf.Lerp((float)0, (float)mMyPoints, Time.time - mStateTime - 1.5f)), false, 0.6f);
			// The score sound plays once, on the first frame after 1.5 s, when the counters start
			// moving.
			if (mPlayScoreSound && !(Time.time - mStateTime <= 1.5f))
			{
				audio.PlayOneShot(sndScore);
				mPlayScoreSound = false;
			}
		}
		else
		{
			Guix.renderBigNumber(650, 630, mMyGil, false, 0.6f);
			Guix.renderBigNumber(865, 630, mMyPoints, false, 0.6f);
		}
		GUI.EndGroup();
	}

	public virtual void InitChatWindow()
	{
		styleChat = new GUIStyle();
		styleChat.font = (Font)Resources.Load("GameGui/Fonts/GMO28");
		if (Chat.Initialized)
		{
			Chat.ChatDisplay.Clear();
		}
	}

	// The mission log over the chat bar, newest line at the bottom; a typed line goes to the
	// whole mission.
	public virtual void RenderChatWindow()
	{
		GUI.DrawTexture(new Rect(20f, 620f, 500f, 380f), texChatBar);
		if (Chat.Initialized)
		{
			// Only the last 8 entries fit. With 12 entries, first is 4 and the lines drawn are
			// entries 4 to 11.
			int first = Mathf.Max(0, Chat.ChatDisplay.length - 8);
			for (int i = first; i < Chat.ChatDisplay.length; i++)
			{
				ChatEntry entry = (ChatEntry)Chat.ChatDisplay[i];
				// Entries named "none" are system lines and show their text without a speaker.
				GUI.Label(new Rect(35f, 635f + 36f * (i - first), 470f, 36f), (entry.name == "none") ? entry.text : (entry.name + ": " + entry.text), styleChat);
			}
		}
		mChatInput = GUI.TextField(new Rect(35f, 935f, 390f, 40f), mChatInput);
		// An empty input is never sent, and the field is cleared after a send.
		if (GUI.Button(new Rect(435f, 935f, 75f, 40f), string.Empty, styleChatButton) && mChatInput != string.Empty)
		{
			Chat.SubmitMisisonChat(CharacterData.current.Name, mChatInput, PlayerData.UID, PlayerData.UID);
			mChatInput = string.Empty;
		}
	}

	public virtual void RenderItemDisplay()
	{
		GUI.BeginGroup(new UnityEngine.Rect(0.5f * mScreenWidth - 512f, 120f, 1024f, 761f));
		string tooltip = "none";
		UnityEngine.Rect tooltipRect = new UnityEngine.Rect();
		int playerSlot = Game.getPlayerSlot(PlayerData.UID);
		bool hidden = false;
		// Only slots in state 1 that have an icon are drawn. onGameRewardEvent moves a slot to
		// another state and removes it from the grid.
		for (int i = 0; i < 21; i++)
		{
			if (mRewardStates[i] != 1 || mRewardIcons[i] == null)
			{
				continue;
			}
			// With random loot, for the first 2 seconds of this state a slot stays covered unless
			// it lines up with the player's place in a team.
			if (Game.useRandomLoot && mMissionPlayers > 0 && mMissionTeams > 0)
			{
				// Players per team uses integer division. With 8 players in 2 teams there are 4
				// per team, and player slot 2 gives 1%4+1, which is 2. Reward slot 5 (5%4+1 = 2)
				// is then visible, while slot 6 gives 3 and is hidden.
				if (!(mStateTime + 2f <= Time.time) && i % Mathf.FloorToInt(mMissionPlayers / mMissionTeams) + 1 != (playerSlot - 1) % Mathf.FloorToInt(mMissionPlayers / mMissionTeams) + 1)
				{
					hidden = true;
				}
				else
				{
					hidden = false;
				}
			}
			else
			{
				hidden = false;
			}
			if (hidden)
			{
				// The column is i % 7 and the row comes from Math.div(i, 7f); slot 9 sits in
				// column 2.
				GUI.DrawTexture(new Rect((float)(96 + 52 * (i % 7)), (float)(386 + 52 * Math.div(i, 7f)), 60f, 60f), texRandomItem);
			}
			else
			{
				GUI.DrawTexture(new Rect((float)(96 + 52 * (i % 7)), (float)(386 + 52 * Math.div(i, 7f)), 60f, 60f), mRewardIcons[i]);
			}
			// A button is live only for a visible slot, once the selection time has passed, and
			// while fewer than 7 items have been taken. Otherwise the inactive overlay is drawn.
			if (!hidden && !(Time.time <= mSelectTime) && mTakenCount < 7)
			{
				if (GUI.Button(new Rect((float)(104 + 52 * (i % 7)), (float)(394 + 52 * Math.div(i, 7f)), 46f, 46f), "", styleRewardButton))
				{
					audio.PlayOneShot(sndTick);
					selectItem(i);
				}
			}
			else
			{
				GUI.DrawTexture(new Rect((float)(104 + 52 * (i % 7)), (float)(394 + 52 * Math.div(i, 7f)), 46f, 46f), texRewardInactive);
			}
			// mMousePosition is in canvas space, not group space, so the hit rectangle adds the
			// group origin (0.5*mScreenWidth-512, 120) to the slot offset.
			if (new Rect(0.5f * mScreenWidth - 416f + (float)(52 * (i % 7)), 508f + (float)(52 * Math.div(i, 7f)), 46f, 46f).Contains(mMousePosition))
			{
				if (hidden)
				{
					tooltip = "unknown";
				}
				else
				{
					// A covered slot only ever shows "unknown", so the item name is not shown
					// until the slot is uncovered.
					tooltip = ItemData.getName(mRewardItems[i].name);
				}
				tooltipRect = new Rect((float)(52 * (i % 7) - 24), (float)(52 * Math.div(i, 7f)) + 431f, 300f, 30f);
			}
			// Stacks of more than one item get a count bubble.
			if (mRewardItems[i].num > 1)
			{
				GUI.DrawTexture(new Rect((float)(134 + 52 * (i % 7)), (float)(425 + 52 * Math.div(i, 7f)), 24f, 24f), texItemBubble);
				GUI.Label(new Rect((float)(130 + 52 * (i % 7)), (float)(418 + 52 * Math.div(i, 7f)), 32f, 32f), "" + mRewardItems[i].num, styleItemCount);
			}
		}
		for (int i = 0; i < 7; i++)
		{
			if (mTakenIcons[i] != null)
			{
				GUI.DrawTexture(new Rect((float)(96 + 52 * i), 575f, 60f, 60f), mTakenIcons[i]);
				if (mTakenCounts[i] > 1)
				{
					GUI.DrawTexture(new Rect((float)(134 + 52 * i), 614f, 24f, 24f), texItemBubble);
					GUI.Label(new Rect((float)(130 + 52 * i), 607f, 32f, 32f), string.Concat("", mTakenCounts[i]), styleItemCount);
				}
				if (new Rect(0.5f * mScreenWidth - 416f + (float)(52 * i), 698f, 46f, 46f).Contains(mMousePosition))
				{
					tooltip = mTakenNames[i];
					tooltipRect = new Rect((float)(52 * i - 24), 620f, 300f, 30f);
				}
			}
		}
		// "none" marks that nothing is under the mouse. The text is drawn twice, first the outline
		// style and then the white one on top.
		if (tooltip != "none")
		{
			Guix.renderTextOutline(tooltipRect, tooltip, styleTooltipOutline);
			GUI.Label(tooltipRect, tooltip, styleTooltip);
		}
		int guildCost = 0;
		int costX = 270;
		int costY = 649;
		// The guild return cost rises with SaveGuild, clamped to 0–5. For example, SaveGuild 3
		// costs 40 gil.
		guildCost = new int[6] { 0, 10, 20, 40, 70, 100 }[Mathf.Clamp(PlayerData.SaveGuild, 0, 5)];
		Guix.renderSmallNumber(costX, costY, guildCost, false, 0.8f);
		// The guild button only appears for a player in a guild (GID not 0) who can afford the
		// cost.
		if (PlayerData.GID != 0 && PlayerData.Gil >= guildCost && GUI.Button(new Rect(104f, 640f, 95f, 42f), "", styleGuildButton))
		{
			mState = eCompleteState.Close;
			mStateTime = Time.time;
			// Returning to the guild resets SaveGuild to 0 and charges the cost.
			Transport(0, guildCost);
			audio.PlayOneShot(sndBeep);
			Chat.SubmitChat("none", PlayerData.User + " has returned to guild.", eChatType.system, eChatMode.area);
			SendMessage("ReturnToGuild");
		}
		if (GUI.Button(new Rect(333f, 640f, 133f, 42f), "", styleMissionButton))
		{
			mState = eCompleteState.Close;
			mStateTime = Time.time;
			// Every game-code range calls Transport with the current SaveGuild and no gil, so
			// going back to camp keeps the save point and charges nothing.
			if (Game.mGameCode >= 100 && Game.mGameCode < 300)
			{
				Transport(PlayerData.SaveGuild, 0);
			}
			else if (Game.mGameCode > 300 && Game.mGameCode < 500)
			{
				Transport(PlayerData.SaveGuild, 0);
			}
			else if (Game.mGameCode > 500 && Game.mGameCode < 700)
			{
				Transport(PlayerData.SaveGuild, 0);
			}
			else if (Game.mGameCode > 700 && Game.mGameCode < 900)
			{
				Transport(PlayerData.SaveGuild, 0);
			}
			else if (Game.mGameCode > 900 && Game.mGameCode < 920)
			{
				Transport(PlayerData.SaveGuild, 0);
			}
			else if (Game.mGameCode > 920 && Game.mGameCode < 940)
			{
				Transport(PlayerData.SaveGuild, 0);
			}
			else if (Game.mGameCode == 971)
			{
				Transport(PlayerData.SaveGuild, 0);
			}
			else if (Game.mGameCode == 972)
			{
				Transport(PlayerData.SaveGuild, 0);
			}
			else
			{
				Transport(PlayerData.SaveGuild, 0);
			}
			audio.PlayOneShot(sndBeep);
			Chat.SubmitChat("none", PlayerData.User + " has returned to mission camp.", eChatType.system, eChatMode.area);
			SendMessage("ReturnToCamp");
		}
		GUI.EndGroup();
	}

	public virtual void Transport(int nGamdCode, int nGil)
	{
		PlayerData.SaveGuild = nGamdCode;
		PlayerData.Gil -= nGil;
		Hashtable hashtable = new Hashtable();
		hashtable.Add((byte)43, PlayerData.UID);
		// The game code is sent through PhotonClient.cInt16.
		hashtable.Add((byte)5, PhotonClient.cInt16(nGamdCode));
		hashtable.Add((byte)48, nGil);
		PhotonClient.Connection.OpCustom(220, hashtable, true);
	}

	void InitNoticeBar()
	{
		texNoticeBar = (Texture)Resources.Load("GameGui/Common/noticeBar", typeof(Texture));
		styleNotice = new GUIStyle();
		styleNotice.font = (Font)Resources.Load("GameGui/Fonts/GMO32", typeof(Font));
		styleNotice.normal.textColor = new Color(0.23f, 0.2f, 0.14f, 1f);
		styleNotice.alignment = TextAnchor.MiddleCenter;
	}

	void newNoticeMessage(string s, float t)
	{
		mNoticeText = s;
		mNoticeEndTime = Time.time + t;
	}

	void RenderNoticeBar()
	{
		// The bar is drawn only while the end time is still in the future.
		if (!(mNoticeEndTime <= Time.time))
		{
			GUI.DrawTexture(new UnityEngine.Rect(0.5f * (mScreenWidth - (float)475), (float)570, (float)475, (float)102), texNoticeBar);
			GUI.Label(new UnityEngine.Rect(0.5f * (mScreenWidth - (float)475) + (float)45, (float)600, (float)400, (float)40), mNoticeText, styleNotice);
		}
	}

	public virtual int getPlayerCount()
	{
		int count = 0;
		for (int i = 0; i < 5; i++)
		{
			if (mTeamIds[i] > 0)
			{
				count++;
			}
		}
		return count;
	}

	public virtual void selectItem(int slot)
	{
		// A full inventory stops the request and shows a 2-second notice, so nothing is sent.
		if (CharacterData.current.getEmptyInventorySlot() == -1)
		{
			newNoticeMessage("Your inventory is full", (float)2);
			return;
		}
		// Buttons lock for half a second per team member. With 4 players the next pick is possible
		// 2 s later.
		mSelectTime = Time.time + 0.5f * (float)getPlayerCount();
		Hashtable hashtable = new Hashtable();
		hashtable.Add(21, PhotonClient.cInt16(mRewardCode));
		hashtable.Add(22, PhotonClient.cInt16(slot));
		hashtable.Add(31, 2);
		PhotonClient.SendEvent(1, 144, hashtable, true, true);
	}

	public virtual void onGameRewardEvent(Hashtable data)
	{
		int rewardCode = System.Convert.ToInt32(data[21]);
		int slot = System.Convert.ToInt32(data[22]);
		int state = System.Convert.ToInt32(data[31]);
		if (slot < 0 || slot >= mRewardStates.Length || slot >= mRewardItems.Length || slot >= mRewardIcons.Length)
		{
			return;
		}
		if (rewardCode == mRewardCode)
		{
			mRewardStates[slot] = state;
			// State 2 means the item was taken. It is announced in mission chat, added to the
			// taken row and put into the inventory.
			if (state == 2)
			{
				UnityEngine.Debug.Log(CharacterData.current.Name + " took " + mRewardItems[slot].name + "x" + mRewardItems[slot].num);
				Chat.SubmitMisisonChat("none", CharacterData.current.Name + " took " + ItemData.getName(mRewardItems[slot].name) + "x" + mRewardItems[slot].num, PlayerData.UID, PlayerData.UID);
				// The taken row holds at most 7 entries; past that the item still reaches the
				// inventory but is not shown.
				if (mTakenCount >= 0 && mTakenCount < mTakenIcons.Length && mTakenCount < mTakenNames.Length && mTakenCount < mTakenCounts.Length)
				{
					mTakenIcons[mTakenCount] = mRewardIcons[slot];
					mTakenNames[mTakenCount] = ItemData.getName(mRewardItems[slot].name);
					mTakenCounts[mTakenCount] = mRewardItems[slot].num;
					mTakenCount++;
				}
				CharacterData.current.addInventory(mRewardItems[slot].name, mRewardItems[slot].num);
			}
		}
	}

	public virtual void readData(Hashtable data)
	{
		CharacterData.current.exp = CharacterData.current.exp + System.Convert.ToInt32(data[77]);
		// Base exp is worked out after __NormalizeLevel, so the bar starts at the current exp
		// minus what was just gained.
		CharacterData.current.__NormalizeLevel();
		string[] missionData = Game.getMissionData(Game.mGameCode);
		float selectTime = System.Convert.ToSingle(data[88]);
		mSelectTime = selectTime;
		int outcome = System.Convert.ToInt32(data[31]);
		mRewardCode = System.Convert.ToInt32(data[32]);
		mRanks = new int[5] { 5, 5, 5, 5, 5 };
		// The mission-table values are only fallbacks; the message values on the lines below
		// replace them.
		mGainedExp = new int[1] { Mathf.FloorToInt((float)Stringf.getInteger(missionData[0]) * Game.Zr_expMultiply) };
		mGainedExp[0] = System.Convert.ToInt32(data[77]);
		mScorePlayerIds = new int[1] { PlayerData.UID };
		mBaseExp = new int[1] { CharacterData.current.exp - mGainedExp[0] };
		mGilRewards = new int[1] { Stringf.getInteger(missionData[1]) };
		mPointRewards = new int[1] { Stringf.getInteger(missionData[2]) };
		mGilRewards[0] = System.Convert.ToInt32(data[(byte)48]);
		mPointRewards[0] = System.Convert.ToInt32(data[(byte)53]);
		int missionNumber = MissionData.getMissionNumber(Game.mGameCode);
		// Mission numbers 1 to 139 index the progress arrays from 0. mRanks is all 5 here, so
		// MissionList is raised to at least 5.
		if (missionNumber > 0 && missionNumber < 140)
		{
			if (PlayerData.MissionList[missionNumber - 1] < mRanks[4])
			{
				PlayerData.MissionList[missionNumber - 1] = mRanks[4];
			}
			// An outcome of 1 counts as a win and anything else as a loss.
			if (outcome == 1)
			{
				PlayerData.MissionWin[missionNumber - 1]++;
			}
			else
			{
				PlayerData.MissionLose[missionNumber - 1]++;
			}
		}
		// mMyGil and mMyPoints are read from the one-entry arrays before key 90 can swap in the
		// per-player exp arrays.
		for (int i = 0; i < mScorePlayerIds.Length; i++)
		{
			if (mScorePlayerIds[i] == PlayerData.UID)
			{
				mMyGil = mGilRewards[i];
				mMyPoints = mPointRewards[i];
			}
		}
		string itemText = (string)data[55];
		if (data[(byte)90] != null)
		{
			mScorePlayerIds = (int[])data[(byte)90];
			mBaseExp = (int[])data[(byte)91];
			mGainedExp = (int[])data[(byte)92];
		}
		// Both "0" and an empty string mean no items. Otherwise each comma-separated entry fills
		// one slot in state 1, up to 21 slots.
		if (!(itemText == "0") && !(itemText == ""))
		{
			string[] items = (string[])Stringf.splitToArray(itemText, ",").ToBuiltin(typeof(string));
			int itemCount = Mathf.Min(items.Length, 21);
			for (int i = 0; i < itemCount; i++)
			{
				mRewardItems[i].readData(items[i]);
				mRewardStates[i] = 1;
				mRewardIcons[i] = IconButton.getIconImage(mRewardItems[i].name);
				if (mRewardIcons[i] == null)
				{
					UnityEngine.Debug.Log("Cannot find Icon");
				}
			}
		}
	}

	public static bool __HasOwner(int[] arr, int count, int id)
	{
		for (int i = 0; i < count; i++)
		{
			if (arr[i] == id)
			{
				return true;
			}
		}
		return false;
	}
}
