/*
 * Keeps the game's single connection to the Photon server running and passes its traffic to the
 * rest of the game through Unity's SendMessage. Awake opens the peer and Update services it each
 * frame; the library then calls PeerStatusCallback, OperationResult and EventAction from inside
 * DispatchIncomingCommands. Operation replies mostly go to the main camera's GameObject, account
 * and chat updates go to handlers on this object, and per-actor events go to the GameObject stored
 * for that actor number in PhotonClient.ActorNrList. The peer is shared through
 * PhotonClient.Connection, and a lost connection starts a timer after which Update quits the
 * application.
 */
using System;
using System.Collections;
using ExitGames.Client.Photon;
using UnityEngine;

/// <summary>
/// A MonoBehaviour so that Unity drives Awake, Update and OnApplicationQuit, and an
/// IPhotonPeerListener so that the peer can report back to it. Every SendMessage call aimed at this
/// object needs its handler on the same GameObject; the private chat, quest and inventory methods
/// below are among those handlers.
/// </summary>
public class PhotonListener: MonoBehaviour, IPhotonPeerListener
{
	// Running an application build? Set the value of _app to the codename of the app you had built for the network. Otherwise, let it be.
	private const string _app = "TTO";
	private const string _lobby = "Lobby";
    /// <summary>
    /// The live peer, or null when there is none. It is published as PhotonClient.Connection, and
    /// the two are set and cleared together; Update skips all network work while it is null.
    /// </summary>
    public LitePeer nPeer = null;
    /// <summary>
    /// True only between a Connect status and a later Disconnect or DisconnectByServer status;
    /// CloseConnection and TimeoutDisconnect leave it unchanged.
    /// </summary>
    public bool isConnect = false;
    /// <summary>
    /// Written once by PeerStatusCallback and never reset, so a later reconnect does not stop the
    /// quit timer.
    /// </summary>
    public float __discAt = 0;

    /// <summary>
    /// Builds a new peer, publishes it and starts connecting. Success or failure arrives later as a
    /// status in PeerStatusCallback, not through the return value, which is the same object stored
    /// in nPeer.
    /// </summary>
    public LitePeer NewConnection(int nServer, int nRealm)
    {   // currently UDP or TCP mode

        nPeer = new LitePeer(this, true);   // TCP
		// Other code reaches the peer through PhotonClient.Connection, so from here on it points
		// at the new peer.
		PhotonClient.Connection = nPeer;
        // A fresh actor map is made on every connection, so actor objects registered under an
        // earlier connection are forgotten here, though not destroyed.
        PhotonClient.ActorNrList = new Hashtable();

		string sServer = "play.game-server.example:5055";
		// Connect only starts the attempt; no traffic moves until Update calls Service.
		nPeer.Connect( sServer, _app );
     
        return nPeer;
    }

    /// <summary>The quest-update reply carries the account's quest and its step (keys 50 and 51).</summary>
    void onQuestUpdate(Hashtable data)
    {
        // Reached through SendMessage from OperationResult for QuestUpdate replies, with the whole
        // reply table rather than a Data entry.
        PlayerData.readHashData(data);
    }

    /// <summary>The inventory the server now holds for the character (event 35, key 117), e.g. after an auction buyout.</summary>
    void onUpdateInventory(Hashtable data)
    {
        // Reached through SendMessage from EventAction, which passes only the event's Data entry,
        // so data here is that inner table.
        CharacterData.current.readHashData(data);
    }

    /// <summary>
    /// Chat lines of the other players (events 201-207), with the keys Chat.SubmitMisisonChat sends:
    /// 82 the speaker (none: a line without one), 42 the text.
    /// </summary>
    void receiveChat(Hashtable data, eChatType type, eChatMode mode)
    {
        // Convert.ToString returns an empty string for a missing text entry instead of throwing,
        // so such a line is still shown.
        Chat.SubmitChat(data[(byte)82] == null ? "none" : Convert.ToString(data[(byte)82]), Convert.ToString(data[(byte)42]), type, mode);
    }
    /// <summary>
    /// Each of these is the SendMessage target for the matching chat event in EventAction and fixes
    /// the type and mode pair: system and mission lines use the system type, world lines the world
    /// type, and area, guild, party and whisper lines the ally type.
    /// </summary>
    void onSystemChat(Hashtable data) { receiveChat(data, eChatType.system, eChatMode.system); }
    void onAreaChat(Hashtable data) { receiveChat(data, eChatType.ally, eChatMode.area); }
    void onGuildChat(Hashtable data) { receiveChat(data, eChatType.ally, eChatMode.guild); }
    void onPartyChat(Hashtable data) { receiveChat(data, eChatType.ally, eChatMode.party); }
    void onWhisperChat(Hashtable data) { receiveChat(data, eChatType.ally, eChatMode.whisper); }
    void onMissionChat(Hashtable data) { receiveChat(data, eChatType.system, eChatMode.mission); }
    void onWorldChat(Hashtable data) { receiveChat(data, eChatType.world, eChatMode.world); }

    /// <summary>
    /// Disconnects and drops the peer at once. Update stops servicing the peer once nPeer is null,
    /// so no status from this disconnect reaches PeerStatusCallback through Update; isConnect and
    /// __discAt are not touched here, and the quit timer is not started by this call.
    /// </summary>
    public void CloseConnection()
    {   // currently UDP or TCP mode
        // The null check lets this run safely when no connection exists.
        if (nPeer != null)
            nPeer.Disconnect( );
		PhotonClient.Connection = null;
		nPeer = null;
    }

    void Awake()
    {
        // Keeps this listener and its peer alive across scene loads, so the connection survives
        // scene changes and OnApplicationQuit still runs on this object at shutdown.
        DontDestroyOnLoad(this);
		// Connecting from Awake starts the attempt as soon as this object loads, before any Start
		// method runs.
		NewConnection(0, 0);
    }

    void Update()
    {
		// Time.time is scaled game time, so this five-second wait stretches or stops with
		// Time.timeScale. A __discAt of 0 means no disconnect has been recorded. It runs before the
		// peer check, since the disconnect that starts it also clears nPeer.
		if (__discAt != 0 && Time.time - __discAt > 5)
		{
			// In the Unity Editor Application.Quit has no effect, so there the game keeps running
			// and this call repeats every frame.
			Application.Quit();
		}
        if (nPeer == null)
            return;

        // Service lets the peer send and receive; the loop below then dispatches whatever is still
        // queued, and that dispatch is where the listener callbacks run.
        nPeer.Service( );
		
		// Dispatch pending or incoming events.
		for( int i=0; i<200; i++ ) {	// increase if needed.
			// nPeer is read again on each pass because a callback from the previous dispatch, such
			// as a Disconnect status, can set it to null.
			var pr = nPeer;
			if( pr == null ) break;
			// DispatchIncomingCommands handles one queued command and returns false when none is
			// left, which ends the loop; at most 200 are handled per frame and the rest wait for
			// the next Update.
			if( !pr.DispatchIncomingCommands() )
				break;
		}
    }
	
    /// <summary>
    /// Called by the peer on connection changes and errors. The first block arms the quit timer;
    /// the switch then updates the connection state and logs.
    /// </summary>
    public virtual void PeerStatusCallback(StatusCode statusCode)
    {
        // The zero check lets only the first of the four listed statuses start the timer and show
        // the notice, so a Disconnect that follows an ExceptionOnConnect does not push the
        // deadline back.
        if (__discAt == 0)
        {
            if (statusCode == StatusCode.DisconnectByServer || statusCode == StatusCode.TimeoutDisconnect ||
                statusCode == StatusCode.Disconnect || statusCode == StatusCode.ExceptionOnConnect)
            {
                __discAt = Time.time;

                // Camera.main is null when no camera is tagged MainCamera, so the notice is
                // skipped then; DontRequireReceiver avoids an error when no newNoticeBar handler
                // exists.
                Camera c = Camera.main;
                if (c != null)
                { 					
					c.gameObject.SendMessage("newNoticeBar", "Lost connection to the server. Closing the game...", SendMessageOptions.DontRequireReceiver);
				}
			}
        }

		// Every status, Connect included, is logged after the timer check.
		Debug.Log("nPeerReturn():" + statusCode );

		switch(statusCode) {
		// Disconnect and DisconnectByServer clear the shared connection; the peer state is logged
		// first, while nPeer still refers to the peer.
		case StatusCode.Disconnect:
            Debug.Log("Disconnect(ed) peer.state: " + nPeer.PeerState);
			//연결 끊김
			PhotonClient.Connection = null;
			nPeer = null;
			isConnect = false;
			break;
		case StatusCode.ExceptionOnConnect:
            // Exception and ExceptionOnConnect only log and keep nPeer, although
            // ExceptionOnConnect has already started the quit timer above.
            Debug.Log("Exception_Connect(ed) peer.state: " + nPeer.PeerState);
			break;
		case StatusCode.Connect:
            Debug.Log("Connect(ed)");
			isConnect = true;
			// Unlike the notice above, this reads Camera.main without a null check and requires a
			// receiver, so Unity reports an error if no onConnect handler is on the main camera's
			// object.
			Camera.main.SendMessage("onConnect");
			break;
		case StatusCode.DisconnectByServer:
			// disconnect 됨,
			Debug.Log("Disconnect(ed) peer.state: " + nPeer.PeerState);

			PhotonClient.Connection = null;
			nPeer = null;
			isConnect = false;
			break;
		case StatusCode.Exception:
            Debug.Log("Exception(ed) peer.state: " + nPeer.PeerState);
			break;
		// TimeoutDisconnect lands here: it has started the quit timer above but leaves nPeer,
		// PhotonClient.Connection and isConnect as they are.
		default:
            Debug.Log("PeerStatusCallback: " + statusCode);
            break;
		}

	}
    /// <summary>
    /// Routes each operation reply by its code to a named handler and passes the reply table on
    /// unchanged. Camera.main.SendMessage reaches components on the main camera's GameObject, while
    /// a bare SendMessage and gameObject.SendMessage both reach this object. Any exception in the
    /// switch, such as one from a null Camera.main, is logged and the reply is dropped.
    /// </summary>
    public void OperationResult(byte opCode, int returnCode, Hashtable data, short invocID)
    {
        try
        {
            switch (opCode)
            {
                case (byte)OperationCode.Login:
                    Camera.main.SendMessage("onLogin", data);
                    break;
                case (byte)OperationCode.PlayerData:
                    Camera.main.SendMessage("onPDat", data);
                    break;
                case (byte)OperationCode.NewPlayerData:
                    Camera.main.SendMessage("onNewPDat", data);
                    break;
                case (byte)OperationCode.CharacterData:
                    Camera.main.SendMessage("onCDatNet", data);
                    break;
                case (byte)OperationCode.NewChar:
                    Camera.main.SendMessage("onNewChar", data);
                    break;
                case (byte)OperationCode.DelChar:
                    // DelChar, LeaveTown and LeaveGame handlers are called with no argument, so
                    // the reply data does not reach them.
                    Camera.main.SendMessage("onDelChar");
                    break;
                case (byte)OperationCode.LoadGuild:
                    // Guild load, add, remove and update, Transport, and quest update and cancel
                    // replies go to this object rather than to the camera.
                    SendMessage("onLoadGuildData", data);
                    break;
                // Ping replies are consumed here with no handler.
                case (byte)OperationCode.Ping:
                    break;

                case (byte)OperationCode.JoinTown:
                    Camera.main.SendMessage("onJoinTown", data);
                    break;
                case (byte)OperationCode.LoadTown:
                    Camera.main.SendMessage("onLoadTown", data);
                    break;
                case (byte)OperationCode.LeaveTown:
                    Camera.main.SendMessage("onLeaveTown");
                    break;
                case (byte)OperationCode.JoinGame:
                    Camera.main.SendMessage("onJoinGame", data);
                    break;
                case (byte)OperationCode.InitGame:
                    Camera.main.SendMessage("onInitGame", data);
                    break;
                case (byte)OperationCode.LoadGame:
                    Camera.main.SendMessage("onLoadGame", data);
                    break;
                case (byte)OperationCode.LeaveGame:
                    Camera.main.SendMessage("onLeaveGame");
                    break;
                case (byte)OperationCode.GameReady:
                    Camera.main.SendMessage("onGameReadyEvent", data);
                    break;

                // All seven chat operation codes share one handler on this object; the code itself
                // is not passed along, so the handler sees only the data.
                case (byte)ChatOperationCode.Request:
                    gameObject.SendMessage("onChatOperation", data);
                    break;
                case (byte)ChatOperationCode.Mute:
                    gameObject.SendMessage("onChatOperation", data);
                    break;
                case (byte)ChatOperationCode.Unmute:
                    gameObject.SendMessage("onChatOperation", data);
                    break;
                case (byte)ChatOperationCode.Info:
                    gameObject.SendMessage("onChatOperation", data);
                    break;
                case (byte)ChatOperationCode.GMKick:
                    gameObject.SendMessage("onChatOperation", data);
                    break;
                case (byte)ChatOperationCode.GMBan:
                    gameObject.SendMessage("onChatOperation", data);
                    break;
                case (byte)ChatOperationCode.GMMute:
                    gameObject.SendMessage("onChatOperation", data);
                    break;

                case (byte)OperationCode.TradeItem:
                    Camera.main.SendMessage("onTradeItem", data);
                    break;

                case (byte)OperationCode.AddFriend:
                    Camera.main.SendMessage("onAddFriend", data);
                    break;
                case (byte)OperationCode.RemoveFriend:
                    Camera.main.SendMessage("onRemoveFriend", data);
                    break;

                case (byte)OperationCode.Transport:
                    SendMessage("onTransport", data);
                    break;

					case (byte)OperationCode.BuyItem:
						Camera.main.SendMessage("onBuyItem", data);
						break;
					case (byte)OperationCode.SellItem:
						Camera.main.SendMessage("onSellItem", data);
						break;
					case (byte)OperationCode.CompoundItem:
						Camera.main.SendMessage("onCompoundItem", data);
						break;
					case (byte)OperationCode.GetTrash:
						Camera.main.SendMessage("onGetTrash", data);
						break;

                case (byte)OperationCode.GuildCreate:
                    Camera.main.SendMessage("onGuildCreate", data);
                    break;
                case (byte)OperationCode.GuildAdd:
                    SendMessage("onGuildAdd", data);
                    break;
				case (byte)OperationCode.GuildRemove:
                    SendMessage("onGuildRemove", data);
                    break;
                case (byte)OperationCode.GuildUpdate:
                    SendMessage("onGuildUpdate", data);
                    break;
				case (byte)OperationCode.MessageBoardOperation:
                    Camera.main.SendMessage("onMessageBoardOperation", data);
                    break;


					case (byte)OperationCode.AuctionUpdate:
                    Camera.main.SendMessage("onAuctionUpdate", data);
                    break;
					case (byte)OperationCode.AuctionUpdateBuy:
                    Camera.main.SendMessage("onAuctionUpdateBuy", data);
                    break;
					case (byte)OperationCode.AuctionUpdateSell:
                    Camera.main.SendMessage("onAuctionUpdateSell", data);
                    break;
                   case (byte)OperationCode.AuctionBid:
                    Camera.main.SendMessage("onAuctionBid", data);
                    break;
                   case (byte)OperationCode.AuctionSell:
                    Camera.main.SendMessage("onAuctionSell", data);
                    break;
                   case (byte)OperationCode.AuctionBuyOut:
                    Camera.main.SendMessage("onAuctionBuyOut", data);
                    break;
                   case (byte)OperationCode.AuctionRemoveBid:
                    Camera.main.SendMessage("onAuctionRemoveBid", data);
                    break;
                   case (byte)OperationCode.AuctionEndBid:
                    Camera.main.SendMessage("onAuctionEndBid", data);
                    break;
                   case (byte)OperationCode.AuctionCancel:
                    Camera.main.SendMessage("onAuctionCancel", data);
                    break;
                   case (byte)OperationCode.AuctionGetMoney:
                    Camera.main.SendMessage("onAuctionGetMoney", data);
                    break;
                   case (byte)OperationCode.AuctionGetItem:
                    Camera.main.SendMessage("onAuctionGetItem", data);
                    break;
                   case (byte)OperationCode.AuctionRetrieve:
                    Camera.main.SendMessage("onAuctionRetrieve", data);
                    break;
					
					case (byte)OperationCode.MallSellOperation:
					Camera.main.SendMessage("onMallSellOperation", data);
					break;
					
					case (byte)OperationCode.MallBuyOperation:
					Camera.main.SendMessage("onMallBuyOperation", data);
					break;
					
					case (byte)OperationCode.BankOperation:
					Camera.main.SendMessage("onBankOperation", data);
                    break;
					case (byte)OperationCode.CollectorOperation:
					Camera.main.SendMessage("onCollectorOperation", data);
					break;
					case (byte)OperationCode.PetUpgradeOperation:
					Camera.main.SendMessage("onPetUpgradeOperation", data);
					break;
					
                case (byte)OperationCode.MailUpdateOperation:
                    Camera.main.SendMessage("onMailUpdateOperation", data);
                    break;
                case (byte)OperationCode.MailDeleteOperation:
                    Camera.main.SendMessage("onMailDeleteOperation", data);
                    break;




                case (byte)OperationCode.CreatePlayer:
                    Camera.main.SendMessage("onCreatePlayer", data);

                    break;

                case (byte)OperationCode.DestroyPlayer:
                    Camera.main.SendMessage("onDestroyPlayer", data);
                    break;

                case (byte)OperationCode.CreateActor:
                    Camera.main.SendMessage("onCreateActor", data);
                    break;

                case (byte)OperationCode.DestroyActor:
                    Camera.main.SendMessage("onDestroyActor", data);
                    break;

                case (byte)OperationCode.ChangePlayer:
                    Camera.main.SendMessage("onChangePlayer", data);
                    break;
					
					
					case (byte)OperationCode.GMOperation:
                    gameObject.SendMessage("onGmOperation", data);
                    break;
					case (byte)OperationCode.AdminOperation:
                    gameObject.SendMessage("onAdminOperation", data);
                    break;
					case (byte)OperationCode.SpecialOperation:
                    gameObject.SendMessage("onSpecialOperation", data);
                    break;

                // mission
                case (byte)OperationCode.ListMission:
                    Camera.main.SendMessage("onListMission", data);
                    break;

                case (byte)OperationCode.CreateMission:
                    Camera.main.SendMessage("onCreateMission", data);
                    break;

                case (byte)OperationCode.JoinMission:
                    Camera.main.SendMessage("onJoinMission", data);
                    break;

                case (byte)OperationCode.UpdateMission:
                    Camera.main.SendMessage("onUpdateMission", data);
                    break;

                case (byte)OperationCode.ReadyMission:
                    Camera.main.SendMessage("onReadyMission", data);
                    break;

                case (byte)OperationCode.StartMission:
                    Camera.main.SendMessage("onStartMission", data);
                    break;

                case (byte)OperationCode.LeaveMission:
                    Camera.main.SendMessage("onLeaveMission", data);
                    break;

                case (byte)OperationCode.GameEvent:
                    Camera.main.SendMessage("onGameEvent", data);
                    break;

                case (byte)OperationCode.GameReward:
                    Camera.main.SendMessage("onGameRewardEvent", data);
                    break;


                // Quest
                case (byte)OperationCode.QuestAccept:
                    Camera.main.SendMessage("onQuestAccept", data);
                    break;

                case (byte)OperationCode.QuestUpdate:
                    // Handled by onQuestUpdate in this class, which reads the reply into
                    // PlayerData.
                    SendMessage("onQuestUpdate", data);
                    break;

                case (byte)OperationCode.QuestComplete:
                    Camera.main.SendMessage("onQuestComplete", data);
                    break;

                case (byte)OperationCode.QuestGetReward:
                    Camera.main.SendMessage("onQuestGetReward", data);
                    break;

                case (byte)OperationCode.QuestCancel:
                    SendMessage("onQuestCancel", data);
                    break;





                // Unlisted codes are logged and otherwise ignored.
                default:
                    Debug.Log("Error: Unknown Operation : " + opCode.ToString());
                    break;
            }
        }
        catch (Exception ex)
        {
            // Only the exception is logged; the reply is neither retried nor reported back.
            Debug.Log(ex);
        }
	}



	// called to update data for players on straight events.
	public void EventAction(byte eventCode, Hashtable data)
	{

		// Seven event codes are checked first, outside the try block, so an exception in those
		// branches is not caught here; every later branch sits inside the try and is logged
		// instead. Most branches forward only the event's Data entry, not the whole event table.
		if( eventCode == (byte)GameEvent.GachaResult ) {
			gameObject.SendMessage("onGachaResult", data[(byte)ParameterCode.Data]);
		}
		else if (eventCode == (byte)GameEvent.KickNotify)
        {
            gameObject.SendMessage("onKickNotify", data[(byte)ParameterCode.Data]);
        }
		else if( eventCode == (byte)GameEvent.ItemData) {
			// ItemData is the one early branch that forwards the whole event table rather than its
			// Data entry.
			gameObject.SendMessage("onItemData", data);
		}
		else if (eventCode == (byte)GameEvent.ExtraSync)
        {
            gameObject.SendMessage("onExtraSync", data[(byte)ParameterCode.Data]);
        }

        else if (eventCode == (byte)GameEvent.StatSync)
        {
            gameObject.SendMessage("onStatSync", data[(byte)ParameterCode.Data]);
        }

        else if (eventCode == (byte)GameEvent.MoneySync)
        {
            gameObject.SendMessage("onMoneySync", data[(byte)ParameterCode.Data]);
        }
        else if (eventCode == (byte)GameEvent.AddEXP)
        {
            gameObject.SendMessage("onAddEXP", data[(byte)ParameterCode.Data]);
        }
        else
        {
        try
        {
		// The null checks below treat an absent key as null. Each actor-targeted branch follows
		// one pattern: read the actor number, look it up in PhotonClient.ActorNrList, and send the
		// Data entry to that GameObject if it still exists. An unboxing cast on a value of the
		// wrong type throws, and the catch at the end logs it.
		if (eventCode == (byte)OperationCode.GameSetup)
        {	
            Camera.main.SendMessage("onGameSetup", data[(byte)ParameterCode.Data]);
        }
        else if (eventCode == (byte)GameEvent.GameReady)
        {   
            Camera.main.SendMessage("onGameReadyEvent", data[(byte)ParameterCode.Data]);
        }
		
        else if (eventCode == (byte)OperationCode.CreatePeer)
        {
            Camera.main.SendMessage("onCreatePeer", data[(byte)ParameterCode.Data]);
        }
        else if (eventCode == (byte)GameEvent.CreateActor)
        {
            Camera.main.SendMessage("onCreateActor", data[(byte)ParameterCode.Data]);
        }
        else if (eventCode == (byte)GameEvent.DestroyObject)
        {
            // The entry is removed before Destroy, so later events for this number find no target
            // even though Unity only completes the destroy at the end of the frame.
            if (data[(byte)ParameterCode.ActorNr] != null)
            {
                int nActorNr = (int)data[(byte)ParameterCode.ActorNr];
                if (PhotonClient.ActorNrList.Contains(nActorNr))
                {
                    GameObject go = (GameObject)PhotonClient.ActorNrList[nActorNr];
                    PhotonClient.ActorNrList.Remove(nActorNr);
                    Destroy(go);
                }
            }
        }

		else if( eventCode == (byte)GameEvent.UpdateMoveObject) {
            // The move batch holds parallel arrays: index i of the position, rotation and state
            // arrays belongs to the actor at index i. For actors [7, 9] and X [10, 20], actor 9
            // receives {20, Y[1], Rot[1], State[1]}, with the shorts widened to ints. An array
            // shorter than the actor list throws at its first missing index and skips the
            // remaining actors.
            if (data[(byte)ParameterCode.Data] != null)
            {
            Hashtable tmpData = (Hashtable)data[(byte)ParameterCode.Data];
            int[] nActorList    = (int[])tmpData[(byte)ParameterCode.Actor];
            short[] nPosX       = (short[])tmpData[(byte)ParameterCode.PosX];
            short[] nPosY       = (short[])tmpData[(byte)ParameterCode.PosY];
            short[] nRot        = (short[])tmpData[(byte)ParameterCode.RotY];
            short[] nState      = (short[])tmpData[(byte)ParameterCode.State];
            if (nActorList.Length > 0)
                for (int i = 0; i < nActorList.Length; i++)
                {
                    if (PhotonClient.ActorNrList.Contains(nActorList[i]))
                    {
                        GameObject go = (GameObject)PhotonClient.ActorNrList[nActorList[i]];
                        // if (go) is false both for null and for an object Unity has already
                        // destroyed, so stale map entries are skipped without error.
                        if (go)
                        {
                            go.SendMessage("onMove", new int[] { nPosX[i], nPosY[i], nRot[i], nState[i] } );
                        }
                    }
                }
            }
		}
		else if( eventCode == (byte)GameEvent.ActionEvent) {
			if( data[(byte)ParameterCode.ActorNr] != null )
			{
				int nActorNr = (int)data[(byte)ParameterCode.ActorNr];
				if( PhotonClient.ActorNrList.Contains(nActorNr) )
				{
					GameObject go = (GameObject)PhotonClient.ActorNrList[ nActorNr ];
					
					Hashtable tmpData = (Hashtable)data[(byte)ParameterCode.Data];
					// The action ID is read before the object check, so a missing or mistyped
					// ActionID throws even when the actor's object is gone.
					short nActionID = (short)tmpData[(byte)ParameterCode.ActionID];
					
                    // Both bounds are exclusive: IDs 531 to 598 go to the emoticon handler as the
                    // bare ID, while 530 and 599 go to onActionEvent with the whole Data table.
                    if ( nActionID > 530 && nActionID < 599 )
                    {
                        if (go)
						    go.SendMessage("onEmoticon", nActionID);
                    }
                    else
                    {
					    if (go)
						    go.SendMessage("onActionEvent", data[(byte)ParameterCode.Data]);
                    }
				}
			}
		}

		else if( eventCode == (byte)GameEvent.UpdateObject) {
			// This branch and the actor branches after it differ mainly in the handler they call;
			// an unknown actor number is logged, and a missing actor number is dropped silently
			// unless the branch logs that case too.
			if( data[(byte)ParameterCode.ActorNr] != null )
			{
				int nActorNr = (int)data[(byte)ParameterCode.ActorNr];
				if( PhotonClient.ActorNrList.Contains(nActorNr) )
				{
					GameObject go = (GameObject)PhotonClient.ActorNrList[ nActorNr ];
					if( go ) 
						go.SendMessage("onUpdate", (Hashtable)data[(byte)ParameterCode.Data] );
				}
				else
					Debug.Log("Event Error : Wrong nActorNr ->" + nActorNr);
			}
		}

		else if( eventCode == (byte)GameEvent.PositionEvent) {
			if( data[(byte)ParameterCode.ActorNr] != null )
			{
				int nActorNr = (int)data[(byte)ParameterCode.ActorNr];
				if( PhotonClient.ActorNrList.Contains(nActorNr) )
				{
					GameObject go = (GameObject)PhotonClient.ActorNrList[ nActorNr ];
					if( go ) 
						go.SendMessage("onPositionEvent", (Hashtable)data[(byte)ParameterCode.Data] );
				}
				else
					Debug.Log("Event Error : Wrong nActorNr ->" + nActorNr);
			}
		}
		
		else if( eventCode == (byte)GameEvent.Standby) {
			if( data[(byte)ParameterCode.ActorNr] != null )
			{
				int nActorNr = (int)data[(byte)ParameterCode.ActorNr];
				if( PhotonClient.ActorNrList.Contains(nActorNr) )
				{
					GameObject go = (GameObject)PhotonClient.ActorNrList[ nActorNr ];
					if( go ) 
						go.SendMessage("onStandby", (Hashtable)data[(byte)ParameterCode.Data] );
				}
				else
					Debug.Log("Event Error : Wrong nActorNr ->" + nActorNr);
			}
		}

		else if( eventCode == (byte)GameEvent.KoEvent )
		{
			if( data[(byte)ParameterCode.ActorNr] != null )
			{
				int nActorNr = (int)data[(byte)ParameterCode.ActorNr];
				if( PhotonClient.ActorNrList.Contains(nActorNr) )
				{
					GameObject go = (GameObject)PhotonClient.ActorNrList[ nActorNr ];
					if( go )
					{
						go.SendMessage("onKoEvent", (Hashtable)data[(byte)ParameterCode.Data] );
					}
				}
				else
					Debug.Log("Event Error : Wrong nActorNr ->" + nActorNr);
			}
		}
        else if (eventCode == (byte)GameEvent.DeadEvent)
        {
			if( data[(byte)ParameterCode.ActorNr] != null )
			{
				int nActorNr = (int)data[(byte)ParameterCode.ActorNr];
				if( PhotonClient.ActorNrList.Contains(nActorNr) )
				{
					GameObject go = (GameObject)PhotonClient.ActorNrList[ nActorNr ];
					if( go )
					{
                        go.SendMessage("onDeadEvent", (Hashtable)data[(byte)ParameterCode.Data] );
					}
				}
				else
					Debug.Log("Event Error : Wrong nActorNr ->" + nActorNr);
			}
        }
        else if (eventCode == (byte)GameEvent.DamageEvent)
        {
			// The damage, heal, status and special-effect branches also log when the actor number
			// is missing.
			if( data[(byte)ParameterCode.ActorNr] != null )
			{
				int nActorNr = (int)data[(byte)ParameterCode.ActorNr];
				if( PhotonClient.ActorNrList.Contains(nActorNr) )
				{
					GameObject go = (GameObject)PhotonClient.ActorNrList[ nActorNr ];
					if( go )
					{
                        go.SendMessage("onDamageEvent", (Hashtable)data[(byte)ParameterCode.Data] );
					}
				}
				else
					Debug.Log("Damage Event Error : Wrong nActorNr ->" + nActorNr);
			}
			else
				Debug.Log("Damage Event Error : no nActorNr");
        }
        else if (eventCode == (byte)GameEvent.EffectDamageEvent)
        {
			if( data[(byte)ParameterCode.ActorNr] != null )
			{
				int nActorNr = (int)data[(byte)ParameterCode.ActorNr];
				if( PhotonClient.ActorNrList.Contains(nActorNr) )
				{
					GameObject go = (GameObject)PhotonClient.ActorNrList[ nActorNr ];
					if( go )
					{
                        go.SendMessage("onEffectDamageEvent", (Hashtable)data[(byte)ParameterCode.Data] );
					}
				}
				else
					Debug.Log("Effect Damage Event Error : Wrong nActorNr ->" + nActorNr);
			}
			else
				Debug.Log("Effect Damage Event Error : no nActorNr");
        }
        else if (eventCode == (byte)GameEvent.HealEvent)
        {
			if( data[(byte)ParameterCode.ActorNr] != null )
			{
				int nActorNr = (int)data[(byte)ParameterCode.ActorNr];
				if( PhotonClient.ActorNrList.Contains(nActorNr) )
				{
					GameObject go = (GameObject)PhotonClient.ActorNrList[ nActorNr ];
					if( go )
					{
                        go.SendMessage("onHealEvent", (Hashtable)data[(byte)ParameterCode.Data] );
					}
				}
				else
					Debug.Log("Heal Event Error : Wrong nActorNr ->" + nActorNr);
			}
			else
				Debug.Log("Heal Event Error : no nActorNr");
        }
        else if (eventCode == (byte)GameEvent.AddStatusEvent)
        {
			if( data[(byte)ParameterCode.ActorNr] != null )
			{
				int nActorNr = (int)data[(byte)ParameterCode.ActorNr];
				if( PhotonClient.ActorNrList.Contains(nActorNr) )
				{
					GameObject go = (GameObject)PhotonClient.ActorNrList[ nActorNr ];
					if( go )
					{
						go.SendMessage("onAddStatusEvent", (Hashtable)data[(byte)ParameterCode.Data] );
					}
				}
				else
					Debug.Log("Add Status Event Error : Wrong nActorNr ->" + nActorNr);
			}
			else
				Debug.Log("Add Status Event Error : no nActorNr");
            
        }
        else if (eventCode == (byte)GameEvent.RemoveStatusEvent)
        {
			if( data[(byte)ParameterCode.ActorNr] != null )
			{
				int nActorNr = (int)data[(byte)ParameterCode.ActorNr];
				if( PhotonClient.ActorNrList.Contains(nActorNr) )
				{
					GameObject go = (GameObject)PhotonClient.ActorNrList[ nActorNr ];
					if( go )
					{
						go.SendMessage("onRemoveStatusEvent", (Hashtable)data[(byte)ParameterCode.Data] );
					}
				}
				else
					Debug.Log("Remove Status Event Error : Wrong nActorNr ->" + nActorNr);
			}
			else
				Debug.Log("Remove Status Event Error : no nActorNr");
        }
		else if (eventCode == (byte)GameEvent.ReviveEvent)
        {
			if( data[(byte)ParameterCode.ActorNr] != null )
			{
				int nActorNr = (int)data[(byte)ParameterCode.ActorNr];
				if( PhotonClient.ActorNrList.Contains(nActorNr) )
				{
					GameObject go = (GameObject)PhotonClient.ActorNrList[ nActorNr ];
					if( go )
					{
						go.SendMessage("onReviveEvent", (Hashtable)data[(byte)ParameterCode.Data] );
					}
				}
				else
					Debug.Log("Event Error : Wrong nActorNr ->" + nActorNr);
			}
		}
        else if (eventCode == (byte)GameEvent.HPMPSPKOEvent)
        {
			if( data[(byte)ParameterCode.ActorNr] != null )
			{
				int nActorNr = (int)data[(byte)ParameterCode.ActorNr];
				if( PhotonClient.ActorNrList.Contains(nActorNr) )
				{
					GameObject go = (GameObject)PhotonClient.ActorNrList[ nActorNr ];
					if( go )
					{
						go.SendMessage("onHPMPSPKOEvent", (Hashtable)data[(byte)ParameterCode.Data] );
					}
				}
				else
					Debug.Log("Event Error : Wrong nActorNr ->" + nActorNr);
			}
        }
        else if( eventCode == (byte)GameEvent.GainEXP )
        {
        	// GainEXP reaches the same onAddEXP handler as the earlier AddEXP branch, but inside
        	// the try block.
        	SendMessage("onAddEXP", data[(byte)ParameterCode.Data] );
        }
        else if( eventCode == (byte)GameEvent.AddMana )
        {
        	SendMessage("onAddMana", data[(byte)ParameterCode.Data] );
        }
        else if( eventCode == (byte)GameEvent.AddLoot )
        {
        	SendMessage("onAddLoot", data[(byte)ParameterCode.Data] );
        }
		
        else if (eventCode == (byte)GameEvent.LevelUp)
        {
            // LevelUp passes the whole event table, not its Data entry.
            SendMessage("onLevelUp", data);
        }
		
        else if (eventCode == (byte)GameEvent.ChangeOwner)
        {
			if( data[(byte)ParameterCode.ActorNr] != null )
			{
				int nActorNr = (int)data[(byte)ParameterCode.ActorNr];
				if (PhotonClient.ActorNrList.Contains(nActorNr))
				{
					GameObject go = (GameObject)PhotonClient.ActorNrList[nActorNr];
                    if (go)
                    {
					    go.SendMessage("onChangeOwner", (Hashtable)data[(byte)ParameterCode.Data] );
    				}
				}
				else
					Debug.Log("Event Error : Wrong nActorNr ->" + nActorNr);
			}
        }
		
        else if (eventCode == (byte)GameEvent.EquipEvent)
        {
			if( data[(byte)ParameterCode.ActorNr] != null )
			{
				int nActorNr = (int)data[(byte)ParameterCode.ActorNr];
				if (PhotonClient.ActorNrList.Contains(nActorNr))
				{
					GameObject go = (GameObject)PhotonClient.ActorNrList[nActorNr];
                    if (go)
                    {
					    go.SendMessage("onNetworkEquip", (Hashtable)data[(byte)ParameterCode.Data]);
                    }
				}
				else
					Debug.Log("Event Error : Wrong nActorNr ->" + nActorNr);
			}
        }
		
		else if( eventCode == (byte)GameEvent.MountEvent ) 
		{
			if( data[(byte)ParameterCode.ActorNr] != null )
			{
				int nActorNr = (int)data[(byte)ParameterCode.ActorNr];
				if (PhotonClient.ActorNrList.Contains(nActorNr))
				{
					GameObject go = (GameObject)PhotonClient.ActorNrList[nActorNr];
                    if (go)
                    {
					    go.SendMessage("onMountEvent", (Hashtable)data[(byte)ParameterCode.Data]);
                    }
				}
				else
					Debug.Log("Event Error : Wrong nActorNr ->" + nActorNr);
			}
		}
		
		else if( eventCode == (byte)GameEvent.DismountEvent )
		{
			if( data[(byte)ParameterCode.ActorNr] != null )
			{
				int nActorNr = (int)data[(byte)ParameterCode.ActorNr];
				if (PhotonClient.ActorNrList.Contains(nActorNr))
				{
					GameObject go = (GameObject)PhotonClient.ActorNrList[nActorNr];
                    if (go)
                    {
					    go.SendMessage("onDismountEvent", (Hashtable)data[(byte)ParameterCode.Data]);
                    }
				}
				else
					Debug.Log("Event Error : Wrong nActorNr ->" + nActorNr);
			}
		}

		else if( eventCode == (byte)GameEvent.TransformEvent )
		{
			if( data[(byte)ParameterCode.ActorNr] != null )
			{
				int nActorNr = (int)data[(byte)ParameterCode.ActorNr];
				if (PhotonClient.ActorNrList.Contains(nActorNr))
				{
					GameObject go = (GameObject)PhotonClient.ActorNrList[nActorNr];
                    if (go)
                    {
					    go.SendMessage("onTransformEvent", (Hashtable)data[(byte)ParameterCode.Data]);
                    }
				}
				else
					Debug.Log("Event Error : Wrong nActorNr ->" + nActorNr);
			}
		}

		else if( eventCode == (byte)GameEvent.SummonEvent )
		{
			if( data[(byte)ParameterCode.ActorNr] != null )
			{
				int nActorNr = (int)data[(byte)ParameterCode.ActorNr];
				if (PhotonClient.ActorNrList.Contains(nActorNr))
				{
					GameObject go = (GameObject)PhotonClient.ActorNrList[nActorNr];
                    if (go)
                    {
					    go.SendMessage("onSummonEvent", (Hashtable)data[(byte)ParameterCode.Data]);
                    }
				}
				else
					Debug.Log("Event Error : Wrong nActorNr ->" + nActorNr);
			}
		}

		else if( eventCode == (byte)GameEvent.UnsummonEvent )
		{
			if( data[(byte)ParameterCode.ActorNr] != null )
			{
				int nActorNr = (int)data[(byte)ParameterCode.ActorNr];
				if (PhotonClient.ActorNrList.Contains(nActorNr))
				{
					GameObject go = (GameObject)PhotonClient.ActorNrList[nActorNr];
                    if (go)
                    {
					    go.SendMessage("onUnsummonEvent", (Hashtable)data[(byte)ParameterCode.Data]);
                    }
				}
				else
					Debug.Log("Event Error : Wrong nActorNr ->" + nActorNr);
			}
		}

		else if( eventCode == (byte)GameEvent.SpecialEffectEvent )
		{
			if( data[(byte)ParameterCode.ActorNr] != null )
			{
				int nActorNr = (int)data[(byte)ParameterCode.ActorNr];
				if (PhotonClient.ActorNrList.Contains(nActorNr))
				{
					GameObject go = (GameObject)PhotonClient.ActorNrList[nActorNr];
					
					Hashtable tmpData = (Hashtable)data[(byte)ParameterCode.Data];
					// Only the ActionID of the Data table is forwarded; unlike ActionEvent, no
					// emoticon range is split off here.
					short nActionID = (short)tmpData[(byte)ParameterCode.ActionID];
					
					if( go )
						go.SendMessage("onCreateSpecialEffect", nActionID);
				}
				else
					Debug.Log("Action Event Error : Wrong nActorNr ->" + nActorNr);
			}
			else
				Debug.Log("Action Event Error : no nActorNr");
		}
		
		
		
		
		
        else if( eventCode == (byte)GameEvent.SystemChat )
        {
        	// Chat events are forwarded only when a Data entry exists; apart from onAnnounceChat,
        	// their handlers are the receive methods near the top of this class.
        	if( data[(byte)ParameterCode.Data] != null )
				gameObject.SendMessage("onSystemChat", data[(byte)ParameterCode.Data] );
        }
        else if( eventCode == (byte)GameEvent.AreaChat )
        {
        	if( data[(byte)ParameterCode.Data] != null )
				gameObject.SendMessage("onAreaChat", data[(byte)ParameterCode.Data] );
        }
        else if( eventCode == (byte)GameEvent.GuildChat )
        {
        	if( data[(byte)ParameterCode.Data] != null )
				gameObject.SendMessage("onGuildChat", data[(byte)ParameterCode.Data] );
        }
        else if( eventCode == (byte)GameEvent.PartyChat )
        {
        	if( data[(byte)ParameterCode.Data] != null )
				gameObject.SendMessage("onPartyChat", data[(byte)ParameterCode.Data] );
        }
        else if( eventCode == (byte)GameEvent.WhisperChat )
        {
        	if( data[(byte)ParameterCode.Data] != null )
				gameObject.SendMessage("onWhisperChat", data[(byte)ParameterCode.Data] );
        }
        else if( eventCode == (byte)GameEvent.MissionChat )
        {
        	if( data[(byte)ParameterCode.Data] != null )
				gameObject.SendMessage("onMissionChat", data[(byte)ParameterCode.Data] );
        }
        else if( eventCode == (byte)GameEvent.WorldChat )
        {
			if( data[(byte)ParameterCode.Data] != null )
	        	gameObject.SendMessage("onWorldChat", data[(byte)ParameterCode.Data] );
        }
        else if( eventCode == (byte)GameEvent.AnnounceChat )
        {
        	if( data[(byte)ParameterCode.Data] != null )
				gameObject.SendMessage("onAnnounceChat", data[(byte)ParameterCode.Data] );
        }
		else if( eventCode == (byte)GameEvent.BuddyUpdate ) 
			SendMessage("onBuddyUpdate", data[(byte)ParameterCode.Data] );
        else if( eventCode == (byte)GameEvent.GuildUpdate ) 
            SendMessage("onGuildUpdateEvent", data[(byte)ParameterCode.Data] );
		
		
		
        else if (eventCode == (byte)GameEvent.RequestTrade)
        {
        	Camera.main.SendMessage("onRequestTrade", data[(byte)ParameterCode.Data]);
        }
        else if (eventCode == (byte)GameEvent.OpenTrade)
        {
        	Camera.main.SendMessage("onOpenTrade", data[(byte)ParameterCode.Data]);
        }
        else if (eventCode == (byte)GameEvent.UpdateTrade)
        {
        	Camera.main.SendMessage("onUpdateTrade", data[(byte)ParameterCode.Data]);
        }
        else if (eventCode == (byte)GameEvent.CloseTrade)
        {
        	// CloseTrade and CompleteTrade handlers are called with no argument.
        	Camera.main.SendMessage("onCloseTrade");
        }
        else if (eventCode == (byte)GameEvent.CompleteTrade)
        {
        	Camera.main.SendMessage("onCompleteTrade");
        }
        else if (eventCode == (byte)GameEvent.AddFriendEvent)
        {
        	Camera.main.SendMessage("onAddFriendEvent", data[(byte)ParameterCode.Data]);
        }

		else if( eventCode == (byte)GameEvent.UpdateInventory ) {
			SendMessage("onUpdateInventory", data[(byte)ParameterCode.Data] );
		}
		else if( eventCode == (byte)GameEvent.ValueEvent ) {
			// The event's data is not read; only a fixed message is sent.
			Camera.main.SendMessage("newMessage", "Recipe Remove!");
		}
		else if( eventCode == (byte)GameEvent.OutBidEvent ) {
			SendMessage("onOutBidEvent", data[(byte)ParameterCode.Data] );
		}
		else if( eventCode == (byte)GameEvent.UpgradeStat ) {
			if( data[(byte)ParameterCode.ActorNr] != null )
			{
				int nActorNr = (int)data[(byte)ParameterCode.ActorNr];
				if (PhotonClient.ActorNrList.Contains(nActorNr))
				{
					GameObject go = (GameObject)PhotonClient.ActorNrList[nActorNr];
                    if (go)
                    {
					    // UpgradeStat and UpgradeSkill skip unknown or missing actor numbers
					    // without logging.
					    go.SendMessage("onUpgradeStat", data[(byte)ParameterCode.Data]);
                    }
				}
			}
		}
		else if( eventCode == (byte)GameEvent.UpgradeSkill ) {
			if( data[(byte)ParameterCode.ActorNr] != null )
			{
				int nActorNr = (int)data[(byte)ParameterCode.ActorNr];
				if (PhotonClient.ActorNrList.Contains(nActorNr))
				{
					GameObject go = (GameObject)PhotonClient.ActorNrList[nActorNr];
                    if (go)
                    {
					    go.SendMessage("onUpgradeSkill", data[(byte)ParameterCode.Data]);
                    }
				}
			}
		}

        else if (eventCode == (byte)GameEvent.NProtectQuery)
            gameObject.SendMessage("onNProtectQueryEvent", data[(byte)ParameterCode.Data]);
        else if (eventCode == (byte)GameEvent.NProtectAnswer)
            gameObject.SendMessage("onNProtectAnswerEvent", data[(byte)ParameterCode.Data]);
        

		else if( eventCode == (byte)GameEvent.PlayerData ) {
            SendMessage("onPlayerDataUpdate", data[(byte)ParameterCode.Data]);
        }
		else if( eventCode == (byte)GameEvent.CharacterData ) {
            SendMessage("onCDataUpdate", data[(byte)ParameterCode.Data]);
        }
        else if (eventCode == (byte)GameEvent.SpecialData)
        {
            SendMessage("onSpecialUpdate", data[(byte)ParameterCode.Data]);
        }
		else if( eventCode == (byte)GameEvent.MissionUpdate ) {
			Camera.main.SendMessage("onMissionUpdateEvent", data[(byte)ParameterCode.Data] );
		}
        else if (eventCode == (byte)GameEvent.MissionComplete)
        {
            // A MissionComplete event goes to the same onStartMission handler as the StartMission
            // reply.
            Camera.main.SendMessage("onStartMission", data[(byte)ParameterCode.Data]);
        }
		else if( eventCode == (byte)GameEvent.MissionCancel ) {
			Camera.main.SendMessage("onMissionCancelEvent", data[(byte)ParameterCode.Data] );
		}
		
		else if( eventCode == (byte)GameEvent.GameEvent ) {
			Camera.main.SendMessage("onGameEvent", data[(byte)ParameterCode.Data] );
		}
        else if (eventCode == (byte)GameEvent.GameComplete)
        {
            Camera.main.SendMessage("onGameComplete", data[(byte)ParameterCode.Data]);
        }
        else if (eventCode == (byte)GameEvent.GameReward)
        {
            Camera.main.SendMessage("onGameRewardEvent", data[(byte)ParameterCode.Data]);
        }

        else if( eventCode == (byte)GameEvent.MallSellEvent ) {
        	// The two mall events are the only ones in this method sent with DontRequireReceiver,
        	// so they are dropped quietly when no handler is present.
        	Camera.main.SendMessage("onMallSellEvent", data[(byte)ParameterCode.Data], SendMessageOptions.DontRequireReceiver );
        }
        else if( eventCode == (byte)GameEvent.MallBuyEvent ) {
        	Camera.main.SendMessage("onMallBuyEvent", data[(byte)ParameterCode.Data], SendMessageOptions.DontRequireReceiver );
        }

		else if( eventCode == (byte)GameEvent.DestroyObjectList ) {
			if( data[(byte)ParameterCode.Data] != null )
			{
				Hashtable tmpData = (Hashtable)data[(byte)ParameterCode.Data];
				int[] nActorList = (int[])tmpData[(byte)ParameterCode.ActorList];
				// A null ActorList makes the foreach throw, which ends the branch; the catch then
				// logs it.
				foreach( int nActorNr in nActorList )
				{
					if( PhotonClient.ActorNrList.Contains(nActorNr) )
					{
						GameObject go = (GameObject)PhotonClient.ActorNrList[ nActorNr ];
						// Unlike the single DestroyObject branch, an entry whose object is already
						// destroyed stays in the map, because the removal happens only inside this
						// check.
						if( go )
						{
							PhotonClient.ActorNrList.Remove(nActorNr);
							Destroy(go);
						}
					}
				}
			}
		}
		else
			Debug.Log("Error: Unknown Event : " + eventCode.ToString());
        }
        catch (Exception ex)
        {
            // Exceptions from any branch inside the try end up here and are only logged.
            Debug.Log(ex);
        }
        }
	}
	
	/// <summary>
	/// The network cleanup runs only while a peer exists, so NProtect.CloseGameMon is skipped once
	/// a disconnect has cleared nPeer; Game.SaveData runs in both cases.
	/// </summary>
	void OnApplicationQuit() 
	{
        if (nPeer != null)
        {
            nPeer.Disconnect();
            nPeer.StopThread();
			// Destroy only marks this object for removal at the end of the frame, so the remaining
			// lines still run.
			Destroy(gameObject);
            Debug.Log("destroy nPeer");

            NProtect.CloseGameMon();
        }
        Debug.Log("OnApplicationQuit");
        Game.SaveData();
    }
	

    /// <summary>
    /// Needs a live peer: with nPeer null this throws a NullReferenceException. Update already
    /// services the peer each frame.
    /// </summary>
    public void Service()
    {
        nPeer.Service();
    }

    /// <summary>
    /// The library's log callback drops the level, and every message goes to the Unity log at
    /// normal level.
    /// </summary>
    public void DebugReturn(DebugLevel level, string message)
    {
        DebugReturn(message);
    }

    public void DebugReturn(string message)
    {
		Debug.Log (message);
    } 	
}
