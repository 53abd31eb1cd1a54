// Test helper shared by the game's test projects: a fresh engine stand-in and server stand-in,
// and the scene pieces the game's own code expects (the main camera, the network object, a
// character built as the game builds one: CharacterController, CharacterControl and its race
// script, registered under its actor number).
using System;
using System.Collections;
using UnityEngine;

public static class Scene
{
	public static void Reset()
	{
		Engine.Reset();
		UnityEngine.Random.seed = 1; // the same rolls (misses, critical hits) on every run
		ExitGames.Client.Photon.GameServer.Instance = new ExitGames.Client.Photon.GameServer();
		PhotonClient.Connection = null;
		PhotonClient.ActorNrList = new Hashtable();
		Game.Init(Game.version);
		Game.mGameType = 0; // the match a test set up ends with it
		Game.mGameState = default(eGameState);
	}

	/// <summary>The camera tagged MainCamera with the given components (e.g. GameGui).</summary>
	public static GameObject MainCamera(params Type[] components)
	{
		GameObject camera = new GameObject("Main Camera");
		camera.tag = "MainCamera";
		camera.AddComponent<Camera>();
		camera.AddComponent<AudioSource>();
		foreach (Type t in components) camera.AddComponent(t);
		return camera;
	}

	/// <summary>The network object (NetworkListener, as the game finds it) with PhotonListener; its Awake connects, and two frames deliver the connect.</summary>
	public static PhotonListener Connect()
	{
		PhotonListener listener = new GameObject("NetworkListener").AddComponent<PhotonListener>();
		Engine.Run(2);
		return listener;
	}

	/// <summary>A character of a race: the race script's RequireComponent adds CharacterController and CharacterControl.</summary>
	public static T Character<T>(int actorNr, bool isMine, Vector3 position, int layer) where T : Component
	{
		GameObject go = new GameObject(typeof(T).Name);
		go.transform.position = position;
		go.layer = layer;
		go.tag = "Player";
		go.AddComponent<CharacterController>().center = Vector3.up; // the art's pivot: the feet
		CharacterControl cc = go.AddComponent<CharacterControl>();
		cc.ActorNr = actorNr;
		cc.isMine = isMine;
		cc.mOriginalLayer = layer;
		PhotonClient.ActorNrList[actorNr] = go;
		return go.AddComponent<T>();
	}
}
