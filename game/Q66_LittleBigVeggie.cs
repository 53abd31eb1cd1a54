/*
 * Runs a two-stage item-collection conversation with the character Reggu (the "Walrus" object) as
 * Unity coroutines. Each static entry point finds or adds this component on the given object and
 * starts the matching coroutine there. A coroutine starts only when Game.mGameState is Normal and
 * holds it at Hold for the whole talk, checking after waits that Hold still stands and quitting if
 * not. PlayerData.QuestState picks the branch: 0 plays the intro and advances to 1; 1 checks the
 * inventory and, if the items are there, advances to 2 and removes them; 2 plays one closing line.
 * The repeat variant asks for two of each item instead of one.
 */
using System;
using UnityEngine;
using System.Collections;

[Serializable]
public class Q66_LittleBigVeggie : MonoBehaviour
{
	public Q66_LittleBigVeggie()
	{
	}

	/// <summary>
	/// The coroutine reads GameGui and StoryGui from this same object, so nObject needs a StoryGui;
	/// storyGui is used without a null check.
	/// </summary>
	public static void TalkToReggu(GameObject nObject)
	{
		Debug.Log("Q66_LittleBigVeggie - TalkToReggu");
		// If the component is missing, it is added so the coroutine has a MonoBehaviour to run on,
		// and later calls on the same object reuse it.
		var lil_bigScript = ((Q66_LittleBigVeggie)(nObject.GetComponent(typeof(Q66_LittleBigVeggie)))); if( !lil_bigScript ) lil_bigScript = (Q66_LittleBigVeggie)nObject.AddComponent(typeof(Q66_LittleBigVeggie));
		if( lil_bigScript )
			lil_bigScript.StartCoroutine_Auto(lil_bigScript.TalkToRegguEvent());
		else
			Debug.LogError("Cannot find Q66_LittleBigVeggie");
	}

	/// <summary>
	/// Each line stays up for up to 5 seconds or until a left click. The 0.5 s wait after a line is
	/// shown means a click during that time is ignored. Example: a line shown at t=10 sets
	/// messageEnd to 15; a click between 10.5 and 15 moves on at once, otherwise it moves on at 15.
	/// </summary>
	public virtual IEnumerator TalkToRegguEvent()
	{
		// Only a Normal state lets the talk begin, so a second call while a conversation holds the
		// state returns at once.
		if( Game.mGameState != eGameState.Normal )
			yield break;
		Game.mGameState = eGameState.Hold;
		GameGui gameGui = ((GameGui)(GetComponent(typeof(GameGui))));
		if( gameGui )
			gameGui.close();
		StoryGui storyGui = ((StoryGui)(GetComponent(typeof(StoryGui))));
		storyGui.startStoryMessage("Walrus", "Reggu", eTalkType.friend);
		yield return new WaitForSeconds(0.5F);

		GameObject player = Game.mPlayer;
		// The NPC is found by the object name "Walrus"; if it or the player is missing, the
		// turning and the talk animation are skipped but the dialogue still runs.
		GameObject walrus = GameObject.Find("Walrus");
		if( walrus && player )
		{
			// The NPC turns along the NPC-to-player vector after it passes through Math.vFlat, and
			// the player is told by message to turn toward the NPC.
			walrus.transform.rotation = Quaternion.LookRotation(Math.vFlat(Game.mPlayer.transform.position - walrus.transform.position));
			walrus.animation.CrossFade("talk", 0.2F);
			Game.mPlayer.SendMessage("turnToPos", walrus.transform.position);
		}
		float messageEnd = default(float);
		// Other code may change the state during the waits; anything but Hold ends the coroutine
		// here without restoring Normal or the NPC animation.
		if( Game.mGameState != eGameState.Hold )
			yield break;
		// A QuestState other than 0, 1 or 2 matches no branch and goes straight to the animation
		// reset at the end.
		int questState = PlayerData.QuestState;
		if( questState == 0 )
		{
			storyGui.newStoryMessage("Walrus", "Reggu", Language.getMessage("Q66_LittleBigVeggie", 6601), eTalkType.friend);
			messageEnd = Time.time + 5F;
			yield return new WaitForSeconds(0.5F);
			// Ids 6602 through 6607 add six lines after 6601, so the intro has seven lines in all.
			for( int messageId = 6602; messageId <= 6607; messageId++ )
			{
				while( messageEnd > Time.time && !Input.GetKeyDown(KeyCode.Mouse0) )
					yield return null;
				if( Game.mGameState != eGameState.Hold )
					yield break;
				storyGui.newStoryMessage("Walrus", "Reggu", Language.getMessage("Q66_LittleBigVeggie", messageId), eTalkType.friend);
				messageEnd = Time.time + 5F;
				yield return new WaitForSeconds(0.5F);
			}
			while( messageEnd > Time.time && !Input.GetKeyDown(KeyCode.Mouse0) )
				yield return null;
			if( Game.mGameState != eGameState.Hold )
				yield break;
			// The story panel closes and the game GUI comes back first; Normal is restored only
			// after the extra 1 s wait, and the quest update and objective text follow.
			storyGui.close();
			gameGui.enabled = true;
			yield return new WaitForSeconds(1F);
			if( Game.mGameState != eGameState.Hold )
				yield break;
			Game.mGameState = eGameState.Normal;
			Game.sendQuestUpdate(1);
			Camera.main.SendMessage("newGameMessage", "Quest Objective 1/2: Talk to Reggu");
		}
		else if( questState == 1 )
		{
			if( CharacterData.current.getItemTotalNum("d_veg13") >= 1 && CharacterData.current.getItemTotalNum("d_veg14") >= 1 && CharacterData.current.getItemTotalNum("d_veg15") >= 1 )
			{
				storyGui.newStoryMessage("Walrus", "Reggu", Language.getMessage("Q66_LittleBigVeggie", 6621), eTalkType.friend);
				messageEnd = Time.time + 5F;
				yield return new WaitForSeconds(0.5F);
				for( int messageId = 6622; messageId <= 6623; messageId++ )
				{
					while( messageEnd > Time.time && !Input.GetKeyDown(KeyCode.Mouse0) )
						yield return null;
					if( Game.mGameState != eGameState.Hold )
						yield break;
					storyGui.newStoryMessage("Walrus", "Reggu", Language.getMessage("Q66_LittleBigVeggie", messageId), eTalkType.friend);
					messageEnd = Time.time + 5F;
					yield return new WaitForSeconds(0.5F);
				}
				while( messageEnd > Time.time && !Input.GetKeyDown(KeyCode.Mouse0) )
					yield return null;
				if( Game.mGameState != eGameState.Hold )
					yield break;
				storyGui.close();
				gameGui.enabled = true;
				yield return new WaitForSeconds(1F);
				if( Game.mGameState != eGameState.Hold )
					yield break;
				Game.mGameState = eGameState.Normal;
				// The quest moves to stage 2 before the three items are removed, one of each,
				// matching the check above.
				Game.sendQuestUpdate(2);
				CharacterData.current.removeInventory("d_veg13", 1);
				CharacterData.current.removeInventory("d_veg14", 1);
				CharacterData.current.removeInventory("d_veg15", 1);
				Camera.main.SendMessage("newGameMessage", "Quest Objective 2/2: Talk to Reggu");
			}
			else
			{
				storyGui.newStoryMessage("Walrus", "Reggu", Language.getMessage("Q66_LittleBigVeggie", 6611), eTalkType.friend);
				messageEnd = Time.time + 5F;
				yield return new WaitForSeconds(0.5F);
				while( messageEnd > Time.time && !Input.GetKeyDown(KeyCode.Mouse0) )
					yield return null;
				if( Game.mGameState != eGameState.Hold )
					yield break;
				storyGui.close();
				gameGui.enabled = true;
				yield return new WaitForSeconds(1F);
				if( Game.mGameState != eGameState.Hold )
					yield break;
				Game.mGameState = eGameState.Normal;
			}
		}
		else if( questState == 2 )
		{
			// Stage 2 gives a 1 s wait before the click check, not 0.5 s, so the first second
			// ignores clicks.
			storyGui.newStoryMessage("Walrus", "Reggu", Language.getMessage("Q66_LittleBigVeggie", 6653), eTalkType.friend);
			messageEnd = Time.time + 5F;
			yield return new WaitForSeconds(1F);
			while( messageEnd > Time.time && !Input.GetKeyDown(KeyCode.Mouse0) )
				yield return null;
			if( Game.mGameState != eGameState.Hold )
				yield break;
			storyGui.close();
			gameGui.enabled = true;
			yield return new WaitForSeconds(1F);
			if( Game.mGameState != eGameState.Hold )
				yield break;
			Game.mGameState = eGameState.Normal;
		}
		// Reached only when no early exit happened; the NPC blends back to its "root" animation.
		if( walrus )
			walrus.animation.CrossFade("root", 0.2F);
	}

	/// <summary>
	/// Same component lookup as TalkToReggu, but it starts the repeat conversation; its log text is
	/// the same as TalkToReggu's.
	/// </summary>
	public static void TalkToRegguRepeat(GameObject nObject)
	{
		Debug.Log("Q66_LittleBigVeggie - TalkToReggu");
		var lil_bigScript = ((Q66_LittleBigVeggie)(nObject.GetComponent(typeof(Q66_LittleBigVeggie)))); if( !lil_bigScript ) lil_bigScript = (Q66_LittleBigVeggie)nObject.AddComponent(typeof(Q66_LittleBigVeggie));
		if( lil_bigScript )
			lil_bigScript.StartCoroutine_Auto(lil_bigScript.TalkToRegguRepeatEvent());
		else
			Debug.LogError("Cannot find Q66_LittleBigVeggie");
	}

	/// <summary>
	/// Same flow and state guards as TalkToRegguEvent, but with its own message ids, and stage 1
	/// needs and removes two of each vegetable.
	/// </summary>
	public virtual IEnumerator TalkToRegguRepeatEvent()
	{
		if( Game.mGameState != eGameState.Normal )
			yield break;
		Game.mGameState = eGameState.Hold;
		GameGui gameGui = ((GameGui)(GetComponent(typeof(GameGui))));
		if( gameGui )
			gameGui.close();
		StoryGui storyGui = ((StoryGui)(GetComponent(typeof(StoryGui))));
		storyGui.startStoryMessage("Walrus", "Reggu", eTalkType.friend);
		yield return new WaitForSeconds(0.5F);

		GameObject player = Game.mPlayer;
		GameObject walrus = GameObject.Find("Walrus");
		if( walrus && player )
		{
			walrus.transform.rotation = Quaternion.LookRotation(Math.vFlat(Game.mPlayer.transform.position - walrus.transform.position));
			walrus.animation.CrossFade("talk", 0.2F);
			Game.mPlayer.SendMessage("turnToPos", walrus.transform.position);
		}
		float messageEnd = default(float);
		if( Game.mGameState != eGameState.Hold )
			yield break;
		int questState = PlayerData.QuestState;
		if( questState == 0 )
		{
			storyGui.newStoryMessage("Walrus", "Reggu", Language.getMessage("Q66_LittleBigVeggie", 6631), eTalkType.friend);
			messageEnd = Time.time + 5F;
			yield return new WaitForSeconds(0.5F);
			// Ids 6632 through 6638 add seven lines after 6631, eight lines in all.
			for( int messageId = 6632; messageId <= 6638; messageId++ )
			{
				while( messageEnd > Time.time && !Input.GetKeyDown(KeyCode.Mouse0) )
					yield return null;
				if( Game.mGameState != eGameState.Hold )
					yield break;
				storyGui.newStoryMessage("Walrus", "Reggu", Language.getMessage("Q66_LittleBigVeggie", messageId), eTalkType.friend);
				messageEnd = Time.time + 5F;
				yield return new WaitForSeconds(0.5F);
			}
			while( messageEnd > Time.time && !Input.GetKeyDown(KeyCode.Mouse0) )
				yield return null;
			if( Game.mGameState != eGameState.Hold )
				yield break;
			storyGui.close();
			gameGui.enabled = true;
			yield return new WaitForSeconds(1F);
			if( Game.mGameState != eGameState.Hold )
				yield break;
			Game.mGameState = eGameState.Normal;
			Game.sendQuestUpdate(1);
			Camera.main.SendMessage("newGameMessage", "Quest Objective 1/2: Talk to Reggu");
		}
		else if( questState == 1 )
		{
			// Each count must be at least 2; for example, holding 2, 2 and 1 fails and plays
			// reminder 6641 instead.
			if( CharacterData.current.getItemTotalNum("d_veg13") >= 2 && CharacterData.current.getItemTotalNum("d_veg14") >= 2 && CharacterData.current.getItemTotalNum("d_veg15") >= 2 )
			{
				storyGui.newStoryMessage("Walrus", "Reggu", Language.getMessage("Q66_LittleBigVeggie", 6651), eTalkType.friend);
				messageEnd = Time.time + 5F;
				yield return new WaitForSeconds(0.5F);
				for( int messageId = 6652; messageId <= 6653; messageId++ )
				{
					while( messageEnd > Time.time && !Input.GetKeyDown(KeyCode.Mouse0) )
						yield return null;
					if( Game.mGameState != eGameState.Hold )
						yield break;
					storyGui.newStoryMessage("Walrus", "Reggu", Language.getMessage("Q66_LittleBigVeggie", messageId), eTalkType.friend);
					messageEnd = Time.time + 5F;
					yield return new WaitForSeconds(0.5F);
				}
				while( messageEnd > Time.time && !Input.GetKeyDown(KeyCode.Mouse0) )
					yield return null;
				if( Game.mGameState != eGameState.Hold )
					yield break;
				storyGui.close();
				gameGui.enabled = true;
				yield return new WaitForSeconds(1F);
				if( Game.mGameState != eGameState.Hold )
					yield break;
				Game.mGameState = eGameState.Normal;
				Game.sendQuestUpdate(2);
				// Two of each item are removed after the quest moves to stage 2.
				CharacterData.current.removeInventory("d_veg13", 2);
				CharacterData.current.removeInventory("d_veg14", 2);
				CharacterData.current.removeInventory("d_veg15", 2);
				Camera.main.SendMessage("newGameMessage", "Quest Objective 2/2: Talk to Reggu");
			}
			else
			{
				storyGui.newStoryMessage("Walrus", "Reggu", Language.getMessage("Q66_LittleBigVeggie", 6641), eTalkType.friend);
				messageEnd = Time.time + 5F;
				yield return new WaitForSeconds(0.5F);
				while( messageEnd > Time.time && !Input.GetKeyDown(KeyCode.Mouse0) )
					yield return null;
				if( Game.mGameState != eGameState.Hold )
					yield break;
				storyGui.close();
				gameGui.enabled = true;
				yield return new WaitForSeconds(1F);
				if( Game.mGameState != eGameState.Hold )
					yield break;
				Game.mGameState = eGameState.Normal;
			}
		}
		else if( questState == 2 )
		{
			storyGui.newStoryMessage("Walrus", "Reggu", Language.getMessage("Q66_LittleBigVeggie", 6653), eTalkType.friend);
			messageEnd = Time.time + 5F;
			yield return new WaitForSeconds(1F);
			while( messageEnd > Time.time && !Input.GetKeyDown(KeyCode.Mouse0) )
				yield return null;
			if( Game.mGameState != eGameState.Hold )
				yield break;
			storyGui.close();
			gameGui.enabled = true;
			yield return new WaitForSeconds(1F);
			if( Game.mGameState != eGameState.Hold )
				yield break;
			Game.mGameState = eGameState.Normal;
		}
		if( walrus )
			walrus.animation.CrossFade("root", 0.2F);
	}

	/// <summary>
	/// Empty; the coroutines are started only through the static entry points.
	/// </summary>
	public virtual void Main()
	{
	}
}
