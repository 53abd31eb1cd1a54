/*
 * Runs a networked rhythm-dance round for up to twelve party slots: players vote for or pick a
 * song, dance to its note chart, then see team results and pick rewards. Start connects only when
 * the next game code is 961 and calls InitGame, which loads GUI assets, sizes the twelve-slot
 * party arrays and sends a request over the Photon peer. Server callbacks such as onInitGame,
 * onGameReadyEvent, onCreatePlayer, onGameEvent, onGameComplete and onGameRewardEvent then advance
 * Game.mGameState and the local mDanceGuiState. OnGUI drives each frame by switching on
 * mDanceGuiState through ready (song window), start, play (dance window and score sync), finish
 * and complete (results and rewards). Leaving runs ReturnToTown, LeaveGame, onLeaveGame and
 * JoinTown in that order, which loads the next level.
 */
using UnityEngine;
using System.Collections;

public partial class M961_DanceAudition : MonoBehaviour
{
	//Game Settings
	private ExitGames.Client.Photon.LitePeer litePeer;
	private PlayerCameraControl playerCameraControl;
	private float playerRotate;
	
	/// <summary>
	/// Inspector-set sounds; the code checks each clip before playing it, so any of them may be
	/// left empty.
	/// </summary>
	public AudioClip applause, rightFx, wrongFx, scoreFx, koFx, deadFx;
	/// <summary>
	/// Stage effects that startSong spawns at (0, 50, 0) partway through a song, chosen by track
	/// number.
	/// </summary>
	public GameObject tailsEffect, arcadeEffect, softRockEffect, epicRockEffect;
	/// <summary>
	/// Prefabs spawned at a dancer's position when a 9615 event reports a score, combo or life
	/// bonus, or a trip.
	/// </summary>
	public GameObject score50, score100, score200;
	public GameObject combo10, combo20, combo30;
	public GameObject lifeUp, koDust;
	
	private Texture AssetGuiStart;
	private AudioClip AssetAudioBeep, AssetAudioCancel, AssetAudioClick; 
	private AudioClip AssetAudioSelect, AssetAudioTick, AssetAudioToggle, AssetAudioShuffle;
	
	/// <summary>
	/// HostThisGame is true only for party slot 1. isStart is set by the first start or vote press,
	/// so each player can press the song-window button once per round.
	/// </summary>
	private bool HostThisGame = false, isStart = false;    
	
    //Dance Data
    private int mStageTrack;
    /// <summary>
    /// Note chart of the current track: note i's time in milliseconds from the start of the play
    /// state, read through Convert.ToSingle.
    /// </summary>
    private UnityScript.Lang.Array mSourceSongNote;
    /// <summary>
    /// mSourceSongTime is the play length in seconds, (notes + 12) * 0.001 * beat; 300 notes at
    /// beat 500 give 312 * 0.5 = 156 s.
    /// </summary>
    private float mSourceSongBeat, mSourceSongTime;
    /// <summary>
    /// mSongScore is the song's pass score that the finish rank compares against; mSongLevel is its
    /// difficulty, folded into the 9619 result value.
    /// </summary>
    private int mSongScore, mSongLevel;
    /// <summary>
    /// This player's 1-based party slot from Game.getPlayerSlot; slot n lives at index n-1 of the
    /// party arrays.
    /// </summary>
    private int partyNumber;
    private int danceScore;
    /// <summary>
    /// Score per resolved note as a percentage, clamped to 0..100 in RenderDanceWindow.
    /// </summary>
    private float danceRank;
    private int danceCombo;
    private float danceComboTime;
    /// <summary>
    /// danceLife starts at 3 in ResetDanceGame; a lifeUp bonus raises it to at most 5.
    /// </summary>
    private int danceMaxCombo, danceLife, danceLifeMax;
    private float comboTime;
    /// <summary>
    /// Index of the next chart note not yet hit or missed; the note bar draws from here onward.
    /// </summary>
    private int danceNoteIndex;
    /// <summary>
    /// Time of the last correct hit, which lights the hit flash for 0.2 s.
    /// </summary>
    private float danceNoteTime;
    /// <summary>
    /// Per-slot values indexed by slot-1, twelve long. Own entries are written each frame by
    /// RenderDanceWindow; other slots' entries come from 9612-9615 events.
    /// </summary>
    private int[] guiPartyScore, guiPartyRank, guiPartyCombo, guiPartyLife;
    private int comboNumber;
    private string comboLeft = "0", comboRight = "0", comboCurrent = "0";
    
    private GameObject mCamera, mCurtain;           
    private eDanceGuiState mDanceGuiState;    
    private float mAnimateTime;
    private GameObject mGamePlayer;
    /// <summary>
    /// mDancer holds the spawned dancer of each slot. mStartPoint and mMarker are scene objects
    /// found by name and are the ends of the entrance walk.
    /// </summary>
    private GameObject[] mDancer, mStartPoint, mMarker;
    /// <summary>
    /// Next time the play state may send score updates, set one second apart.
    /// </summary>
    private float mStartDelay;
    /// <summary>
    /// Last values sent to the party, so an update event goes out only when a value has changed.
    /// </summary>
    private int guiPartyScoreSync, guiPartyRankSync, guiPartyComboSync;
 	
 	//Account for device resolution so that the GUI remains consistent between devices 
 	private float scaledWidth;
 	
 	//Song Window
 		private Texture AssetGuiSongWindow, AssetImgDifficultyStar, AssetImgVoteBubble;
 		private GUIStyle font_songNumber, font_songTitle, font_songInfo, font_songValue;
 		private GUIStyle btn_songStart, btn_songVote, btn_songSelect, btn_pageL, btn_pageR;
 		/// <summary>
 		/// Number of tracks listed, the song total capped at 23.
 		/// </summary>
 		private int nSongLimit;
 		/// <summary>
 		/// Current page of the song list, eight rows per page, starting at 0.
 		/// </summary>
 		private int Height;
 		/// <summary>
 		/// Selected track, 1-based, as passed to SongData.getSongData.
 		/// </summary>
 		private int mSongTrack;
 		/// <summary>
 		/// Vote count per track at index track-1, sized to the uncapped song total.
 		/// </summary>
 		private int[] eSongVote;
 		
	//Dance Window
		private Texture AssetGuiDanceH, AssetGuiDanceI, AssetGuiDanceL, AssetGuiDanceR, AssetGuiProgress, AssetGuiTeam, AssetGuiMarker, AssetGuiRankBar, AssetGuiNoteBar;
		private Texture AssetGuiNoteBarBG, AssetGuiNote1, AssetGuiNote2, AssetGuiNote3, AssetGuiNote4, AssetGuiBeat, AssetGuiIncorrect;
		private Texture AssetGuiNoteFXG, AssetGuiNoteFXB, AssetGuiNoteFXR, AssetGuiNoteFXY, AssetGuiNoteFXO; 
		/// <summary>
		/// noteBarSpeed is pixels per millisecond of note time; RenderDanceWindow sets it to 0.4.
		/// </summary>
		private float noteBarOffset, noteBarSpeed, noteBarTime;
		private Texture AssetItemScore50, AssetItemScore100, AssetItemScore200;
		private Texture AssetItemCombo10, AssetItemCombo20, AssetItemCombo30;
		private Texture AssetItemLifeUp, AssetGuiComboBar;
		
		/// <summary>
		/// Digit images 0-9, indexed by digit value when drawing the combo.
		/// </summary>
		private Texture[] AssetNumCombo;
	
		private int[] inBuffNumber;
		
		private GUIStyle font_gameScore;
	//End of Dance Window	
		
	//Declare variables for the rest of the GUI assets and styles			
		public AudioClip song_sillyCreature, song_city, song_oneday, song_arcadeLevel, song_horseBack;		
		public AudioClip song_plain, song_danceWithPeppers, song_funnyLevel, song_bug, song_rockNRoll;
		public AudioClip song_control, song_childishHero, song_water2, song_jump, song_fire, song_phoenix;
		public AudioClip song_battle4, song_anthem, song_ice, song_salamander,	song_battle3, song_powerSurge;		
		
		private float delayRestart, delayReturn;
 
 		private Texture AssetGuiMissionWin, AssetGuiMissionFail;
 		private Texture AssetGuiCompleteWindow, AssetGuiCompleteAvatar;
 		private Texture AssetGuiCompleteTeamA, AssetGuiCompleteTeamB;
 		private GUIStyle btn_returnTown, btn_rewardItem;
 		private GUIStyle font_subTitle, font_number_9, font_number_14;
 
 		private Texture AssetGuiItemBubble;
 		private GUIStyle font_yourScore;
 		/// <summary>
 		/// This player's final score and combo as the server reports them in onGameComplete.
 		/// </summary>
 		private int danceFinalScore, danceFinalCombo;
 		/// <summary>
 		/// Reward slots, 21 long. mDanceItem holds each slot's state: 1 once offered by
 		/// onGameComplete, then the stock value from reward events, where 2 adds the item to the
 		/// received list.
 		/// </summary>
 		private InventoryClass[] mDanceGiftInv;
 		private int[] mDanceItem;
 		
 		/// <summary>
 		/// Received items in arrival order, seven at most; countItem is the next free entry.
 		/// </summary>
 		private Texture[] texCompleteItem, texCompleteRecieve;
 		private string[] nameCompleteItem;
 		private int[] countCompleteItem;
		private int countItem;
 		/// <summary>
 		/// Time before which the reward buttons show disabled; 0 means not yet set.
 		/// </summary>
 		private float cantSelect;
 		/// <summary>
 		/// Result rows sorted by score, highest first, filled in onGameComplete.
 		/// </summary>
 		private string[] nameCompleteTeam;
 		private Texture[] texCompleteAvatar;
 		private int[] guiCompleteRank;
 		private int[] scoreCompleteTeam;
 		/// <summary>
 		/// Id of the finished dance from the completion data; reward events for any other id are
 		/// ignored.
 		/// </summary>
 		private int mDanceID;
 		private bool isWin;
	
		private Texture AssetGuiNoticeBar;
		private GUIStyle font_noticeBar;
		
		/// <summary>
		/// Time at which the notice bar hides.
		/// </summary>
		private float messTime;
		private string messText = string.Empty;
	
		private string typeText;
		private Texture AssetGuiChatBox;
		private GUIStyle font_chatText, font_typeText, font_typeTag;
		private Color colorPlayer, colorSelf, colorAlly, colorEnemy;
		private Color colorGuild, colorNPC, colorSystem;
		
	//GameMessage
	
	private string messGame;
	/// <summary>
	/// Time the game message was set; RenderGameMessage shows it for two seconds.
	/// </summary>
	private float messGameTime;
	private GUIStyle font_gameMess;
		
	//Initialize the game
  	public virtual void Awake()
	{
		// Resets the shared game state before Start runs, and empties chat left from the previous
		// scene or sets chat up if it never was.
		Game.mGameState = eGameState.Init;
		Game.mGameType = 5;
		
		if(Chat.Initialized) Chat.ChatDisplay.Clear();
		else Chat.Init();
	}
    	
    public virtual void Start()
    {
    	// Setup runs only while connected and only when this scene was entered as game 961;
    	// otherwise nothing is initialized.
    	if(PhotonClient.IsInitialized())
    	{
	    	if(Game.mNextGameCode == 961) 
	    	{
	    		Game.nextGame();
	            Game.mGameCode = 961;
	            Game.mGameType = 5;
	            Game.mGameTime = Time.time;
	            Game.mGameScore = 0;
	            Game.mGameMana = 0;
	
	            playerCameraControl = (PlayerCameraControl)GetComponent(typeof(PlayerCameraControl));
	            litePeer = PhotonClient.Connection;
	            // Clears the actor table so CreateDancer registers this scene's dancers from an
	            // empty list.
	            PhotonClient.ActorNrList.Clear();
	
	            InitGame();
	    	}
	    }
	    else
	    {
	    	Debug.Log("Not Connected");
	    	// Without a connection the game type is set to 99 and InitGame is never called.
	    	Game.mGameType = 99;
	    }
    }
    
    public virtual void onGameEvent(Hashtable data)
    {
    	// Events are handled only while the game state is at or before Normal, so late events
    	// after completion do nothing.
    	if(Game.mGameState <= eGameState.Normal)
    	{	
	        // Key 141 holds the event code, key 145 its value, and key 43 the sender's player id,
	        // which is turned into a 1-based party slot.
	        int aEventCode = (int)data[141];
	        int aVote = (int)data[145];
	        int aSlot = Game.getPlayerSlot((int)data[43]);	        
	        
	        switch (aEventCode)
	        {	
	        	case 9611:
	        		// Vote for a track. The value is used through Mathf.Abs because VoteDanceGame
	        		// sends the track negated.
	        		SongEntry aSongData = SongData.getSongData(Mathf.Abs(aVote));
	        		if(aSongData != null) Chat.SubmitChat("none", "Player" + aSlot + " voted for " + aSongData.name, eChatType.system, eChatMode.system);
	        		if(eSongVote == null) break;
	        		int j = Mathf.Abs(aVote);
	        		// Ignores track 0 and tracks past the vote array; a vote for track 5 adds one
	        		// at index 4.
	        		if(j < 1 || eSongVote.Length < j) break;	        		
	        		eSongVote[j-1] = eSongVote[j-1] + 1; 
	        		break;	        		
	        	// Start signal: every receiver shows the notice and runs onStartDanceGame for the
	        	// track in the value.
	        	case -9611:
	        		SongEntry bSongData = SongData.getSongData(Mathf.Abs(aVote));
	        		if(bSongData != null) Chat.SubmitChat("none", "Host has selected " + bSongData.name, eChatType.system, eChatMode.system);
	        		newNoticeBar("Dance Audition is about to start...", 2f);
	        		StartCoroutine(onStartDanceGame(Mathf.Abs(aVote)));
	        		break;	        		
	        	case 9612:
	        		// The sender's own slot is skipped because RenderDanceWindow already writes
	        		// its own entries every frame.
	        		if(aSlot == partyNumber) break;
	        		if(guiPartyScore == null || aSlot < 1 || aSlot > guiPartyScore.Length) break;
	        		guiPartyScore[aSlot-1] = aVote;
	        		break;
	        	case 9613:
	        		if(aSlot == partyNumber) break;
	        		if(guiPartyRank == null || aSlot < 1 || aSlot > guiPartyRank.Length) break;
	        		guiPartyRank[aSlot-1] = aVote;
	        		break;
	        	case 9614:
	        		if(aSlot == partyNumber) break;
	        		if(guiPartyCombo == null || aSlot < 1 || aSlot > guiPartyCombo.Length) break;
	        		guiPartyCombo[aSlot-1] = aVote;
	        		break;
	        	case 9615:
	        		// Dancer events for a slot; the value picks the case below. The slot must be
	        		// in range and have a spawned dancer.
	        		if(mDancer == null || guiPartyLife == null || aSlot < 1 || aSlot > mDancer.Length || aSlot > guiPartyLife.Length) break;
	        		GameObject aP = mDancer[aSlot - 1];
	        		if(!aP) break;
	        		switch(aVote)
	        		{
	        			// Trip. Other slots play the ko reaction and lose a life, clamped to 0..5;
	        			// the player's own slot already did both in RenderDanceWindow.
	        			case -1:
	        				Chat.SubmitChat("none", "Player"+aSlot+" has tripped", eChatType.system, eChatMode.system);
	        				if(aSlot != partyNumber) 
	        				{
	        					aP.SendMessage("ko");
	        					guiPartyLife[aSlot -1] = Mathf.Clamp(guiPartyLife[aSlot-1]-1, 0, 5);
	        				}
	        				if(!koDust) break;
	        				Instantiate(koDust, aP.transform.position, Quaternion.identity);
	        				break;
	        			// Faint. After zeroing the slot's life, if the lives summed over all slots
	        			// are 0 the round ends with result value 0, the same value the play state
	        			// sends for a failing result.
	        			case -2:
	        			 	Chat.SubmitChat("none", "Player"+aSlot+" has fainted", eChatType.system, eChatMode.system);
	        				if(aSlot != partyNumber) 
	        				{
	        					aP.SendMessage("dead");
	        					guiPartyLife[aSlot -1] = 0;
	        				}
	        				if(deadFx) audio.PlayOneShot(deadFx);
	        				if(getTeamLife() > 0) break;
	        				Game.sendMissionEvent(9619, 0);
	        				break;
	        			// Bonuses show their effect for every slot, but only the slot's own player
	        			// adds the points; other players' scores arrive through 9612 events.
	        			case 1:
	        				//50 score bonus
	        				Chat.SubmitChat("none", "Player"+aSlot+" got 50 score bonus", eChatType.system, eChatMode.system); 
	        				if(aSlot == partyNumber) danceScore += 50;
	        				if(!score50) break;
	        				Instantiate(score50, aP.transform.position, Quaternion.identity);
	        				break;	        				
	        			case 2:
	        				Chat.SubmitChat("none", "Player"+aSlot+" got 100 score bonus", eChatType.system, eChatMode.system);
	        				if(aSlot == partyNumber) danceScore += 100;
	        				if(!score100) break;
	        				Instantiate(score100, aP.transform.position, Quaternion.identity);
	        				break;
	        			case 3:
	        				Chat.SubmitChat("none", "Player"+aSlot+" got 200 score bonus", eChatType.system, eChatMode.system);
	        				if(aSlot == partyNumber) danceScore += 200;
	        				if(!score200) break;	        					        				
	        				Instantiate(score200, aP.transform.position, Quaternion.identity);
	        				break;
	        			case 4:
	        				Chat.SubmitChat("none", "Player"+aSlot+" got 10 combo bonus", eChatType.system, eChatMode.system);	        				
	        				if(aSlot == partyNumber) danceCombo += 10;
	        				if(!combo10) break;
	        				Instantiate(combo10, aP.transform.position, Quaternion.identity);
	        				break;
	        			case 5:
	        				Chat.SubmitChat("none", "Player"+aSlot+" got 20 combo bonus", eChatType.system, eChatMode.system);
	        				if(aSlot == partyNumber) danceCombo += 20;
	        				if(!combo20) break;
	        				Instantiate(combo20, aP.transform.position, Quaternion.identity);	        			
	        				break;
	        			case 6:
	        				Chat.SubmitChat("none", "Player"+aSlot+" got 30 combo bonus", eChatType.system, eChatMode.system);
	        				if(aSlot == partyNumber) danceCombo += 30;
	        				if(!combo30) break;
	        				Instantiate(combo30, aP.transform.position, Quaternion.identity);	        				
	        				break;
	        			case 7:
	        				Chat.SubmitChat("none", "Player"+aSlot+" got lifeUp bonus", eChatType.system, eChatMode.system);
	        				// Life bonus raises the slot's life for everyone and this player's own
	        				// life when it is their slot, both capped at 5.
	        				guiPartyLife[aSlot -1] = Mathf.Clamp(guiPartyLife[aSlot-1]+1, 0, 5);
	        				if(aSlot == partyNumber) danceLife = Mathf.Clamp(danceLife+1, 0, 5);
	        				if(!lifeUp) break;
	        				Instantiate(lifeUp, aP.transform.position, Quaternion.identity);
	        				break;	        	
	        				
	        		}
	        		break;
	        }
	    }      
	}
    	
	/// <summary>
	/// Runs as a coroutine so the 0.5 s pause lets the play state end first. Keys: 31 result, 43
	/// player ids, 48 scores, 53 combos, 32 dance id, 55 comma-separated reward items or "0".
	/// </summary>
	public virtual IEnumerator onGameComplete(Hashtable data)
	{	
	 	Debug.Log("On Mission Complete:"+data[(byte)31]);
		yield return new WaitForSeconds(0.5f);
		if(Game.mGameState <= eGameState.Normal) 
		{
			if(mCamera) mCamera.animation.Play("panMiddle");
			
			int aResult = System.Convert.ToInt32(data[(byte)31]);
			if(aResult == 1)
			{
				isWin = true;
				// Unlocks a track only when it is exactly one past the current unlock: with
				// SongUnlock 4, winning track 5 sets 5 while winning track 3 changes nothing.
				if(mStageTrack==PlayerData.SongUnlock+1) PlayerData.SongUnlock = mStageTrack;
				audio.clip = (AudioClip)Resources.Load("Sound/Jingle/MissionComplete", typeof(AudioClip));
				audio.volume = Mathf.Clamp01(0.1f*Game.music);
				// Sent to all twelve slots; PlayDancerAnimation skips slots without a dancer.
				for(int i=1; i<=12; i++) PlayDancerAnimation(i, "cheer", true);
			}
			else
			{
				isWin = false;
				audio.clip = (AudioClip)Resources.Load("Sound/Jingle/MissionFail", typeof(AudioClip));
				audio.volume = Mathf.Clamp01(0.1f*Game.music);
				for(int i=1; i<=12; i++) PlayDancerAnimation(i, "cry", true);
			}
			
			audio.loop = false;
			audio.Play();
			
			int[] players = null, scores = null, scoreCombo = null;
			players = (int[])data[(byte)43];
			scores = (int[])data[(byte)48];
			scoreCombo = (int[])data[(byte)53];									
			// Picks this player's entries by UID; if the UID is absent the final score and combo
			// keep their earlier values.
			for(int i=0; i<players.Length; i++)
			{
				if(players[i] == PlayerData.UID)
				{
					danceFinalScore = scores[i];
					danceFinalCombo = scoreCombo[i];
				}
			}
			
			mDanceID = System.Convert.ToInt32(data[(byte)32]);
			
			string nData = (string)data[(byte)55]; 
			if(nData != "0")
			{
				string[] nItem = (string[])Stringf.splitToArray(nData, ",").ToBuiltin(typeof(string));
				
				// Reads at most seven items into reward slots 0-6 and marks each as offered (1).
				for(int i=0; i<Mathf.Min(nItem.Length, 7); i++)
				{
					mDanceGiftInv[i].readData(nItem[i]); 
					mDanceItem[i] = 1;
					texCompleteItem[i] = IconButton.getIconImage(mDanceGiftInv[i].name);
					if(texCompleteItem[i] == null) Debug.Log("Cannot find Icon");
				}
			}
			
			// Each of the twelve passes takes the highest remaining guiPartyScore (ties go to the
			// later slot, because of >=) into result row i and sets it to -1 so later passes skip
			// it. Here maxScore holds the slot index and maxIndex the score. Slots left at 0 are
			// never listed: with scores 300, 0, 500, row 0 gets slot 3, row 1 slot 1, and row 2
			// stays empty.
			for(int i=0; i<12; i++)
			{
				int maxScore = -1;
				int maxIndex = 0;
				for(int j=0; j<12; j++)
				{
					if(guiPartyScore[j] >= maxIndex) 
					{
						maxScore = j;
						maxIndex = guiPartyScore[j];						
					}
				}
				
				if(maxScore >= 0 && maxIndex > 0)
				{
					int maxPlayer = maxScore+1;
					
					// A slot without a known name fills the row with "none", which
					// RenderCompleteWindow skips.
					if(Game.mGamePlayerName.Contains(maxPlayer))
					{	
						string mName = (string)Game.mGamePlayerName[maxPlayer];
						nameCompleteTeam[i] = mName;
						
						if(Game.mGamePlayerType.Contains("Player"+maxPlayer))
						{						
							string mType = (string)Game.mGamePlayerType["Player"+maxPlayer];
							texCompleteAvatar[i] = (Texture)Resources.Load("GameGui/Icons/Heroes/"+mType+"1", typeof(Texture));					
						}
						
						// If this player is in row i, the reward buttons unlock i + 5 s from now:
						// 5 s for first place, 7 s for third.
						if(maxScore+1 == partyNumber) cantSelect = Time.time + i + 5f;
						
						scoreCompleteTeam[i] = guiPartyScore[maxScore];
						guiPartyScore[maxScore] = -1;	
					}
					else
					{
						nameCompleteTeam[i] = "none";
						guiPartyScore[maxScore] = -1;
					}
				}																							
			}
			
			// A player not in the rows waits 12 s.
			if(cantSelect == 0) cantSelect = Time.time + 12f;
			
			// The complete state shows the result banner for 4 s from mAnimateTime, then the
			// complete window.
			Game.mGameState = eGameState.Complete;
			mDanceGuiState = eDanceGuiState.complete;
			mAnimateTime = Time.time;
		}		
	}
	
	public virtual void onGameRewardEvent(Hashtable data)
	{
		// Key 21 is the dance id, 22 the reward slot and 31 the new stock value for that slot.
		int uResult = System.Convert.ToInt32(data[(byte)21]);
		int uGID = System.Convert.ToInt32(data[(byte)22]);
		int uStock = System.Convert.ToInt32(data[(byte)31]);
		if(uResult == mDanceID)
		{
			if(uGID < 0 || uGID >= mDanceItem.Length || uGID >= mDanceGiftInv.Length || uGID >= texCompleteItem.Length) return;
			mDanceItem[uGID] = uStock;
			// Stock 2 copies the slot's icon, name and count into the next received row, until all
			// seven rows are used.
			if(uStock==2 && countItem < texCompleteRecieve.Length)
			{
				Debug.Log("Got "+mDanceGiftInv[uGID].name+"x"+mDanceGiftInv[uGID].num);
				texCompleteRecieve[countItem] = texCompleteItem[uGID];
				nameCompleteItem[countItem] = ItemData.getName(mDanceGiftInv[uGID].name);
				countCompleteItem[countItem] = mDanceGiftInv[uGID].num;
				countItem++;
			}
		}
	}
	
	//Party Infomation
	public virtual int getTeamLife()
	{
		// Sum of lives over all twelve slots; the faint handler ends the round when this reaches
		// 0.
		int tLife = 0;
		if(guiPartyLife != null)
		{
			for(int i=0; i<12; i++) tLife += guiPartyLife[i];
		}
		return tLife;
	}
	
	public virtual int getTeamScore()
	{
		int tScore = 0;
		if(guiPartyScore != null)
		{
			for(int i=0; i<12; i++) tScore += guiPartyScore[i];
		}
		return tScore;
	}
	
	public virtual int getTeamRank()
	{
		int tRank = 0;
		if(guiPartyRank != null)
		{
			for(int i=0; i<12; i++) tRank += guiPartyRank[i];
		}
		return tRank;		
	}
	
	/// <summary>
	/// Team combo is the highest single max combo, not a sum.
	/// </summary>
	public virtual int getTeamCombo()
	{
		int tCombo = 0;
		if(guiPartyRank != null)
		{
			for(int i=0; i<12; i++) if(guiPartyCombo[i] > tCombo) tCombo = guiPartyCombo[i];				
		}
		return tCombo;		
	}
	
	public virtual int getTotalTeamScore()
	{
		// 5000 points, a best combo of 40 and 6 lives give 5000 + 400 + 600 = 6000.
		return getTeamScore() + getTeamCombo()*10 + getTeamLife()*100;
	}
		
	private void InitGame()
	{
		Debug.Log("Initializing Mission");		
		// Forces normal time, since the WaitForSeconds delays in the coroutines run on scaled
		// time.
		Time.timeScale = 1f;		
		// Settings scale by a tenth: a volume setting of 10 gives full volume.
		AudioListener.volume = 0.1f*Game.volume;
		audio.volume = Mathf.Clamp01(0.1f*Game.music);
		
		AssetGuiStart = (Texture)Resources.Load("GameGui/Title/start", typeof(Texture));
		
		AssetAudioBeep = (AudioClip)Resources.Load("Sound/GUI/beep", typeof(AudioClip));
		AssetAudioCancel = (AudioClip)Resources.Load("Sound/GUI/cancel", typeof(AudioClip));	
		AssetAudioClick = (AudioClip)Resources.Load("Sound/GUI/click", typeof(AudioClip));
		AssetAudioSelect = (AudioClip)Resources.Load("Sound/GUI/select", typeof(AudioClip));	
		AssetAudioTick = (AudioClip)Resources.Load("Sound/GUI/tick", typeof(AudioClip));
		AssetAudioToggle = (AudioClip)Resources.Load("Sound/GUI/toggle", typeof(AudioClip));
		AssetAudioShuffle = (AudioClip)Resources.Load("Sound/GUI/shuffle", typeof(AudioClip));
				
		//Song Window
		InitSongWindow();
		
		//Dance Window
		InitDanceWindow();
		
		//Complete Window
		InitCompleteWindow();
				
		//Notice Bar
		InitNoticeBar();
		
		//Chatting Bar
		InitChatBar();
		
		//Game Message
		InitGameMessage();
		
		//PartyMembers			
		guiPartyScore = new int[12];
		guiPartyRank = new int[12];
		guiPartyCombo = new int[12];
		guiPartyLife = new int[12];
		mDancer = new GameObject[12];
		mStartPoint = new GameObject[12];
		mMarker = new GameObject[12];
		for(int i=0; i<12; i++)
		{
			// Looks up StartPoint1..12 and Marker1..12; missing objects stay null and the walk
			// skips those slots.
			mStartPoint[i] = GameObject.Find("StartPoint"+(i+1));
			mMarker[i] = GameObject.Find("Marker"+(i+1));
		}		
		
		Hashtable requestandEventData = new Hashtable();
		// Sends custom operation 52 with an empty parameter table.
		litePeer.OpCustom(52, requestandEventData, true);
	}

    public virtual void onInitGame(Hashtable data)
    {
        //if the game is ready will run onGameReadyEvent()
        Debug.Log("Loading data...");

        // Moving to Setup makes repeated calls do nothing; onGameReadyEvent then moves the state
        // on to Ready.
        if (Game.mGameState < eGameState.Setup)
        {
            Game.mGameState = eGameState.Setup;
            onGameReadyEvent(data);
        }
    }

    public virtual void onGameSetup(Hashtable data)
    {
        Debug.Log("onGameSetup : "+data[43]);        
        // Only the player whose id is in key 43 sends operation 55 with key 7 set to 2.
        if (System.Convert.ToInt32(data[43]) == PlayerData.UID)
        {
            Hashtable requestData = new Hashtable();
            requestData.Add(7, PhotonClient.cInt16(2));
            litePeer.OpCustom((byte)55, requestData, true);
        }
    }

    public virtual void onGameReadyEvent(Hashtable data)
    {
        Debug.Log("Game Ready");
        Game.mGameState = eGameState.Ready;

        partyNumber = Game.getPlayerSlot(PlayerData.UID);
        // Slot 1 hosts: it gets the start button and countdown instead of the vote button.
        if (partyNumber == 1) HostThisGame = true;

        int PID = Game.getPlayerSlot(PlayerData.UID);
        GameObject pSpawn = null;
        // Spawns at the slot's StartPoint, falling back to StartPoint1 for a slot outside 1..12;
        // CreatePlayer is skipped if neither exists.
        if(PID>=1 && PID<=12) pSpawn = GameObject.Find("StartPoint"+PID);
        else pSpawn = GameObject.Find("StartPoint1");
        
        if(pSpawn) CreatePlayer(CharacterData.current.CID, 1, pSpawn.transform.position, pSpawn.transform.forward);
    }

	/// <summary>
	/// Run from onCreatePlayer once this player's dancer exists. It fades in, waits 0.5 s, then
	/// opens the song window whose 24 s timer counts from mAnimateTime.
	/// </summary>
	private IEnumerator StartGame()
	{
		Debug.Log("Start Game");
		Game.mGameState = eGameState.Start;
        Game.mGameTime = Time.time;
        SendMessage("fadeIn");

		yield return new WaitForSeconds(0.5f);

        Game.mGameState = eGameState.Normal;
        Game.mGameTime = Time.time;
        mDanceGuiState = eDanceGuiState.ready;
        mAnimateTime = Time.time;
	}
    
    public virtual void Update()
    {
	   	//Chatting
		if(mDanceGuiState==eDanceGuiState.ready || mDanceGuiState==eDanceGuiState.play)
    	{
    		// Return opens chat only in the song and play states and only after ChatTimeOut, which
    		// RenderChatBar sets 0.2 s ahead after sending, so the same key press does not reopen
    		// the field.
    		if(Input.GetKeyDown(KeyCode.Return) && Chat.ChatTimeOut < Time.time) Chat.ChatActive = true;
    	} else Chat.ChatActive = false;
    }

    public virtual void OnGUI()
    {
        // Scales all GUI coordinates so the layout is drawn in a space 1024 units high on any
        // screen.
        GUI.matrix = Matrix4x4.TRS(Vector3.zero, Quaternion.identity, new Vector3((Screen.height/1024f), (Screen.height/1024f), 1f));
        GUI.depth = 2;
        scaledWidth = 1024 * Screen.width / Screen.height;
        
        switch(mDanceGuiState)
        {
        	case eDanceGuiState.Init:
        		break;
        	case eDanceGuiState.ready:
        		camera.rect = new Rect(0f,0f,1f,1f);
        		RenderSongWindow();
        		RenderChatBar();
				RenderGameMessage();
        		
        		// After 24 s in the song window, moves on and sends a start event for track
        		// nSongLimit, the highest listed track.
        		if(Time.time - mAnimateTime > 24f)
        		{
        			mDanceGuiState = eDanceGuiState.start;
        			mAnimateTime = Time.time;
        		 	StartDanceGame(nSongLimit);
        		}
        		break;
        	case eDanceGuiState.start:  
        		RenderChatBar();
				RenderGameMessage();    
        		RenderNoticeBar();
        		break;
        	case eDanceGuiState.play:
	        	// The stage view keeps the top 80% of the screen; the bottom fifth holds the note
	        	// bar.
	        	camera.rect = new Rect(0,0.2f,1,0.8f);

        		// At most once a second, sends this player's score, rank and max combo to the
        		// party, each only if it changed since the last send.
        		if(mStartDelay < Time.time)
        		{
    				mStartDelay = Time.time + 1f;
        			
        			if(danceScore != guiPartyScoreSync) Game.sendMissionEvent(9612, danceScore);
					if(danceRank != guiPartyRankSync) Game.sendMissionEvent(9613, (int)danceRank);
        			if(danceMaxCombo != guiPartyComboSync) Game.sendMissionEvent(9614, danceMaxCombo);
        			guiPartyScoreSync = danceScore;
        			guiPartyRankSync = (int)danceRank;
        			guiPartyComboSync = danceMaxCombo;
        		}
        		
        		//Start title
				if(AssetGuiStart)
				{
					// Start title for the first 2 s of play: opacity rises and falls once through
					// PingPong, and size grows from 1 to 1.2 over the first second, since
					// SmoothStep clamps its input.
					if(Time.time - mAnimateTime < 2.0f)
					{			
	            		float beatTime = Time.time - mAnimateTime;
	            		float tPivot = 1f;
	            		float tOpacity = Mathf.SmoothStep(0f, 1f, Mathf.PingPong(beatTime, 1f));
	            		tPivot = Mathf.SmoothStep(1f, 1.2f, beatTime);
	            		Color color = GUI.color;
	            		color.a = tOpacity;
	            		GUI.color = color;
						
						GUI.DrawTexture(new Rect(scaledWidth*0.5f-350.0f*tPivot, 450-78.0f*tPivot,700.0f*tPivot,157.0f*tPivot), AssetGuiStart);
						
	   					// Restores full opacity so later GUI calls are not faded.
	   					float resetAlpha = 1f; 
						Color resetColor = GUI.color;
	            		resetColor.a = resetAlpha;
	            		
	            		GUI.color = resetColor;
					}
				}
			        		
        		// The play state lasts mSourceSongTime seconds from mAnimateTime; after that the
        		// round is scored once.
        		if(Time.time < mAnimateTime + mSourceSongTime)
	            {
        			RenderDanceWindow();
			        RenderChatBar();
					RenderGameMessage();
					
					if(Time.time-mAnimateTime >= 1.0f)
					{	
						if(Time.time-mAnimateTime < 2.0f)
						{
							if(mDancer != null)
							{
								for(int i=0; i<12; i++)
								{									
									GameObject sDancer = mDancer[i];
									GameObject sStartPoint = mStartPoint[i];
									GameObject sMarker = mMarker[i];
									
									if(sDancer && sStartPoint && sMarker)
									{
										// Walk from start point to marker between 1 s and 2 s. The
										// Slerp factor runs from 0.5 to 1.5 and is clamped to 1,
										// so dancers reach the marker at 1.5 s.
										sDancer.transform.position = Vector3.Slerp(sStartPoint.transform.position, sMarker.transform.position, Time.time-mAnimateTime-0.5f);
										sDancer.transform.rotation = Quaternion.LookRotation((sMarker.transform.position-sStartPoint.transform.position).normalized);	
										sDancer.animation.Play("run");
									}
									
								}
							}
						}
						else if(Time.time-mAnimateTime < 3.0f)
						{
							// From 2 s to 3 s the dancers bow; after that they are told to dance
							// every frame.
							for(int i=1; i<=12; i++) PlayDancerAnimation(i, "bow", false);
						}
						else
						{
							for(int i=0; i<12; i++) if(mDancer[i] != null) mDancer[i].SendMessage("dance", 1);
							
							if(mCamera)
							{
								if(!mCamera.animation.isPlaying)
								{
									// Random.Range with integers excludes the maximum, so 0..12
									// pick one of the 13 clips, and a new one starts only when the
									// last has finished.
									int camRandom = Random.Range(0, 13);
									if(camRandom == 0) mCamera.animation.Play("zoomIn");
									else if(camRandom == 1) mCamera.animation.Play("zoomOut");
									else if(camRandom == 2) mCamera.animation.Play("zoomLeft");
									else if(camRandom == 3) mCamera.animation.Play("zoomRight");
									else if(camRandom == 4) mCamera.animation.Play("panMiddle");
									else if(camRandom == 5) mCamera.animation.Play("panLeft");
									else if(camRandom == 6) mCamera.animation.Play("panRight");
									else if(camRandom == 7) mCamera.animation.Play("panBack");
									else if(camRandom == 8) mCamera.animation.Play("swingLeft");
									else if(camRandom == 9) mCamera.animation.Play("swingRight");
									else if(camRandom == 10) mCamera.animation.Play("pauseMiddle");
									else if(camRandom == 11) mCamera.animation.Play("pauseRight");
									else if(camRandom == 12) mCamera.animation.Play("pauseBack");
								}
							}
						}	
					}
            	}
            	else
            	{
            		mDanceGuiState = eDanceGuiState.finish;
            		mAnimateTime = Time.time;   
	        		
	        		int tScore = getTotalTeamScore();
	        		int ncaRank = 0;
            		// Grades team score against the pass score: with mSongScore 4000, 8000 gives
            		// 5, 6000 gives 3 and 3999 gives 0.
            		if(tScore >= mSongScore*2.0f) ncaRank = 5;
            		else if(tScore >= mSongScore*1.8f) ncaRank = 4;
            		else if(tScore >= mSongScore*1.5f) ncaRank = 3;
            		else if(tScore >= mSongScore*1.25f) ncaRank = 2;
            		else if(tScore >= mSongScore) ncaRank = 1;
            		else ncaRank = 0;
      				
      				Debug.Log("Final Dance Audition Result:"+tScore+"/"+mSongScore+"@"+ncaRank);
      				
      				// The result value is 10 * difficulty + rank, so difficulty 3 at rank 4 sends
      				// 34; 0 means the round was failed.
      				if(ncaRank > 0) Game.sendMissionEvent(9619, 10*mSongLevel + ncaRank); 
      				else Game.sendMissionEvent(9619, 0); 
        					
            	}
        		break;
        	case eDanceGuiState.finish:
        		camera.rect = new Rect(0f,0f,1f,1f);
				RenderChatBar();
				RenderGameMessage();
        		
        		break;
        	case eDanceGuiState.complete:
        		camera.rect = new Rect(0f,0f,1f,1f);
        		if(Time.time - mAnimateTime < 4f)
				{
					RenderResultDisplay();
				}
				else
				{
					RenderCompleteWindow();
					RenderNoticeBar();
				}		
				break;						
		}
	}
	
	private void PlayDancerAnimation(int nSlot, string nAnimationName, bool isLoop)
    {
        // nSlot is 1-based. CrossFade blends over 0.2 s, and the wrap mode decides whether the
        // clip loops or plays once.
        if(mDancer != null && mDancer.Length >= nSlot)
        {
            GameObject nDancer = mDancer[nSlot-1];
            if(nDancer)
            {
                nDancer.animation.CrossFade(nAnimationName, 0.2f);
                if(isLoop) nDancer.animation.wrapMode = WrapMode.Loop;
                else nDancer.animation.wrapMode = WrapMode.Once;
            }
        }
     }
     
	
	private void InitSongWindow()
	{
		AssetGuiSongWindow = (Texture)Resources.Load("GameGui/DanceAudition/songWindow", typeof(Texture));
		AssetImgDifficultyStar = (Texture)Resources.Load("GameGui/DanceAudition/difficultyStar", typeof(Texture));
		AssetImgVoteBubble = (Texture)Resources.Load("GameGui/DanceAudition/voteBubble", typeof(Texture));
		
		font_songNumber = new GUIStyle();
		font_songNumber.font = (Font)Resources.Load("GameGui/Fonts/GMO38", typeof(Font));	
		font_songNumber.normal.textColor = new Color(0.14f,0.11f,0.07f,1f);	
		font_songNumber.alignment = TextAnchor.MiddleLeft;		
		
		font_songTitle = new GUIStyle();
		font_songTitle.font = (Font)Resources.Load("GameGui/Fonts/GMO38", typeof(Font));
		font_songTitle.normal.textColor = new Color(0.27f,0.21f,0.15f,1f);
		font_songTitle.alignment = TextAnchor.MiddleRight;
		
		font_songInfo = new GUIStyle();
		font_songInfo.font = (Font)Resources.Load("GameGui/Fonts/GMO32", typeof(Font));
		font_songInfo.normal.textColor = new Color(0.5f,0.21f,0.15f,1f);
		font_songInfo.alignment = TextAnchor.MiddleLeft;
		
		font_songValue = new GUIStyle();
		font_songValue.font = (Font)Resources.Load("GameGui/Fonts/GMO32", typeof(Font));
		font_songValue.normal.textColor = new Color(0.27f,0.21f,0.15f,1f);
		font_songValue.alignment = TextAnchor.MiddleLeft;

		btn_songStart = new GUIStyle();	
		btn_songStart.normal.background =(Texture2D)(Texture)Resources.Load("GameGui/DanceAudition/songStartButton", typeof(Texture));
		btn_songStart.hover.background = (Texture2D)(Texture)Resources.Load("GameGui/DanceAudition/songStartButton_h", typeof(Texture));
		btn_songStart.active.background = (Texture2D)(Texture)Resources.Load("GameGui/DanceAudition/songStartButton_i", typeof(Texture));
		
		btn_songVote = new GUIStyle();	
		btn_songVote.normal.background =(Texture2D)(Texture)Resources.Load("GameGui/DanceAudition/songVoteButton", typeof(Texture));
		btn_songVote.hover.background = (Texture2D)(Texture)Resources.Load("GameGui/DanceAudition/songVoteButton_h", typeof(Texture));
		
		btn_songSelect = new GUIStyle();
		btn_songSelect.hover.background = (Texture2D)(Texture)Resources.Load("GameGui/DanceAudition/songSelectButton_h", typeof(Texture));
		
		btn_pageL = new GUIStyle();
		btn_pageL.hover.background = (Texture2D)(Texture)Resources.Load("GameGui/DanceAudition/pageLeftButton", typeof(Texture));
		
		btn_pageR = new GUIStyle();
		btn_pageR.hover.background = (Texture2D)(Texture)Resources.Load("GameGui/DanceAudition/pageRightButton", typeof(Texture));
		
		ResetSongWindow();
	}
	
	private void ResetSongWindow()
	{
		// Sizes the vote array to the full song total before capping the list at 23; selection
		// starts at the last listed track on page 0.
		nSongLimit = SongData.getTotalSong();
		eSongVote = new int[nSongLimit];
		
		if(nSongLimit > 23) nSongLimit = 23;			
		Height = 0;		
		mSongTrack = nSongLimit;
	}
	
	private void RenderSongWindow()
	{
		//Song Window		
		GUI.BeginGroup(new Rect(scaledWidth*0.03f, 80f, 700, 840));		
			//Song Window Base
			GUI.DrawTexture(new Rect(0,0,692,840), AssetGuiSongWindow);
			
			//Song to be played
			SongEntry aSong = SongData.getSongData(mSongTrack);
			if(aSong != null)
			{
				string aNumberText;
				if(mSongTrack < 10) aNumberText = "0"+mSongTrack+" / "+aSong.name;
				else aNumberText = mSongTrack+" / "+aSong.name;
				
				GUI.Label(new Rect(165,140,240,40), aNumberText ,font_songNumber);			
				GUI.Label(new Rect(360,140,180,40), "["+aSong.album+"]",font_songTitle);		
				GUI.Label(new Rect(218,186,80,40), aSong.time, font_songInfo);		
				GUI.Label(new Rect(330,186,80,40), ""+aSong.bpm, font_songInfo);		
				GUI.Label(new Rect(449,186,80,40), ""+aSong.score, font_songInfo);
				for(int j=0; j<aSong.difficulty; j++) GUI.DrawTexture(new Rect(254+j*24,243,24,24), AssetImgDifficultyStar);
				
				if(HostThisGame)
				{				
					// For the first 6 s the host sees a disabled button and the seconds left; 2.3
					// s in, it shows 3.
					if(Time.time - mAnimateTime < 6)
					{
						GUI.DrawTexture(new Rect(420,234,113,46), btn_songStart.active.background);
						GUI.Label(new Rect(535,236,40,40), ""+Mathf.FloorToInt(6f-(Time.time - mAnimateTime)),font_songInfo);
					}
					else if(!isStart)
					{
						// One press sends the start event for the selected track and blocks
						// further presses through isStart.
						if(GUI.Button(new Rect(420,234,113,46), "", btn_songStart))
						{
							isStart = true;
							StartDanceGame(mSongTrack);					
							if(AssetAudioToggle) audio.PlayOneShot(AssetAudioToggle);
						}
					}
				}
				else
				{
					if(!isStart) 
					{
						if(GUI.Button(new Rect(420,234,113,46), "", btn_songVote))
						{
							isStart = true;
							VoteDanceGame(mSongTrack);
							if(AssetAudioToggle) audio.PlayOneShot(AssetAudioToggle);				
						}
					}
				}
			}

			//Song list
			for(int i=0; i<8; i++)
			{
				// Rows count down from the highest track: row i of page p shows track nSongLimit -
				// i - 8p. With 23 tracks, page 0 shows 23..16 and page 2 shows 7..1 with one empty
				// row.
				int choice = nSongLimit-i-Height*8;
				if(choice > 0)
				{
					if(eSongVote != null && eSongVote.Length >= choice)
					{
						if(eSongVote[choice-1] > 0)
						{
							GUI.DrawTexture(new Rect(110f, 288f+47*i, 71, 43), AssetImgVoteBubble);
							GUI.Label(new Rect(150, 294+47*i, 30, 30), ""+eSongVote[choice-1], font_songInfo);
						}
					}
					
					SongEntry bSong = SongData.getSongData(choice);
					string aNumberText;
					if(choice < 10) aNumberText = "0"+choice+" / "+bSong.name;
					else aNumberText = choice+" / "+bSong.name;
					
					GUI.Label(new Rect(189,304+47*i,240,40), aNumberText, font_songValue);
					
					// Difficulty stars are drawn right to left from x = 500.
					for(int j=0; j<bSong.difficulty; j++) GUI.DrawTexture(new Rect(500-j*21,314+48*i,19,19), AssetImgDifficultyStar);
					
					if(mSongTrack == choice) GUI.DrawTexture(new Rect(154,301+48*i,395,48),btn_songSelect.hover.background);
					else if(GUI.Button(new Rect(154,301+48*i,395,48), "", btn_songSelect))
					{
						mSongTrack = choice;
						if(AssetAudioShuffle) audio.PlayOneShot(AssetAudioShuffle);
					}		
				}
			}
			
			GUI.Label(new Rect(384,723,40,40), ""+(Height+1), font_songNumber);
			
			if(GUI.Button(new Rect(198,711,104,70), "", btn_pageL))
			{
				// Pages are clamped to 0..ceil(nSongLimit/8)-1, which is 0..2 for 23 tracks.
				Height = Mathf.Clamp(Height-1, 0, Mathf.CeilToInt((nSongLimit/8f))-1);
				if(AssetAudioTick) audio.PlayOneShot(AssetAudioTick);
			}
			
			if(GUI.Button(new Rect(400,711,104,70), "", btn_pageR))
			{
				Height = Mathf.Clamp(Height+1, 0, Mathf.CeilToInt((nSongLimit/8f))-1);
				if(AssetAudioTick) audio.PlayOneShot(AssetAudioTick);	
			}	
		GUI.EndGroup();
	}
	
	private void InitDanceWindow()
	{
		//Dance Window Base
		AssetGuiDanceH = (Texture)Resources.Load("GameGui/DanceAudition/headerBar", typeof(Texture));
		AssetGuiDanceI = (Texture)Resources.Load("GameGui/DanceAudition/itemBar", typeof(Texture));
		AssetGuiDanceL = (Texture)Resources.Load("GameGui/DanceAudition/scoreBar", typeof(Texture));
		AssetGuiDanceR = (Texture)Resources.Load("GameGui/DanceAudition/lifeStar", typeof(Texture));
		AssetGuiProgress = (Texture)Resources.Load("GameGui/DanceAudition/rankPointer", typeof(Texture));
		AssetGuiTeam = (Texture)Resources.Load("GameGui/DanceAudition/teamPointer", typeof(Texture));
		AssetGuiMarker = (Texture)Resources.Load("GameGui/DanceAudition/progressPointer", typeof(Texture));
		AssetGuiRankBar = (Texture)Resources.Load("GameGui/DanceAudition/rankBar", typeof(Texture));
		AssetGuiNoteBar = (Texture)Resources.Load("GameGui/DanceAudition/noteBar", typeof(Texture));
		AssetGuiNoteBarBG = (Texture)Resources.Load("GameGui/DanceAudition/noteBarBg", typeof(Texture));
		AssetGuiNote1 = (Texture)Resources.Load("GameGui/DanceAudition/note1", typeof(Texture));
		AssetGuiNote2 = (Texture)Resources.Load("GameGui/DanceAudition/note2", typeof(Texture));
		AssetGuiNote3 = (Texture)Resources.Load("GameGui/DanceAudition/note3", typeof(Texture));
		AssetGuiBeat = (Texture)Resources.Load("GameGui/DanceAudition/beat", typeof(Texture));
		AssetGuiIncorrect = (Texture)Resources.Load("GameGui/DanceAudition/incorrect", typeof(Texture));
		AssetGuiNoteFXG = (Texture)Resources.Load("GameGui/DanceAudition/notefx1", typeof(Texture));
		AssetGuiNoteFXB = (Texture)Resources.Load("GameGui/DanceAudition/notefx2", typeof(Texture));
		AssetGuiNoteFXR = (Texture)Resources.Load("GameGui/DanceAudition/notefx3", typeof(Texture));
		AssetGuiNoteFXY = (Texture)Resources.Load("GameGui/DanceAudition/notefx4", typeof(Texture));
		AssetGuiNoteFXO = (Texture)Resources.Load("GameGui/DanceAudition/notefx5", typeof(Texture));
		AssetItemScore50 = (Texture)Resources.Load("GameGui/DanceAudition/item_score50", typeof(Texture));
		AssetItemScore100 = (Texture)Resources.Load("GameGui/DanceAudition/item_score100", typeof(Texture));
		AssetItemScore200 = (Texture)Resources.Load("GameGui/DanceAudition/item_score200", typeof(Texture));
		AssetItemCombo10 = (Texture)Resources.Load("GameGui/DanceAudition/item_combo10", typeof(Texture));
		AssetItemCombo20 = (Texture)Resources.Load("GameGui/DanceAudition/item_combo20", typeof(Texture));
		AssetItemCombo30 = (Texture)Resources.Load("GameGui/DanceAudition/item_combo30", typeof(Texture));
		AssetItemLifeUp = (Texture)Resources.Load("GameGui/DanceAudition/item_lifeUp", typeof(Texture));
		AssetGuiComboBar = (Texture)Resources.Load("GameGui/DanceAudition/comboBar", typeof(Texture));
		AssetNumCombo = new Texture[10];
		for(int i=0; i<10; i++)
			AssetNumCombo[i] = (Texture)Resources.Load("GameGui/GameWindow/comboBar/"+i, typeof(Texture));
		
		inBuffNumber = new int[]{52,34,60,62,50,50,58,50,53,52};
		
		font_gameScore = new GUIStyle();
		font_gameScore.font = (Font)Resources.Load("GameGui/Fonts/GMO38", typeof(Font));	
		font_gameScore.normal.textColor = new Color(0.27f,0.21f,0.15f,1f);	
		font_gameScore.alignment = TextAnchor.MiddleRight;	
		
		// Scene objects found by name; both may be missing, and each use checks for that first.
		mCamera = GameObject.Find("TheaterCamera");
		mCurtain = GameObject.Find("TheaterCurtain");
	}
	
	private void ResetDanceGame()
	{
		danceScore = 0; 
		danceRank = 0f; 
		danceCombo = 0;
		danceMaxCombo = 0;
		// Each round starts with three lives; the faint event fires when the last is lost.
		danceLife = 3;
		danceLifeMax = 10;
		comboTime = 0f;		
		comboNumber = 0;
		comboLeft = "0";
		comboRight = "0";
		comboCurrent = "0";
	}

	private void StartDanceGame(int nTrack)
	{
		// Starts by track number; the sign tells it apart from a vote, which VoteDanceGame sends
		// negated.
		Game.sendMissionEvent(9611, nTrack);
	}
	
	private void VoteDanceGame(int nTrack)
	{
		Game.sendMissionEvent(9611, -1*nTrack);
	}
	
	private IEnumerator onStartDanceGame(int nTrack)
	{
        Debug.Log("Start Dance Game : Track" + nTrack);
		ResetDanceGame();
		
		SongEntry nSong = SongData.getSongData(nTrack);
		mStageTrack = nTrack;
		mSourceSongNote = SongData.getNote(nTrack);
		mSourceSongBeat = SongData.getBeat(nTrack);
		// Play length in seconds from the note count and the beat; the log lines below print the
		// loaded values.
		mSourceSongTime = (mSourceSongNote.length+12)*0.001f*mSourceSongBeat;
		mSongScore = (int)nSong.score;
		mSongLevel = nSong.difficulty;
		
		Debug.Log("songNote:"+mSourceSongNote.length);
		Debug.Log("songBeat:"+mSourceSongBeat);
		Debug.Log("songTime:"+mSourceSongTime);
		Debug.Log("songScore:"+mSongScore);
		Debug.Log("songDifficulty:"+mSongLevel);
		
		if(mSourceSongNote != null && mSourceSongBeat > 0)
		{	
				// The start state shows only chat, game message and notice bar while the stage is
				// prepared.
				mDanceGuiState = eDanceGuiState.start;
				mAnimateTime = Time.time;
				yield return new WaitForSeconds(1f);
				
				SendMessage("blackOut");
				audio.Stop();
				audio.clip = getAudio(nTrack);
						
				while(Time.time < mAnimateTime+1f)
				{
					audio.volume = Mathf.SmoothStep(audio.volume, 0f, Time.time-mAnimateTime);
					yield return null;
				}
				
				//camera revert
				if(mCamera)
				{
					Transform cChild = mCamera.transform.Find("Camera");
					if(cChild) 
					{
						// Parents this object under the theater camera's child named Camera, with
						// no offset and a 270 degree yaw, so the view follows the theater camera's
						// animations.
						transform.parent = cChild;
						transform.localPosition = Vector3.zero;
						transform.localRotation = Quaternion.Euler(0,270,0);
					}
				}
				
				SendMessage("blackIn");
				float mStartTime = SongData.getStartTime(nTrack);
				// startSong waits the track's start delay before playing. Resetting mAnimateTime
				// here makes the title, walk, bow and note times all count from the start of the
				// play state.
				StartCoroutine(startSong(mStartTime));
				mDanceGuiState = eDanceGuiState.play;
				mAnimateTime = Time.time;
				yield return new WaitForSeconds(0.5f);
				
				if(applause) audio.PlayOneShot(applause);
				if(mCurtain) mCurtain.animation.Play("open");
		}
	}
	
	private AudioClip getAudio(int nTrack)
	{
		AudioClip aClip = null;	
		// Tracks 1-22 map to the inspector clips; any other number returns null, and startSong
		// then plays nothing.
		switch(nTrack)
		{
			case 1:
				aClip = song_sillyCreature;
				break;
			case 2:
				aClip = song_city;
				break;
			case 3:
				aClip = song_oneday;
				break;
			case 4:
				aClip = song_arcadeLevel;
				break;
			case 5:
				aClip = song_horseBack;
				break;
			case 6:
				aClip = song_plain;
				break;
			case 7:
				aClip = song_danceWithPeppers;
				break;
			case 8:
				aClip = song_funnyLevel;
				break;
			case 9:
				aClip = song_bug;
				break;
			case 10:
				aClip = song_rockNRoll;
				break;
			case 11:
				aClip = song_control;
				break;
			case 12:
				aClip = song_childishHero;
				break;
			case 13:
				aClip = song_water2;
				break;
			case 14:
				aClip = song_jump;
				break;
			case 15:
				aClip = song_fire;
				break;
			case 16:
				aClip = song_phoenix;
				break;
			case 17:
				aClip = song_battle4;
				break;
			case 18:
				aClip = song_anthem;
				break;
			case 19:
				aClip = song_ice;
				break;
			case 20:
				aClip = song_salamander;
				break;
			case 21:
				aClip = song_battle3;
				break;
			case 22:
				aClip = song_powerSurge;
				break;
		}
		
		return aClip;
	}
	
	private IEnumerator startSong(float nStartTime)
	{
		yield return new WaitForSeconds(nStartTime);
		
		// Music plays 0.2 louder than the menu level, clamped to 1: a music setting of 10 gives
		// 1.2, clamped to 1.
		audio.volume = Mathf.Clamp01(0.1f*Game.music + 0.2f);
		if(audio.clip) audio.Play();
		
		// At 40% of the play length, and only if the round is still in Normal, spawns one stage
		// effect picked by track; tracks 21 and 22 get none.
		yield return new WaitForSeconds(0.4f*mSourceSongTime);
		
		if(Game.mGameState == eGameState.Normal)
		{
			switch(mStageTrack)
			{
				case 2:
				case 6:
				case 9:
				case 13:
				case 15:
				case 17:
				case 19:
					if(tailsEffect) Instantiate(tailsEffect, new Vector3(0,50f,0), Quaternion.identity);
					break;
				case 1:
				case 4:
				case 8:
				case 10: 
				case 12:
					if(arcadeEffect) Instantiate(arcadeEffect, new Vector3(0,50f,0), Quaternion.identity);
					break;
				case 3:
				case 5:
				case 7:
				case 14:
					if(softRockEffect) Instantiate(softRockEffect, new Vector3(0,50f,0), Quaternion.identity);
					break;
				case 11:
				case 16:
				case 18:
				case 20:
					if(epicRockEffect) Instantiate(epicRockEffect, new Vector3(0,50f,0), Quaternion.identity);
					break;
			}		
		}
		
	}
	
	public virtual void RenderResultDisplay()
	{
        // The banner shrinks from 1.5x to 1x over 0.5 s and fades in over a third of a second.
        float tPivot = Mathf.SmoothStep(1.5f, 1f, 2*(Time.time-mAnimateTime));
        float tOpacity = Mathf.SmoothStep(0f, 1f, 3*(Time.time-mAnimateTime));	

		Color color = GUI.color;
		color.a = tOpacity;
		GUI.color = color;
		
        	if(isWin) GUI.DrawTexture(new Rect((scaledWidth*0.5f-410*tPivot), 530-80f*tPivot,820f*tPivot,160f*tPivot), AssetGuiMissionWin);
        	else GUI.DrawTexture(new Rect((scaledWidth*0.5f-256*tPivot), 530-45f*tPivot,512f*tPivot,94f*tPivot), AssetGuiMissionFail);
		
		// Restores full opacity after the faded banner.
		Color resetColor = GUI.color;
		resetColor.a = 1f;
		GUI.color = resetColor;
	}
	
	private void InitCompleteWindow()
	{
		AssetGuiMissionWin = (Texture)Resources.Load("GameGui/Title/missionComplete", typeof(Texture));
		AssetGuiMissionFail = (Texture)Resources.Load("GameGui/Title/failed", typeof(Texture));
		AssetGuiCompleteWindow = (Texture)Resources.Load("GameGui/DanceAudition/completeWindow", typeof(Texture));
		AssetGuiCompleteAvatar = (Texture)Resources.Load("GameGui/DanceAudition/completeAvatar", typeof(Texture));
		AssetGuiCompleteTeamA = (Texture)Resources.Load("GameGui/DanceAudition/completeTeamA", typeof(Texture));
		AssetGuiCompleteTeamB = (Texture)Resources.Load("GameGui/DanceAudition/completeTeamB", typeof(Texture));
		btn_rewardItem = new GUIStyle();
		btn_rewardItem.hover.background = (Texture2D)(Texture)Resources.Load("GameGui/DanceAudition/rewardButton_h", typeof(Texture));
		btn_rewardItem.active.background = (Texture2D)(Texture)Resources.Load("GameGui/DanceAudition/rewardButton_i", typeof(Texture));
		
		AssetGuiItemBubble =(Texture)Resources.Load("GameGui/Icons/Common/Item_bubble", typeof(Texture));
		btn_returnTown = new GUIStyle();
		btn_returnTown.hover.background = (Texture2D)(Texture)Resources.Load("GameGui/DanceAudition/finishButton_h", typeof(Texture));
		
	    font_subTitle = new GUIStyle();
	    font_subTitle.font = (Font)Resources.Load("GameGui/Fonts/GMO38", typeof(Font));
	    font_subTitle.normal.textColor = new Color(0.14f, 0.11f, 0.07f, 1f);
	    font_subTitle.alignment = TextAnchor.MiddleLeft;
	    font_number_9 = new GUIStyle();
	    font_number_9.font = (Font)Resources.Load("GameGui/Fonts/GMO32", typeof(Font));
	    font_number_9.normal.textColor = new Color(0.14f, 0.11f, 0.07f, 1f);
	    font_number_9.alignment = TextAnchor.MiddleLeft;
	    font_number_14 = new GUIStyle();
	    font_number_14.font = (Font)Resources.Load("GameGui/Fonts/GMO32", typeof(Font));
	    font_number_14.normal.textColor = new Color(0.14f, 0.11f, 0.07f, 1f);	
	    font_number_14.alignment = TextAnchor.MiddleRight;
	    font_yourScore = new GUIStyle();
	    font_yourScore.font = (Font)Resources.Load("GameGui/Fonts/GMO32", typeof(Font));
	    font_yourScore.normal.textColor = new Color(1f, 1f, 1f, 1f);
	    font_yourScore.alignment = TextAnchor.MiddleCenter;
	    
	    nameCompleteTeam = new string[12];
		texCompleteAvatar = new Texture[12];
		guiCompleteRank = new int[12];
		scoreCompleteTeam = new int[12];
		
		// Twenty-one reward slots, of which onGameComplete fills and RenderCompleteWindow shows
		// the first seven; every slot gets an InventoryClass so later reads of .name never meet
		// null.
		mDanceGiftInv = new InventoryClass[21];
		mDanceItem = new int[21];
		texCompleteItem = new Texture[21];
		texCompleteRecieve = new Texture[7];
		nameCompleteItem = new string[7];
		countCompleteItem = new int[7];
		for(int i=0; i<21; i++) mDanceGiftInv[i] = new InventoryClass();
	}
  
    private void RenderCompleteWindow()
    {
		GUI.BeginGroup(new Rect((scaledWidth/2.0f)-(1024/2f), 80f, 1024, 780));
			//Complete Window Base
			GUI.DrawTexture(new Rect(0,0,1024,780), AssetGuiCompleteWindow);
			
			// This player's total uses the local dance values: score + max combo * 10 + lives *
			// 100.
			int score = danceScore + danceMaxCombo * 10 + danceLife * 100;
			int scoreRank = 0;
			// Rank against 10-20% of the pass score, strictly above each step; with mSongScore
			// 4000, 700 beats 600 (15%) but not 720 (18%), so rank 3. A lost round always ranks 0.
			if(!isWin) scoreRank = 0;
			else if(score > mSongScore*0.2f) scoreRank = 5;
			else if(score > mSongScore*0.18f) scoreRank = 4;
			else if(score > mSongScore*0.15f) scoreRank = 3;
			else if(score > mSongScore*0.125f) scoreRank = 2;
			else if(score > mSongScore*0.1f) scoreRank = 1;
			Guix.renderSmallNumber(320, 178, danceScore, false, 0.9f);
			Guix.renderSmallNumber(320, 218, danceMaxCombo*10, false, 0.9f);
			Guix.renderSmallNumber(320, 258, danceLife*100, false, 0.9f);
			Guix.renderSmallNumber(320, 298, score, false, 1.1f);
			Guix.renderRankNumber(300, 345, scoreRank, 1.4f);
			
			int total = 0;
			for(int i=0; i<12; i++) total += scoreCompleteTeam[i];
			// Team total from the sorted result scores plus team combo and lives, graded with the
			// same multiples as the finish check but with strict comparisons.
			int raceScore = total + getTeamCombo() * 10 + getTeamLife() * 100;
			int raceRank = 0;
			if(!isWin) raceRank = 0;
			else if(raceScore > mSongScore*2f) raceRank = 5;
			else if(raceScore > mSongScore*1.8f) raceRank = 4;
			else if(raceScore > mSongScore*1.5f) raceRank = 3;
			else if(raceScore > mSongScore*1.25f) raceRank = 2;
			else if(raceScore > mSongScore) raceRank = 1;
			Guix.renderSmallNumber(450, 178, total, false, 0.9f);
			Guix.renderSmallNumber(450, 218, 10*getTeamCombo(), false, 0.9f);
			Guix.renderSmallNumber(450, 258, 100*getTeamLife(), false, 0.9f);
			Guix.renderSmallNumber(450, 298, raceScore, false, 1.1f);
			Guix.renderRankNumber(420, 345, raceRank, 1.4f);
		
			//Party result scores
			for(int i=0; i<12; i++)
				if(!string.IsNullOrEmpty(nameCompleteTeam[i]) && nameCompleteTeam[i] != "none")
				{
					// The top three rows are large with an avatar; the rest are compact, 34 units
					// apart.
					if(i<3)
					{
						if(texCompleteAvatar[i] != null) GUI.DrawTexture(new Rect(610f, 110f+i*92, 75f, 75f), texCompleteAvatar[i]);
						GUI.DrawTexture(new Rect(602f, 100f+i*92, 175f, 89f), AssetGuiCompleteAvatar);
						GUI.Label(new Rect(702f, 100+i*92, 200f, 50f), nameCompleteTeam[i], font_subTitle);
						GUI.DrawTexture(new Rect(700f, 148+i*92, 70f, 20f), AssetGuiCompleteTeamA);
						Guix.renderSmallNumber(880, 139+i*92, scoreCompleteTeam[i],false, 1.2f);
					}
					else
					{
						GUI.Label(new Rect(612f, 275+i*34, 200f, 40f), nameCompleteTeam[i], font_number_9);
						GUI.DrawTexture(new Rect(740f, 287+i*34, 70f, 20f), AssetGuiCompleteTeamA);	
						GUI.Label(new Rect(780f, 275+i*34, 100f, 40f), ""+scoreCompleteTeam[i], font_number_14);
					}				
				}
			
			// Shows offered items (state 1); until cantSelect the button is drawn disabled, and
			// after that a press asks for the item.
			for(int i=0; i<7; i++)
				if(mDanceGiftInv[i].name != "none" && mDanceItem[i] == 1 && texCompleteItem[i] != null)
				{					
					GUI.DrawTexture(new Rect(99f+i*52, 428f, 60, 60), texCompleteItem[i]);
					if(Time.time <= cantSelect) GUI.DrawTexture(new Rect(104+i*52, 435, 46, 46), btn_rewardItem.active.background);
					else if(GUI.Button(new Rect(104+i*52, 435, 46, 46), "", btn_rewardItem))
					{
						selectItem(i);
						audio.PlayOneShot(AssetAudioTick);
					}					
				}

			for(int i=0; i<7; i++)
				if(texCompleteRecieve[i])
				{
					GUI.DrawTexture(new Rect(99f+i*52, 521f, 60, 60), texCompleteRecieve[i]);
					// A count bubble appears only for stacks of more than one.
					if(countCompleteItem[i] > 1)
					{
						GUI.DrawTexture(new Rect(137+52*(i), 668, 24, 24), AssetGuiItemBubble);
						GUI.Label(new Rect(133+52*(i), 663, 32, 32), "" + countCompleteItem[i], font_yourScore);				
					}
					
				}

			Guix.renderSmallNumber(200, 654, danceFinalScore, false, 1.4f);
			Guix.renderSmallNumber(420, 654, danceFinalCombo, false, 1.4f);
			
			if(GUI.Button(new Rect(671, 680, 121, 45), "", btn_returnTown))
			{
				// The disable state renders nothing, so the window closes while ReturnToTown fades
				// out.
				mDanceGuiState = eDanceGuiState.disable;
				mAnimateTime = Time.time;		
				audio.PlayOneShot(AssetAudioBeep);
				StartCoroutine(ReturnToTown());
			}
		
		GUI.EndGroup();
    }
    
    public virtual void selectItem(int slot)
    {
    	// With a full inventory only a notice is shown and no request is sent.
    	if(CharacterData.current.getEmptyInventorySlot() == -1) newNoticeBar("Your inventory is full", 2f);
    	else
    	{
	    	// Locks the buttons for 7 s, then sends operation 144 with the dance id and reward
	    	// slot; the answer arrives as a reward event.
	    	cantSelect = Time.time + 7f;
	    	Hashtable requestData = new Hashtable();
			requestData.Add((byte)21, PhotonClient.cInt16(mDanceID));
			requestData.Add((byte)22, PhotonClient.cInt16(slot));
		
			if(PhotonClient.IsInitialized())
			{
				PhotonClient.Connection.OpCustom((byte)144, requestData, true);
			}	
		}
    }
	
	public virtual void InitNoticeBar()
	{
		AssetGuiNoticeBar = (Texture)Resources.Load("GameGui/Common/noticeBar", typeof(Texture));
			
		font_noticeBar = new GUIStyle();
		font_noticeBar.font = (Font)Resources.Load("GameGui/Fonts/GMO32", typeof(Font));
		font_noticeBar.normal.textColor = new Color(0.23f,0.2f,0.14f,1f);	
		font_noticeBar.alignment = TextAnchor.MiddleCenter;
	}
	
	public virtual void newNoticeBar(string s, float t)
	{	
		// The notice shows for t seconds; a new call replaces the current text and time.
		messText = s;
		messTime = Time.time + t;
	}
	
	public virtual void RenderNoticeBar()
	{	
		if(messTime > Time.time)
		{	
			GUI.DrawTexture(new Rect(scaledWidth*0.5f-(237.5f), 570, 475, 102), AssetGuiNoticeBar);
			GUI.Label(new Rect(scaledWidth*0.5f-(192.5f), 600, 400, 40), messText, font_noticeBar);	
		}
	}
	
	private void InitChatBar()
	{
		typeText = string.Empty;
		AssetGuiChatBox = (Texture)Resources.Load("GameGui/Common/TypeField", typeof(Texture));
		
		font_chatText = new GUIStyle();
		font_chatText.font = (Font)Resources.Load("GameGui/Fonts/GMO28", typeof(Font));
		font_typeText = new GUIStyle();
		font_typeText.font = (Font)Resources.Load("GameGui/Fonts/GMO32", typeof(Font));
		font_typeTag = new GUIStyle();
		font_typeTag.font = (Font)Resources.Load("GameGui/Fonts/GMO32", typeof(Font));
		font_typeTag.normal.background = (Texture2D)(Texture)Resources.Load("GameGui/Common/chatFontBG", typeof(Texture));
		
		colorPlayer = Chat.TextColor;
		colorSelf = Chat.SelfColor;	
		colorAlly = Chat.AllyColor;	
		colorEnemy = Chat.EnemyColor;	
		colorGuild = Chat.GuildColor;	
		colorNPC = Chat.NPCColor;	
		colorSystem = Chat.SystemColor;
	}
	
	// The log over the note bar, the last 5 lines in their kind's colour; while chat is active, a
	// focused field that sends its line to the whole mission on Return.
	private void RenderChatBar()
	{
		if(Chat.Initialized)
		{
			// Starts five entries before the end, or at 0 when there are fewer.
			int first = Mathf.Max(0, Chat.ChatDisplay.length - 5);
			for(int i = first; i < Chat.ChatDisplay.length; i++)
			{
				ChatEntry entry = (ChatEntry)Chat.ChatDisplay[i];
				if(entry.mode == eChatMode.guild) font_chatText.normal.textColor = colorGuild;
				else if(entry.type == eChatType.self) font_chatText.normal.textColor = colorSelf;
				else if(entry.type == eChatType.ally) font_chatText.normal.textColor = colorAlly;
				else if(entry.type == eChatType.enemy) font_chatText.normal.textColor = colorEnemy;
				else if(entry.type == eChatType.npc) font_chatText.normal.textColor = colorNPC;
				else if(entry.type == eChatType.system) font_chatText.normal.textColor = colorSystem;
				else font_chatText.normal.textColor = colorPlayer;
				// Rows rise from the bottom: the newest sits at y = 740 and each older one 30
				// units higher; entries named "none" show their text alone.
				GUI.Label(new Rect(20, 770 - 30*(Chat.ChatDisplay.length - i), 600, 30), (entry.name == "none") ? entry.text : (entry.name + ": " + entry.text), font_chatText);
			}
		}
		if(!Chat.ChatActive) return;
		// The key press is read before GUI.TextField handles this event, and only while the chat
		// field has focus.
		bool send = Event.current.type == EventType.KeyDown && (Event.current.keyCode == KeyCode.Return || Event.current.keyCode == KeyCode.KeypadEnter) && GUI.GetNameOfFocusedControl() == "MissionChatField";
		GUI.DrawTexture(new Rect(10, 776, 620, 44), AssetGuiChatBox);
		GUI.SetNextControlName("MissionChatField");
		typeText = GUI.TextField(new Rect(20, 780, 600, 36), typeText, 100, font_typeText);
		if(send)
		{
			if(typeText != string.Empty) Chat.SubmitMisisonChat(CharacterData.current.Name, typeText, PlayerData.UID, PlayerData.UID);
			typeText = string.Empty;
			GUI.FocusControl(string.Empty);
			Chat.ChatActive = false;
			// The 0.2 s timeout keeps Update from reopening chat on the same Return press.
			Chat.ChatTimeOut = Time.time + 0.2f;
		}
		else GUI.FocusControl("MissionChatField");
	}
	
	// The round as the player dances it. Note i of the chart (its time in ms from the start of the
	// round) is key 1 + i%3 (left, up, right arrow) and scrolls to the beat marker. The right key
	// within 150 ms of its note scores the song's pass score shared over its notes (rounded up) plus
	// the combo (up to 30 more), so a perfect play passes every song; a note passed by ends the
	// combo; a wrong key trips the dancer (9615 -1) and costs a life, the last one faints it (9615 -2).
	private void RenderDanceWindow()
	{
		float tNow = (Time.time - mAnimateTime)*1000f;
		// A note's points: pass score 4000 over 300 notes gives ceil(13.33) = 14.
		int notePoints = Mathf.CeilToInt((float)mSongScore/Mathf.Max(mSourceSongNote.length, 1));
		noteBarSpeed = 0.4f;
		int mySlot = partyNumber - 1;
		bool alive = danceLife > 0;
		
		// A note no key took within its window is missed.
		while(danceNoteIndex < mSourceSongNote.length && tNow > System.Convert.ToSingle(mSourceSongNote[danceNoteIndex]) + 150f)
		{
			danceNoteIndex++;
			danceCombo = 0;
		}
		if(alive && Event.current.type == EventType.KeyDown && !Chat.ChatActive)
		{
			int aKey = 0;
			if(Event.current.keyCode == KeyCode.LeftArrow) aKey = 1;
			else if(Event.current.keyCode == KeyCode.UpArrow) aKey = 2;
			else if(Event.current.keyCode == KeyCode.RightArrow) aKey = 3;
			if(aKey > 0)
			{
				// Marks the key event used so it does not reach other GUI controls this frame.
				Event.current.Use();
				bool onNote = danceNoteIndex < mSourceSongNote.length && Mathf.Abs(tNow - System.Convert.ToSingle(mSourceSongNote[danceNoteIndex])) <= 150f;
				// The key must match the note's kind: note index 4 needs key 1 + 4 % 3 = 2, the up
				// arrow.
				if(onNote && aKey == 1 + danceNoteIndex%3)
				{
					// With a combo of 12, a hit scores 14 + 12 = 26; the combo bonus stops growing
					// at 30.
					danceScore += notePoints + Mathf.Min(danceCombo, 30);
					danceCombo++;
					if(danceCombo > danceMaxCombo) danceMaxCombo = danceCombo;
					danceNoteTime = Time.time;
					danceNoteIndex++;
					if(rightFx) audio.PlayOneShot(rightFx);
				}
				else
				{
					// A wrong key inside a note's window uses up that note; a key pressed with no
					// note in range costs a life but moves nothing.
					if(onNote) danceNoteIndex++;
					danceCombo = 0;
					danceLife--;
					if(wrongFx) audio.PlayOneShot(wrongFx);
					GameObject myDancer = (mDancer != null && mySlot >= 0 && mySlot < mDancer.Length) ? mDancer[mySlot] : null;
					// While lives remain the dancer trips and the party is told; losing the last
					// life makes it faint.
					if(danceLife > 0)
					{
						if(myDancer) myDancer.SendMessage("ko");
						if(koFx) audio.PlayOneShot(koFx);
						Game.sendMissionEvent(9615, -1);
					}
					else
					{
						if(myDancer) myDancer.SendMessage("dead");
						Game.sendMissionEvent(9615, -2);
					}
				}
				// The rank is the score per note so far, a note's points (no combo) being 100.
				danceRank = danceNoteIndex > 0 ? Mathf.Clamp(100f*danceScore/((float)notePoints*danceNoteIndex), 0f, 100f) : 0f;
			}
		}
		// Copies this player's values into their own slot every frame, so team totals include them
		// without waiting for their own events.
		if(mySlot >= 0 && guiPartyScore != null && mySlot < guiPartyScore.Length)
		{
			guiPartyScore[mySlot] = danceScore;
			guiPartyRank[mySlot] = (int)danceRank;
			guiPartyCombo[mySlot] = danceMaxCombo;
			guiPartyLife[mySlot] = Mathf.Max(danceLife, 0);
		}
		
		// Header: team score, this player's score and lives, the song's progress.
		GUI.DrawTexture(new Rect(scaledWidth*0.5f-512, 0, 1024, 80), AssetGuiDanceH);
		GUI.Label(new Rect(scaledWidth*0.5f-480, 15, 300, 50), "" + getTeamScore(), font_gameScore);
		GUI.DrawTexture(new Rect(scaledWidth*0.5f+150, 10, 330, 60), AssetGuiDanceL);
		GUI.Label(new Rect(scaledWidth*0.5f+150, 15, 300, 50), "" + danceScore, font_gameScore);
		for(int i=0; i<danceLife; i++) GUI.DrawTexture(new Rect(scaledWidth*0.5f+150+i*32, 70, 30, 30), AssetGuiDanceR);
		GUI.DrawTexture(new Rect(scaledWidth*0.5f-400, 84, 800, 16), AssetGuiRankBar);
		// Rank pointer moves 8 units per rank point, across the 800-unit bar from 0 to 100.
		GUI.DrawTexture(new Rect(scaledWidth*0.5f-400+8f*danceRank-8, 80, 16, 24), AssetGuiProgress);
		// Progress pointer moves across the same bar as the play time passes from 0 to
		// mSourceSongTime.
		GUI.DrawTexture(new Rect(scaledWidth*0.5f-400+800f*Mathf.Clamp01(tNow/(1000f*mSourceSongTime))-8, 100, 16, 24), AssetGuiMarker);
		
		// Note bar under the stage (the camera leaves the bottom fifth of the screen to it).
		GUI.DrawTexture(new Rect(0, 824, scaledWidth, 200), AssetGuiNoteBarBG);
		GUI.DrawTexture(new Rect(0, 874, scaledWidth, 100), AssetGuiNoteBar);
		GUI.DrawTexture(new Rect(160, 874, 80, 100), AssetGuiBeat);
		for(int i = danceNoteIndex; i < mSourceSongNote.length; i++)
		{
			// A note sits at 200 + (note time - now) * 0.4: a note 1000 ms away is drawn 400 units
			// right of the beat marker. Drawing stops at the first note past the right edge.
			float x = 200 + (System.Convert.ToSingle(mSourceSongNote[i]) - tNow)*noteBarSpeed;
			if(x > scaledWidth) break;
			int kind = 1 + i%3;
			GUI.DrawTexture(new Rect(x-35, 889, 70, 70), kind == 1 ? AssetGuiNote1 : (kind == 2 ? AssetGuiNote2 : AssetGuiNote3));
		}
		// Hit flash for 0.2 s after each correct note.
		if(Time.time - danceNoteTime < 0.2f) GUI.DrawTexture(new Rect(150, 864, 100, 120), AssetGuiNoteFXG);
		// Once lives run out, the marker is covered and keys are no longer read.
		if(!alive) GUI.DrawTexture(new Rect(160, 874, 80, 100), AssetGuiIncorrect);
		
		// Combo digits over the beat marker.
		if(danceCombo > 1)
		{
			GUI.DrawTexture(new Rect(120, 780, 160, 40), AssetGuiComboBar);
			string digits = "" + danceCombo;
			// Digits are centred on x = 200: a combo of 123 has three digits starting at 155, each
			// 30 wide.
			for(int i=0; i<digits.Length; i++) GUI.DrawTexture(new Rect(200 - 15*digits.Length + 30*i, 740, 30, 40), AssetNumCombo[digits[i]-'0']);
		}
	}
	
	private void InitGameMessage()
	{
		font_gameMess = new GUIStyle();
		font_gameMess.font = (Font)Resources.Load("GameGui/Fonts/Berlin24", typeof(Font));
		font_gameMess.normal.textColor = new Color(0.8f,0.2f,0.1f,0.8f);	
		font_gameMess.alignment = TextAnchor.MiddleCenter;
	}
	
	private void RenderGameMessage()
	{
		// Drawn only on the repaint event, so each frame draws the label once.
		if(Event.current.type == EventType.Repaint) 
		{			
			if(messGameTime + 2f > Time.time) GUI.Label(new Rect(scaledWidth*0.5f-250, 260, 500, 40), messGame, font_gameMess); 	
		}		
	}
	
	private void newGameMessage(string Message)
	{
		// The "smessage" preference, 1 when unset, turns game messages off when it is 0.
		if(PlayerPrefs.GetInt("smessage", 1) != 0)
		{	
			messGame = Message;
			messGameTime = Time.time;
		}	 
	}
	
	public virtual void CreatePlayer(int CID, int team, Vector3 pos, Vector3 dir)
	{
		Hashtable requestData = new Hashtable();		
		requestData.Add((byte)71, CID); //CID
		requestData.Add((byte)75, PhotonClient.cInt16(team)); //Team
		// Position is sent times 50 and direction times 200 as Int16; CreateDancer scales them
		// back by 0.02 and 0.005. An x of 3.14 becomes 157 and returns as 3.14, and positions must
		// stay within about ±655 units to fit.
		requestData.Add((byte)122, PhotonClient.cInt16(Mathf.RoundToInt(pos.x*50))); //X Position
		requestData.Add((byte)123, PhotonClient.cInt16(Mathf.RoundToInt(pos.y*50))); //Y Position
		requestData.Add((byte)124, PhotonClient.cInt16(Mathf.RoundToInt(pos.z*50))); //Z Position
		requestData.Add((byte)126, PhotonClient.cInt16(Mathf.RoundToInt(dir.x*200))); //X Direction
		requestData.Add((byte)127, PhotonClient.cInt16(Mathf.RoundToInt(dir.y*200))); //Y Direction
		requestData.Add((byte)128, PhotonClient.cInt16(Mathf.RoundToInt(dir.z*200))); //Z Direction
		litePeer.OpCustom((byte)61, requestData, true);
	}
	
	//Callback function for player join
	public virtual void onCreatePlayer(Hashtable data)
    {    	
    	// Creating this player's own dancer starts StartGame, which opens the song window.
    	GameObject nNewPlayer = CreateDancer(data);
        if(nNewPlayer)
        {        	
        	mGamePlayer = nNewPlayer;
			StartCoroutine(StartGame());
        }        
    }
    
    //Callback: when someone else joins
	public virtual void onCreatePeer(Hashtable data)
	{		
		// Other players' dancers are only placed and registered; their game flow stays with their
		// own clients.
		CreateDancer(data);
	}
	
	public virtual GameObject CreateDancer(Hashtable data)
	{
		string pType = CharacterData.current.Type;
		GameObject pType260;
		
		// The prefab is picked by CharacterData.current.Type; an unknown type logs and returns
		// null, so no dancer is added.
		switch(pType)
		{
			case "Wolf":
				pType260 = (GameObject)Resources.Load("GameAssets/Characters/Dancers/WolfDancer", typeof(GameObject));
				break;
			case "Bison":
				pType260 = (GameObject)Resources.Load("GameAssets/Characters/Dancers/BisonDancer", typeof(GameObject));
				break;
			case "Panda":
				pType260 = (GameObject)Resources.Load("GameAssets/Characters/Dancers/PandaDancer", typeof(GameObject));
				break;
			case "Whale":
				pType260 = (GameObject)Resources.Load("GameAssets/Characters/Dancers/WhaleDancer", typeof(GameObject));
				break;
			case "Cat":
				pType260 = (GameObject)Resources.Load("GameAssets/Characters/Dancers/CatDancer", typeof(GameObject));
				break;
			case "Chameleon":
				pType260 = (GameObject)Resources.Load("GameAssets/Characters/Dancers/ChameleonDancer", typeof(GameObject));
				break;
			case "Mole":
				pType260 = (GameObject)Resources.Load("GameAssets/Characters/Dancers/MoleDancer", typeof(GameObject));
				break;
			case "Rabbit":
				pType260 = (GameObject)Resources.Load("GameAssets/Characters/Dancers/RabbitDancer", typeof(GameObject));
				break;
			case "Monkey":	
				pType260 = (GameObject)Resources.Load("GameAssets/Characters/Dancers/MonkeyDancer", typeof(GameObject));
				break;
			case "Sheep":
				pType260 = (GameObject)Resources.Load("GameAssets/Characters/Dancers/SheepDancer", typeof(GameObject));
				break;
			case "Penguin":
				pType260 = (GameObject)Resources.Load("GameAssets/Characters/Dancers/PenguinDancer", typeof(GameObject));
				break;
			case "Bat":
				pType260 = (GameObject)Resources.Load("GameAssets/Characters/Dancers/BatDancer", typeof(GameObject));
				break;
			default:
				Debug.Log("OnCreateChar Error:"+data[73]);
				return null;
		}
        
        Vector3 pPos = 0.02f*new Vector3(System.Convert.ToSingle(data[122]), System.Convert.ToSingle(data[123]), System.Convert.ToSingle(data[124]));	
    	Vector3 pDir = 0.005f*new Vector3(System.Convert.ToSingle(data[126]), System.Convert.ToSingle(data[127]), System.Convert.ToSingle(data[128]));
    	
    	GameObject mainPlayer = (GameObject)Instantiate(pType260, pPos, Quaternion.LookRotation(pDir));
		// The layer is the team from key 75 plus 7; the team parent name below takes the 7 off
		// again.
		mainPlayer.layer = System.Convert.ToInt32(data[75]);
		mainPlayer.layer += 7;
		mainPlayer.tag = "Player";
        
		DancerControl dCtrl = (DancerControl)mainPlayer.GetComponent(typeof(DancerControl));
		if(dCtrl)
		{
			dCtrl.ActorNr = 1;
			dCtrl.Name = (string)data[72];
			dCtrl.Lv = CharacterData.current.lv;
			dCtrl.Skin = CharacterData.current.Skin;
			dCtrl.ownerID = PlayerData.UID;
			dCtrl.ownerName = CharacterData.current.Name;
			dCtrl.readGuildData(CharacterData.current.Guild);
			dCtrl.isMine = true;
		}
		
		//Equipment
		int bSkin = CharacterData.current.Skin;
		mainPlayer.SendMessage("SetSkin", bSkin);
		
		// An object already stored under the same actor number is destroyed and replaced.
		if(PhotonClient.ActorNrList[dCtrl.ActorNr] != null) 
		{
			Debug.Log("ActorNr: "+dCtrl.ActorNr+" already existed");
			Destroy((GameObject)PhotonClient.ActorNrList[dCtrl.ActorNr]);
			PhotonClient.ActorNrList[dCtrl.ActorNr] = mainPlayer;
		} 
		else PhotonClient.ActorNrList.Add(dCtrl.ActorNr, mainPlayer);
        
		//descripte player name via slot
		int nSlot = Game.getPlayerSlot(dCtrl.ownerID);
        // Named PlayerN by slot; onGameComplete looks up the name by slot number and the character
        // type by this "PlayerN" string.
        mainPlayer.name = "Player"+nSlot;

		//Asigne data to game list
		if(Game.mGamePlayerList.Contains(nSlot)) Game.mGamePlayerList[nSlot] = mainPlayer;
    	else Game.mGamePlayerList.Add(nSlot, mainPlayer);
    	
    	if(Game.mGamePlayerName.Contains(nSlot)) Game.mGamePlayerName[nSlot] = dCtrl.Name;
    	else Game.mGamePlayerName.Add(nSlot, dCtrl.Name);
    	
    	if(Game.mGamePlayerType.Contains(mainPlayer.name)) Game.mGamePlayerType[mainPlayer.name] = pType;
    	else Game.mGamePlayerType.Add(mainPlayer.name, pType);

        //make sure different peer have significent parents
		string aTeam = "Team"+(mainPlayer.layer-7);
		GameObject objTeam = GameObject.Find(aTeam);
		// Groups dancers under a TeamN object, created if the scene lacks one.
		if(!objTeam) objTeam = new GameObject(aTeam);
		mainPlayer.transform.parent = objTeam.transform;
    	
        Debug.Log(mainPlayer.name+" created : ID="+dCtrl.ActorNr+"@"+pPos+" Team : "+mainPlayer.layer);
        
        // Records the dancer in its slot with three lives, matching the start value in
        // ResetDanceGame.
        if(nSlot > 0 && nSlot <= 12) 
        {
        	mDancer[nSlot-1] = mainPlayer;
        	guiPartyLife[nSlot-1] = 3;
        }
		
        return mainPlayer; //return the frankenstein player
	}
	
	public virtual IEnumerator onDeadPlayer()
    {
        Debug.Log("On Dead Player");
        // After a 2 s delay, acts only from Normal or Hold: it holds the game, closes the story
        // and change menus and opens the dead menu.
        yield return new WaitForSeconds(2f);
        
        if (Game.mGameState == eGameState.Normal || Game.mGameState == eGameState.Hold)
		{		    
			Game.mGameState = eGameState.Hold;
			
			//Close Story Gui if it's there
            StoryGui sGui = (StoryGui)GetComponent(typeof(StoryGui));
            if (sGui) sGui.close();

            //Close Change Menu if it's there
            ChangeGui cGui = (ChangeGui)GetComponent(typeof(ChangeGui));
            if (cGui) cGui.close();

            //Close Game Gui if it's there
            GameGui gGui = (GameGui)GetComponent(typeof(GameGui));
            if (gGui)
            {
                if (!gGui.enabled) gGui.enabled = true;
                gGui.openDeadMenu();
            }
        }
    }

    public virtual void onRevivePlayer()
    {
        Debug.Log("On Revive Player");
        playerCameraControl.target = Game.mPlayer;
        playerCameraControl.enabled = true;

        // Revival returns Normal or Hold to Normal and closes the dead menu; the camera is
        // retargeted in either case.
        if (Game.mGameState == eGameState.Normal || Game.mGameState == eGameState.Hold)
        {
            Game.mGameState = eGameState.Normal;

            GameGui gui = (GameGui)GetComponent(typeof(GameGui));
            if (gui)
            {
                gui.enabled = true;
                gui.closeDeadMenu();
            }
        }
    }
    
    public virtual void onPlayerRelease(GameObject mPlayer)
    {
    	Debug.Log("On Release Spirit");
    	// Counts one withdrawal for this mission, at the entry MissionData gives for the game
    	// code, less one.
    	PlayerData.MissionWithdraw[MissionData.getMissionNumber(Game.mGameCode)-1] = PlayerData.MissionWithdraw[MissionData.getMissionNumber(Game.mGameCode)-1]+1;
        StartCoroutine(ReturnToTown());
    }

	//callback funtion for player leave
    public virtual void onDestroyPlayer(Hashtable data)
    {
        // Ends the game only when the player leaving is this one.
        if (data[(byte)81] != null && System.Convert.ToInt32(data[(byte)81]) == PlayerData.UID) Game.mGameState = eGameState.Ended;
    }
    
    public virtual IEnumerator ReturnToTown()
    {
    	Game.mGameState = eGameState.Ended;
    	Game.mStateTime = Time.time;	
    	// Code 52 makes JoinTown ask for CentralSquare; LeaveGame is sent after the 1 s fade.
    	Game.mNextGameCode = 52;
    	
    	SendMessage("fadeOut");

        yield return new WaitForSeconds(1f);
    	LeaveGame();
    }

    public virtual void LeaveGame()
    {
        Debug.Log("leaving guild");
        Hashtable data = new Hashtable();
        data.Add((byte)43, PlayerData.UID);
        // Operation 54 carries this player's UID under key 43.
        PhotonClient.Connection.OpCustom((byte)54, data, true);
    }

	//callback funtion for leave game command from server	
    public virtual void onLeaveGame()
    {
        Debug.Log("onLeaveGame");
        JoinTown();
    }

    public virtual void JoinTown()
    {
        Debug.Log("Joining Town");
        Hashtable data = new Hashtable();
        // The next game code picks the room name in key 47; other codes send no name.
        if (Game.mNextGameCode == 30) data.Add((byte)47, "NoGuild");
        else if (Game.mNextGameCode == 31) data.Add((byte)47, "G" + GuildData.Name);
        else if (Game.mNextGameCode == 32) data.Add((byte)47, "SnowCamp");
        else if (Game.mNextGameCode == 33) data.Add((byte)47, "CrystalBeach");
        else if (Game.mNextGameCode == 34) data.Add((byte)47, "ExcavationCamp");
        else if (Game.mNextGameCode == 35) data.Add((byte)47, "UndergroundCamp");
        else if (Game.mNextGameCode == 36) data.Add((byte)47, "ForestCamp");
        else if (Game.mNextGameCode == 51) data.Add((byte)47, "MainStreet");
        else if (Game.mNextGameCode == 52) data.Add((byte)47, "CentralSquare");
        else if (Game.mNextGameCode == 53) data.Add((byte)47, "CityLibrary");
        else if (Game.mNextGameCode == 54) data.Add((byte)47, "LightPark");
        else if (Game.mNextGameCode == 55) data.Add((byte)47, "LightPalace");
        else if (Game.mNextGameCode == 56) data.Add((byte)47, "PlainColosseum");
        else if (Game.mNextGameCode == 57) data.Add((byte)47, "LightTheater");		
        // The saved channel is clamped to 0..99 and sent under key 21 with operation 42.
        data.Add((byte)21, PhotonClient.cInt16(Mathf.Clamp(PlayerPrefs.GetInt("channel",0), 0, 99)));
        litePeer.OpCustom((byte)42, data, true);
    }

    public virtual void onLoadTown() { onJoinTown(); }
    public virtual void onJoinTown()
    {
        Game.mGameStage = 0;
        // Resets the stage number before loading the next level.
        Game.loadNextLevel();
    }
    
}
