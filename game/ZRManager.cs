/*
 * Debug hotkeys for a scene: left Alt with L loads the lobby scene, and left Alt with K reports a
 * full mission completion through Game.onGameComplete. Awake attaches to the parent process's
 * console and opens standard output, which WriteLine then uses.
 */
using UnityEngine;
using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Collections;


public class ZRManager : MonoBehaviour
{
	const int ATTACH_PARENT_PROCESS = - 1;
	StreamWriter _stdOutWriter;
	public virtual void Update()
	{
		
		// ホームに戻る
		if (UnityEngine.Input.GetKeyDown(KeyCode.L) && UnityEngine.Input.GetKey(KeyCode.LeftAlt) ) {
			Application.LoadLevel("L11_LobbyPlain");
			// Returning here keeps Alt+K from also firing in the frame the lobby load starts.
			return;
		}
		// ゲーム完全クリア
		if (UnityEngine.Input.GetKeyDown(KeyCode.K) && UnityEngine.Input.GetKey(KeyCode.LeftAlt) ) {
			this.sendGameComplete();
		}
		
	}
	
	public virtual void sendGameComplete()
	{
			int _missionComplete = 1;
			
			Hashtable args = new Hashtable();
			
            // ミッション結果
			args.Add(PacketParam.MISSION_COMPLETE, PhotonClient.cInt16(_missionComplete));
			// 達成度
			args.Add(PacketParam.ACHIEVEMENT, 1.0f);
			// UID
			args.Add(PacketParam.UID, PlayerData.UID);
			
			// イベントリクエスト
			StartCoroutine(Game.onGameComplete(args));
	}
	public ZRManager()
	{
	}
	public virtual void Awake()
	{
		AttachConsole(ATTACH_PARENT_PROCESS);
		// WriteLine uses this writer, so it must not be called before Awake has run.
		_stdOutWriter = new StreamWriter(Console.OpenStandardOutput());
		_stdOutWriter.AutoFlush = true;
	}
	
	public void WriteLine(string line){
		
          string output = "ZRManager : " + line;
          _stdOutWriter.WriteLine(output);
          Console.WriteLine(output);
    }
	
	[DllImport("kernel32.dll")]
	static extern bool AttachConsole(int dwProcessId); 
}
