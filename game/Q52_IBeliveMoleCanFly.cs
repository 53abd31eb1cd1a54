using UnityEngine;
using System.Collections;

[System.Serializable]
public class Q52_IBeliveMoleCanFly : MonoBehaviour
{
	/// <summary>
	/// Entry point for Gaza's dialogue. It finds the quest component on nObject, adding one if
	/// absent so that repeated calls reuse a single instance, then runs TalkToPilotMoleEvent as a
	/// coroutine on it. The coroutine looks up GameGui and StoryGui on this same object, so nObject
	/// is expected to carry both.
	/// </summary>
	public static void TalkToPilotMole( GameObject  nObject  )
{
Debug.Log( "Q52_IBeliveMoleCanFly - TalkToPilotMole"  );
Q52_IBeliveMoleCanFly quest = (Q52_IBeliveMoleCanFly) nObject.GetComponent(typeof(Q52_IBeliveMoleCanFly));
if(!quest) {
		quest = (Q52_IBeliveMoleCanFly) nObject.AddComponent(typeof(Q52_IBeliveMoleCanFly));
		}
	// If neither the lookup nor AddComponent yields a component, an error is logged and no
	// dialogue starts.
	if (quest)
		{  quest.StartCoroutine_Auto( quest.TalkToPilotMoleEvent() ); }
	else
		{ Debug.LogError("Cannot find Q52_IBeliveMoleCanFly");}
	}
/// <summary>
/// Plays Gaza's dialogue for the current quest state. It claims the game by switching Normal to
/// Hold, shows one localized line at a time, and gives control back by restoring Normal. Only state
/// 0 and the item hand-in under state 2 advance the quest; states 1 and 3 replay reminder lines.
/// </summary>
public virtual IEnumerator TalkToPilotMoleEvent() 
{
// Any state other than Normal ends the coroutine at once with nothing shown, so a second talk
// request while a dialogue runs is ignored.
if (Game.mGameState == eGameState.Normal)
{
Game.mGameState = eGameState.Hold;
GameGui gameGui = (GameGui)GetComponent(typeof(GameGui));
if (gameGui)
{
gameGui.close();
}
StoryGui storyGui = (StoryGui)GetComponent(typeof(StoryGui));
// Opens the story panel for this speaker before any text; the first line appears only after the
// half-second pause and the player turn below.
storyGui.startStoryMessage("PilotMole","Gaza",eTalkType.friend);
yield return new WaitForSeconds(0.5f);
GameObject player = Game.mPlayer;
// The lookup is by scene object name; if either the NPC or Game.mPlayer is missing, the turn is
// skipped and the dialogue still runs.
GameObject other = GameObject.Find("PilotMole");
if(other && player)
{
// SendMessage with default options requires a receiver, so the player object is expected to handle
// turnToPos.
player.SendMessage("turnToPos", other.transform.position);
}
float timeOut = 0;
// Every yield gives other code a chance to change Game.mGameState. After each one the dialogue
// continues only while the state is still Hold; otherwise it stops at once, without closing the
// panel or setting Normal.
if (Game.mGameState != eGameState.Hold) yield break;
// QuestState is read once here, so a change made elsewhere during the dialogue does not switch
// branches.
int curQuestState = PlayerData.QuestState;
if (curQuestState == 0)
{
// Each line follows the same rhythm: show it, set a 5 second deadline, wait a fixed 0.5 seconds so
// the click that advanced the previous line cannot also skip this one, then wait for the deadline
// or a left click. Example: a line shown at t=10 gets timeOut 15; a click at t=11 advances it,
// otherwise it advances at t=15.
storyGui.newStoryMessage("PilotMole","Gaza",Language.getMessage("Q52_IBeliveMoleCanFly",5201),eTalkType.friend);
timeOut = Time.time + 5;
yield return new WaitForSeconds(0.5f);
// With 5201 already shown, this loop shows 5202 through 5211 inclusive, eleven lines in all; each
// pass first waits out the line before it.
for (int messageId = 5202; messageId <= 5211; messageId++)
{
while (timeOut > Time.time && !Input.GetKeyDown(KeyCode.Mouse0))
{
yield return null;
}
if (Game.mGameState != eGameState.Hold) yield break;
storyGui.newStoryMessage("PilotMole","Gaza",Language.getMessage("Q52_IBeliveMoleCanFly",messageId),eTalkType.friend);
timeOut = Time.time + 5;
yield return new WaitForSeconds(0.5f);
}
// The loop leaves its last line (5211) on screen, so that line needs its own wait before the panel
// closes.
while (timeOut > Time.time && !Input.GetKeyDown(KeyCode.Mouse0))
{
yield return null;
}
if (Game.mGameState != eGameState.Hold) yield break;
storyGui.close();
gameGui.enabled = true;
// This is a one second pause after closing. The state is checked once more so that a change made
// during the pause is not overwritten by Normal.
yield return new WaitForSeconds(1);
if (Game.mGameState != eGameState.Hold) yield break;
Game.mGameState = eGameState.Normal;
// This is reached only if the whole sequence played without interruption. Normal is restored
// before quest step 1 is reported and the objective text is sent to the main camera.
Game.sendQuestUpdate(1);
Camera.main.SendMessage("newGameMessage", "Quest Objective 1/3: Talk to Gaza");
}
else if (curQuestState == 1)
{
// The reminder for state 1 replays 5210 and 5211, the last two lines of the state-0 sequence, and
// reports no quest step.
storyGui.newStoryMessage("PilotMole","Gaza",Language.getMessage("Q52_IBeliveMoleCanFly",5210),eTalkType.friend);
timeOut = Time.time + 5;
yield return new WaitForSeconds(0.5f);
while (timeOut > Time.time && !Input.GetKeyDown(KeyCode.Mouse0))
{
yield return null;
}
if (Game.mGameState != eGameState.Hold) yield break;
storyGui.newStoryMessage("PilotMole","Gaza",Language.getMessage("Q52_IBeliveMoleCanFly",5211),eTalkType.friend);
timeOut = Time.time + 5;
yield return new WaitForSeconds(0.5f);
while (timeOut > Time.time && !Input.GetKeyDown(KeyCode.Mouse0))
{
yield return null;
}
if (Game.mGameState != eGameState.Hold) yield break;
storyGui.close();
gameGui.enabled = true;
yield return new WaitForSeconds(1);
if (Game.mGameState != eGameState.Hold) yield break;
Game.mGameState = eGameState.Normal;
}
else if (curQuestState == 2)
{
// This counts f_fwk2 in the current character's inventory; with none, the reminder lines are
// replayed and nothing changes.
int numWithPlayer = CharacterData.current.getItemTotalNum("f_fwk2");
if (numWithPlayer < 1)
{
storyGui.newStoryMessage("PilotMole","Gaza",Language.getMessage("Q52_IBeliveMoleCanFly",5210),eTalkType.friend);
timeOut = Time.time + 5;
yield return new WaitForSeconds(0.5f);
while (timeOut > Time.time && !Input.GetKeyDown(KeyCode.Mouse0))
{
yield return null;
}
if (Game.mGameState != eGameState.Hold) yield break;
storyGui.newStoryMessage("PilotMole","Gaza",Language.getMessage("Q52_IBeliveMoleCanFly",5211),eTalkType.friend);
timeOut = Time.time + 5;
yield return new WaitForSeconds(0.5f);
while (timeOut > Time.time && !Input.GetKeyDown(KeyCode.Mouse0))
{
yield return null;
}
if (Game.mGameState != eGameState.Hold) yield break;
storyGui.close();
gameGui.enabled = true;
yield return new WaitForSeconds(1);
if (Game.mGameState != eGameState.Hold) yield break;
Game.mGameState = eGameState.Normal;
}
else
{
// With at least one f_fwk2, this plays 5241 and then 5242 through 5244, four lines in all.
storyGui.newStoryMessage("PilotMole","Gaza",Language.getMessage("Q52_IBeliveMoleCanFly",5241),eTalkType.friend);
timeOut = Time.time + 5;
yield return new WaitForSeconds(0.5f);
for (int messageId = 5242; messageId <= 5244; messageId++)
{
while (timeOut > Time.time && !Input.GetKeyDown(KeyCode.Mouse0))
{
yield return null;
}
if (Game.mGameState != eGameState.Hold) yield break;
storyGui.newStoryMessage("PilotMole","Gaza",Language.getMessage("Q52_IBeliveMoleCanFly",messageId),eTalkType.friend);
timeOut = Time.time + 5;
yield return new WaitForSeconds(0.5f);
}
while (timeOut > Time.time && !Input.GetKeyDown(KeyCode.Mouse0))
{
yield return null;
}
if (Game.mGameState != eGameState.Hold) yield break;
storyGui.close();
gameGui.enabled = true;
yield return new WaitForSeconds(1);
if (Game.mGameState != eGameState.Hold) yield break;
Game.mGameState = eGameState.Normal;
// Step 3 is reported and one f_fwk2 removed only after the full sequence and the final state
// check. An interrupted dialogue leaves the inventory untouched, so the hand-in can be tried
// again.
Game.sendQuestUpdate(3);
CharacterData.current.removeInventory("f_fwk2",1);
Camera.main.SendMessage("newGameMessage", "Quest Objective 3/3: Talk to Gaza");
}
}
else if (curQuestState == 3)
{
// State 3 replays 5244, the last line of the hand-in sequence; here the fixed wait is one second
// instead of half a second.
storyGui.newStoryMessage("PilotMole","Gaza",Language.getMessage("Q52_IBeliveMoleCanFly",5244),eTalkType.friend);
timeOut = Time.time + 5;
yield return new WaitForSeconds(1);
while (timeOut > Time.time && !Input.GetKeyDown(KeyCode.Mouse0))
{
yield return null;
}
if (Game.mGameState != eGameState.Hold) yield break;
storyGui.close();
gameGui.enabled = true;
yield return new WaitForSeconds(1);
if (Game.mGameState != eGameState.Hold) yield break;
Game.mGameState = eGameState.Normal;
}
}
}
/// <summary>
/// This uses the same lookup-or-add pattern as TalkToPilotMole and starts Stein's dialogue instead.
/// </summary>
public static void TalkToWarthog( GameObject  nObject  )
{
Debug.Log( "Q52_IBeliveMoleCanFly - TalkToWarthog"  );
Q52_IBeliveMoleCanFly quest = (Q52_IBeliveMoleCanFly) nObject.GetComponent(typeof(Q52_IBeliveMoleCanFly));
if(!quest) {
		quest = (Q52_IBeliveMoleCanFly) nObject.AddComponent(typeof(Q52_IBeliveMoleCanFly));
		}
	if (quest)
		{  quest.StartCoroutine_Auto( quest.TalkToWarthogEvent() ); }
	else
		{ Debug.LogError("Cannot find Q52_IBeliveMoleCanFly");}
	}
/// <summary>
/// Plays Stein's dialogue with the same Hold/Normal protocol and line rhythm as Gaza's dialogue.
/// State 1 is the only branch that reports a quest step (step 2); states 0, 2 and 3 show text only.
/// </summary>
public virtual IEnumerator TalkToWarthogEvent() 
{
if (Game.mGameState == eGameState.Normal)
{
Game.mGameState = eGameState.Hold;
GameGui gameGui = (GameGui)GetComponent(typeof(GameGui));
if (gameGui)
{
gameGui.close();
}
StoryGui storyGui = (StoryGui)GetComponent(typeof(StoryGui));
storyGui.startStoryMessage("Warthog","Stein",eTalkType.friend);
yield return new WaitForSeconds(0.5f);
GameObject player = Game.mPlayer;
GameObject other = GameObject.Find("Warthog");
if(other && player)
{
player.SendMessage("turnToPos", other.transform.position);
}
float timeOut = 0;
if (Game.mGameState != eGameState.Hold) yield break;
int curQuestState = PlayerData.QuestState;
if (curQuestState == 0)
{
storyGui.newStoryMessage("Warthog","Stein",Language.getMessage("Q52_IBeliveMoleCanFly",5200),eTalkType.friend);
timeOut = Time.time + 5;
yield return new WaitForSeconds(1);
while (timeOut > Time.time && !Input.GetKeyDown(KeyCode.Mouse0))
{
yield return null;
}
if (Game.mGameState != eGameState.Hold) yield break;
storyGui.close();
gameGui.enabled = true;
yield return new WaitForSeconds(1);
if (Game.mGameState != eGameState.Hold) yield break;
Game.mGameState = eGameState.Normal;
}
else if (curQuestState == 1)
{
// Shows 5221, then 5222 and 5223 from the loop, three lines before step 2 is reported.
storyGui.newStoryMessage("Warthog","Stein",Language.getMessage("Q52_IBeliveMoleCanFly",5221),eTalkType.friend);
timeOut = Time.time + 5;
yield return new WaitForSeconds(0.5f);
for (int messageId = 5222; messageId <= 5223; messageId++)
{
while (timeOut > Time.time && !Input.GetKeyDown(KeyCode.Mouse0))
{
yield return null;
}
if (Game.mGameState != eGameState.Hold) yield break;
storyGui.newStoryMessage("Warthog","Stein",Language.getMessage("Q52_IBeliveMoleCanFly",messageId),eTalkType.friend);
timeOut = Time.time + 5;
yield return new WaitForSeconds(0.5f);
}
// Waits out 5223, the loop's last line, before the panel closes.
while (timeOut > Time.time && !Input.GetKeyDown(KeyCode.Mouse0))
{
yield return null;
}
if (Game.mGameState != eGameState.Hold) yield break;
storyGui.close();
gameGui.enabled = true;
yield return new WaitForSeconds(1);
if (Game.mGameState != eGameState.Hold) yield break;
Game.mGameState = eGameState.Normal;
Game.sendQuestUpdate(2);
Camera.main.SendMessage("newGameMessage", "Quest Objective 2/3: Talk to Stein");
}
else if (curQuestState == 2)
{
// State 2 shows 5231 to 5233 and reports nothing; this side makes no inventory check.
storyGui.newStoryMessage("Warthog","Stein",Language.getMessage("Q52_IBeliveMoleCanFly",5231),eTalkType.friend);
timeOut = Time.time + 5;
yield return new WaitForSeconds(0.5f);
for (int messageId = 5232; messageId <= 5233; messageId++)
{
while (timeOut > Time.time && !Input.GetKeyDown(KeyCode.Mouse0))
{
yield return null;
}
if (Game.mGameState != eGameState.Hold) yield break;
storyGui.newStoryMessage("Warthog","Stein",Language.getMessage("Q52_IBeliveMoleCanFly",messageId),eTalkType.friend);
timeOut = Time.time + 5;
yield return new WaitForSeconds(0.5f);
}
while (timeOut > Time.time && !Input.GetKeyDown(KeyCode.Mouse0))
{
yield return null;
}
if (Game.mGameState != eGameState.Hold) yield break;
storyGui.close();
gameGui.enabled = true;
yield return new WaitForSeconds(1);
if (Game.mGameState != eGameState.Hold) yield break;
Game.mGameState = eGameState.Normal;
}
else if (curQuestState == 3)
{
// State 3 replays 5231 and 5232, the first two lines of the state-2 sequence.
storyGui.newStoryMessage("Warthog","Stein",Language.getMessage("Q52_IBeliveMoleCanFly",5231),eTalkType.friend);
timeOut = Time.time + 5;
yield return new WaitForSeconds(0.5f);
while (timeOut > Time.time && !Input.GetKeyDown(KeyCode.Mouse0))
{
yield return null;
}
if (Game.mGameState != eGameState.Hold) yield break;
storyGui.newStoryMessage("Warthog","Stein",Language.getMessage("Q52_IBeliveMoleCanFly",5232),eTalkType.friend);
timeOut = Time.time + 5;
yield return new WaitForSeconds(0.5f);
while (timeOut > Time.time && !Input.GetKeyDown(KeyCode.Mouse0))
{
yield return null;
}
if (Game.mGameState != eGameState.Hold) yield break;
storyGui.close();
gameGui.enabled = true;
yield return new WaitForSeconds(1);
if (Game.mGameState != eGameState.Hold) yield break;
Game.mGameState = eGameState.Normal;
}
}
}
/// <summary>
/// Entry point for the repeat variant of Gaza's dialogue, using the same lookup-or-add pattern.
/// </summary>
public static void TalkToPilotMoleRepeat( GameObject  nObject  )
{
Debug.Log( "Q52_IBeliveMoleCanFly - TalkToPilotMoleRepeat"  );
Q52_IBeliveMoleCanFly quest = (Q52_IBeliveMoleCanFly) nObject.GetComponent(typeof(Q52_IBeliveMoleCanFly));
if(!quest) {
		quest = (Q52_IBeliveMoleCanFly) nObject.AddComponent(typeof(Q52_IBeliveMoleCanFly));
		}
	if (quest)
		{  quest.StartCoroutine_Auto( quest.TalkToPilotMoleRepeatEvent() ); }
	else
		{ Debug.LogError("Cannot find Q52_IBeliveMoleCanFly");}
	}
/// <summary>
/// Mirrors TalkToPilotMoleEvent branch for branch, with two differences. Every message ID is 50
/// higher (5251 for 5201, 5291 for 5241), and the hand-in needs and removes two f_fwk2 instead of
/// one.
/// </summary>
public virtual IEnumerator TalkToPilotMoleRepeatEvent() 
{
if (Game.mGameState == eGameState.Normal)
{
Game.mGameState = eGameState.Hold;
GameGui gameGui = (GameGui)GetComponent(typeof(GameGui));
if (gameGui)
{
gameGui.close();
}
StoryGui storyGui = (StoryGui)GetComponent(typeof(StoryGui));
storyGui.startStoryMessage("PilotMole","Gaza",eTalkType.friend);
yield return new WaitForSeconds(0.5f);
GameObject player = Game.mPlayer;
GameObject other = GameObject.Find("PilotMole");
if(other && player)
{
player.SendMessage("turnToPos", other.transform.position);
}
float timeOut = 0;
if (Game.mGameState != eGameState.Hold) yield break;
int curQuestState = PlayerData.QuestState;
if (curQuestState == 0)
{
storyGui.newStoryMessage("PilotMole","Gaza",Language.getMessage("Q52_IBeliveMoleCanFly",5251),eTalkType.friend);
timeOut = Time.time + 5;
yield return new WaitForSeconds(0.5f);
// The loop runs 5252 through 5261, so together with 5251 eleven lines are shown, the same count as
// the state-0 sequence of the first variant.
for (int messageId = 5252; messageId <= 5261; messageId++)
{
while (timeOut > Time.time && !Input.GetKeyDown(KeyCode.Mouse0))
{
yield return null;
}
if (Game.mGameState != eGameState.Hold) yield break;
storyGui.newStoryMessage("PilotMole","Gaza",Language.getMessage("Q52_IBeliveMoleCanFly",messageId),eTalkType.friend);
timeOut = Time.time + 5;
yield return new WaitForSeconds(0.5f);
}
while (timeOut > Time.time && !Input.GetKeyDown(KeyCode.Mouse0))
{
yield return null;
}
if (Game.mGameState != eGameState.Hold) yield break;
storyGui.close();
gameGui.enabled = true;
yield return new WaitForSeconds(1);
if (Game.mGameState != eGameState.Hold) yield break;
Game.mGameState = eGameState.Normal;
Game.sendQuestUpdate(1);
Camera.main.SendMessage("newGameMessage", "Quest Objective 1/3: Talk to Gaza");
}
else if (curQuestState == 1)
{
storyGui.newStoryMessage("PilotMole","Gaza",Language.getMessage("Q52_IBeliveMoleCanFly",5260),eTalkType.friend);
timeOut = Time.time + 5;
yield return new WaitForSeconds(0.5f);
while (timeOut > Time.time && !Input.GetKeyDown(KeyCode.Mouse0))
{
yield return null;
}
if (Game.mGameState != eGameState.Hold) yield break;
storyGui.newStoryMessage("PilotMole","Gaza",Language.getMessage("Q52_IBeliveMoleCanFly",5261),eTalkType.friend);
timeOut = Time.time + 5;
yield return new WaitForSeconds(0.5f);
while (timeOut > Time.time && !Input.GetKeyDown(KeyCode.Mouse0))
{
yield return null;
}
if (Game.mGameState != eGameState.Hold) yield break;
storyGui.close();
gameGui.enabled = true;
yield return new WaitForSeconds(1);
if (Game.mGameState != eGameState.Hold) yield break;
Game.mGameState = eGameState.Normal;
}
else if (curQuestState == 2)
{
int numWithPlayer = CharacterData.current.getItemTotalNum("f_fwk2");
if (numWithPlayer < 2)
{
storyGui.newStoryMessage("PilotMole","Gaza",Language.getMessage("Q52_IBeliveMoleCanFly",5260),eTalkType.friend);
timeOut = Time.time + 5;
yield return new WaitForSeconds(0.5f);
while (timeOut > Time.time && !Input.GetKeyDown(KeyCode.Mouse0))
{
yield return null;
}
if (Game.mGameState != eGameState.Hold) yield break;
storyGui.newStoryMessage("PilotMole","Gaza",Language.getMessage("Q52_IBeliveMoleCanFly",5261),eTalkType.friend);
timeOut = Time.time + 5;
yield return new WaitForSeconds(0.5f);
while (timeOut > Time.time && !Input.GetKeyDown(KeyCode.Mouse0))
{
yield return null;
}
if (Game.mGameState != eGameState.Hold) yield break;
storyGui.close();
gameGui.enabled = true;
yield return new WaitForSeconds(1);
if (Game.mGameState != eGameState.Hold) yield break;
Game.mGameState = eGameState.Normal;
}
else
{
storyGui.newStoryMessage("PilotMole","Gaza",Language.getMessage("Q52_IBeliveMoleCanFly",5291),eTalkType.friend);
timeOut = Time.time + 5;
yield return new WaitForSeconds(0.5f);
// With at least two f_fwk2, this shows 5291 and then 5292 through 5294, four lines before the
// hand-in completes.
for (int messageId = 5292; messageId <= 5294; messageId++)
{
while (timeOut > Time.time && !Input.GetKeyDown(KeyCode.Mouse0))
{
yield return null;
}
if (Game.mGameState != eGameState.Hold) yield break;
storyGui.newStoryMessage("PilotMole","Gaza",Language.getMessage("Q52_IBeliveMoleCanFly",messageId),eTalkType.friend);
timeOut = Time.time + 5;
yield return new WaitForSeconds(0.5f);
}
while (timeOut > Time.time && !Input.GetKeyDown(KeyCode.Mouse0))
{
yield return null;
}
if (Game.mGameState != eGameState.Hold) yield break;
storyGui.close();
gameGui.enabled = true;
yield return new WaitForSeconds(1);
if (Game.mGameState != eGameState.Hold) yield break;
Game.mGameState = eGameState.Normal;
Game.sendQuestUpdate(3);
// Removes two, the same count the check above required when the dialogue began. This happens after
// step 3 is reported and only if no interruption ended the coroutine earlier.
CharacterData.current.removeInventory("f_fwk2",2);
Camera.main.SendMessage("newGameMessage", "Quest Objective 3/3: Talk to Gaza");
}
}
else if (curQuestState == 3)
{
// Replays 5294, the last line of the repeat hand-in sequence, with a one second fixed wait.
storyGui.newStoryMessage("PilotMole","Gaza",Language.getMessage("Q52_IBeliveMoleCanFly",5294),eTalkType.friend);
timeOut = Time.time + 5;
yield return new WaitForSeconds(1);
while (timeOut > Time.time && !Input.GetKeyDown(KeyCode.Mouse0))
{
yield return null;
}
if (Game.mGameState != eGameState.Hold) yield break;
storyGui.close();
gameGui.enabled = true;
yield return new WaitForSeconds(1);
if (Game.mGameState != eGameState.Hold) yield break;
Game.mGameState = eGameState.Normal;
}
}
}
/// <summary>
/// Entry point for the repeat variant of Stein's dialogue, using the same lookup-or-add pattern.
/// </summary>
public static void TalkToWarthogRepeat( GameObject  nObject  )
{
Debug.Log( "Q52_IBeliveMoleCanFly - TalkToWarthogRepeat"  );
Q52_IBeliveMoleCanFly quest = (Q52_IBeliveMoleCanFly) nObject.GetComponent(typeof(Q52_IBeliveMoleCanFly));
if(!quest) {
		quest = (Q52_IBeliveMoleCanFly) nObject.AddComponent(typeof(Q52_IBeliveMoleCanFly));
		}
	if (quest)
		{  quest.StartCoroutine_Auto( quest.TalkToWarthogRepeatEvent() ); }
	else
		{ Debug.LogError("Cannot find Q52_IBeliveMoleCanFly");}
	}
/// <summary>
/// Mirrors TalkToWarthogEvent with message IDs 50 higher (5250 for 5200, 5271 for 5221, 5281 for
/// 5231). State 1 again is the only branch that reports a step.
/// </summary>
public virtual IEnumerator TalkToWarthogRepeatEvent() 
{
if (Game.mGameState == eGameState.Normal)
{
Game.mGameState = eGameState.Hold;
GameGui gameGui = (GameGui)GetComponent(typeof(GameGui));
if (gameGui)
{
gameGui.close();
}
StoryGui storyGui = (StoryGui)GetComponent(typeof(StoryGui));
storyGui.startStoryMessage("Warthog","Stein",eTalkType.friend);
yield return new WaitForSeconds(0.5f);
GameObject player = Game.mPlayer;
GameObject other = GameObject.Find("Warthog");
if(other && player)
{
player.SendMessage("turnToPos", other.transform.position);
}
float timeOut = 0;
if (Game.mGameState != eGameState.Hold) yield break;
int curQuestState = PlayerData.QuestState;
if (curQuestState == 0)
{
storyGui.newStoryMessage("Warthog","Stein",Language.getMessage("Q52_IBeliveMoleCanFly",5250),eTalkType.friend);
timeOut = Time.time + 5;
yield return new WaitForSeconds(1);
while (timeOut > Time.time && !Input.GetKeyDown(KeyCode.Mouse0))
{
yield return null;
}
if (Game.mGameState != eGameState.Hold) yield break;
storyGui.close();
gameGui.enabled = true;
yield return new WaitForSeconds(1);
if (Game.mGameState != eGameState.Hold) yield break;
Game.mGameState = eGameState.Normal;
}
else if (curQuestState == 1)
{
storyGui.newStoryMessage("Warthog","Stein",Language.getMessage("Q52_IBeliveMoleCanFly",5271),eTalkType.friend);
timeOut = Time.time + 5;
yield return new WaitForSeconds(0.5f);
for (int messageId = 5272; messageId <= 5273; messageId++)
{
while (timeOut > Time.time && !Input.GetKeyDown(KeyCode.Mouse0))
{
yield return null;
}
if (Game.mGameState != eGameState.Hold) yield break;
storyGui.newStoryMessage("Warthog","Stein",Language.getMessage("Q52_IBeliveMoleCanFly",messageId),eTalkType.friend);
timeOut = Time.time + 5;
yield return new WaitForSeconds(0.5f);
}
while (timeOut > Time.time && !Input.GetKeyDown(KeyCode.Mouse0))
{
yield return null;
}
if (Game.mGameState != eGameState.Hold) yield break;
storyGui.close();
gameGui.enabled = true;
yield return new WaitForSeconds(1);
if (Game.mGameState != eGameState.Hold) yield break;
Game.mGameState = eGameState.Normal;
// Reports the same step 2 and sends the same objective text as the first Stein variant, so either
// variant can advance the quest to this point.
Game.sendQuestUpdate(2);
Camera.main.SendMessage("newGameMessage", "Quest Objective 2/3: Talk to Stein");
}
else if (curQuestState == 2)
{
storyGui.newStoryMessage("Warthog","Stein",Language.getMessage("Q52_IBeliveMoleCanFly",5281),eTalkType.friend);
timeOut = Time.time + 5;
yield return new WaitForSeconds(0.5f);
for (int messageId = 5282; messageId <= 5283; messageId++)
{
while (timeOut > Time.time && !Input.GetKeyDown(KeyCode.Mouse0))
{
yield return null;
}
if (Game.mGameState != eGameState.Hold) yield break;
storyGui.newStoryMessage("Warthog","Stein",Language.getMessage("Q52_IBeliveMoleCanFly",messageId),eTalkType.friend);
timeOut = Time.time + 5;
yield return new WaitForSeconds(0.5f);
}
while (timeOut > Time.time && !Input.GetKeyDown(KeyCode.Mouse0))
{
yield return null;
}
if (Game.mGameState != eGameState.Hold) yield break;
storyGui.close();
gameGui.enabled = true;
yield return new WaitForSeconds(1);
if (Game.mGameState != eGameState.Hold) yield break;
Game.mGameState = eGameState.Normal;
}
else if (curQuestState == 3)
{
// State 3 replays 5281 and 5282, the first two lines of the state-2 sequence.
storyGui.newStoryMessage("Warthog","Stein",Language.getMessage("Q52_IBeliveMoleCanFly",5281),eTalkType.friend);
timeOut = Time.time + 5;
yield return new WaitForSeconds(0.5f);
while (timeOut > Time.time && !Input.GetKeyDown(KeyCode.Mouse0))
{
yield return null;
}
if (Game.mGameState != eGameState.Hold) yield break;
storyGui.newStoryMessage("Warthog","Stein",Language.getMessage("Q52_IBeliveMoleCanFly",5282),eTalkType.friend);
timeOut = Time.time + 5;
yield return new WaitForSeconds(0.5f);
while (timeOut > Time.time && !Input.GetKeyDown(KeyCode.Mouse0))
{
yield return null;
}
if (Game.mGameState != eGameState.Hold) yield break;
storyGui.close();
gameGui.enabled = true;
yield return new WaitForSeconds(1);
if (Game.mGameState != eGameState.Hold) yield break;
Game.mGameState = eGameState.Normal;
}
}
}
public virtual  void Main (  ) {
}
}
