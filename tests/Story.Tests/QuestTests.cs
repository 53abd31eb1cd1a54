/*
 * Tests the town quest talks and the language lookup. StartTown resets the engine, sets the
 * language through PlayerPrefs (0 Thai, 1 English, as the tests use them), fakes a Bat character
 * and builds a camera with GameGui and StoryGui. It also connects a PhotonListener that carries
 * QuestReplies, then sets quest 1 to the given state. A quest's talk method is called on that
 * camera, and Lines runs frames to collect what the story window shows. The tests compare those
 * lines with the quest's message tables and check QuestReplies for the quest state the server sent
 * back.
 */
using System.Collections;
using System.Linq;
using UnityEngine;
using Xunit;

// What the server answers to a quest update (PhotonListener passes it on to its own object).
public class QuestReplies : MonoBehaviour
{
	/// <summary>
	/// Each quest update payload in the order it arrived; the tests read key 51 as the new quest
	/// state.
	/// </summary>
	public readonly ArrayList Got = new ArrayList();
	void onQuestUpdate(Hashtable data) { Got.Add(data); }
}

[Collection("engine")]
public class QuestTests
{
	GameObject camera;
	QuestReplies replies;

	void StartTown(int language, int questState)
	{
		Scene.Reset();
		PlayerPrefs.SetInt("language", language);
		TestControl.fakeNewCharacterData("Bat", 10, 10, "none");
		CharacterData.useCharacter(0);
		camera = Scene.MainCamera(typeof(GameGui), typeof(StoryGui));
		replies = Scene.Connect().gameObject.AddComponent<QuestReplies>();
		PlayerData.QuestID = 1;
		PlayerData.QuestState = questState;
		Game.mGameState = eGameState.Normal;
	}

	// Lines shown by the story window, one per frame it drew a new one.
	ArrayList Lines(int seconds)
	{
		ArrayList lines = new ArrayList();
		StoryGui story = camera.GetComponent<StoryGui>();
		// Counts 50 frames per second, so Lines(60) runs 3000 frames.
		for (int i = 0; i < seconds * 50; i++)
		{
			Engine.Run(1);
			// A message is kept only when it differs from the last one kept, so a line shown over
			// many frames counts once. A disabled window and an empty message are skipped.
			if (story.enabled && story.mMessage != "" && (lines.Count == 0 || (string)lines[lines.Count - 1] != story.mMessage))
				lines.Add(story.mMessage);
		}
		return lines;
	}

	[Fact]
	public void TalkingToRedPandaPlaysTheLetterLinesAndAcceptsTheQuest()
	{
		StartTown(1, 0);
		Q1_LetterToBoldas.TalkToRedPanda(camera);
		ArrayList lines = Lines(60);
		// Range(101, 10) yields the codes 101 to 110 in order, one per line.
		Assert.Equal(Enumerable.Range(101, 10).Select(c => Q1_LetterToBoldas_eng.getMessage(c)), lines.Cast<string>());
		Assert.Equal(eGameState.Normal, Game.mGameState);
		Assert.Equal(1, System.Convert.ToInt32(replies.Got.Cast<Hashtable>().Single()[(byte)51]));
	}

	[Fact]
	public void TalkingAgainBeforeBoldasPlaysTheReminderInThai()
	{
		StartTown(0, 0);
		Object.Destroy(replies);
		Q1_LetterToBoldas.TalkToRedPanda(camera);
		Lines(60);
		// The server's answer to the update moves the player's quest state on.
		Q1_LetterToBoldas.TalkToRedPanda(camera);
		Assert.Equal(new[] { Q1_LetterToBoldas_thai.getMessage(107) }, Lines(10).Cast<string>());
	}

	[Fact]
	public void BoldasWithoutTheLetterKeepsTheQuestWhereItIs()
	{
		StartTown(1, 1);
		Q1_LetterToBoldas.TalkToBoldas(camera);
		Assert.Equal(new[] { Q1_LetterToBoldas_eng.getMessage(100) }, Lines(10).Cast<string>());
		Assert.Empty(replies.Got);
	}

	[Fact]
	public void BoldasTakesTheLetterAndCompletesTheStep()
	{
		StartTown(1, 1);
		CharacterData.current.addInventory("k_let1", 1);
		Q1_LetterToBoldas.TalkToBoldas(camera);
		// Range(121, 9) yields the codes 121 to 129.
		Assert.Equal(Enumerable.Range(121, 9).Select(c => Q1_LetterToBoldas_eng.getMessage(c)), Lines(60).Cast<string>());
		Assert.Equal(2, System.Convert.ToInt32(replies.Got.Cast<Hashtable>().Single()[(byte)51]));
	}

	[Fact]
	public void JamonAfterTheSaladIsServedSaysItsClosingLine()
	{
		StartTown(1, 4);
		Q57_NewTasteSalad.TalkToJamon(camera);
		Assert.Equal(new[] { "Spicy Thai Salad is a Modern Innovation!" }, Lines(10).Cast<string>());
	}

	[Fact]
	public void ASignPostReadAgainAfterTheSurveyIsReportedEndsItsTalk()
	{
		StartTown(1, 112); // both posts recorded and reported to Guroo
		Q20_SurveyingSnowPath.TalkToSignPost1(camera);
		Assert.Equal(new[] { Q20_SurveyingSnowPath_eng.getMessage(2012) }, Lines(10).Cast<string>());
		Assert.Equal(eGameState.Normal, Game.mGameState);
		Assert.Empty(replies.Got);
	}
}

[Collection("engine")]
public class MessageTests
{
	[Fact]
	public void TownAndMissionCodesGiveTheirLineInThaiAndInEnglish()
	{
		Scene.Reset();
		PlayerPrefs.SetInt("language", 0);
		Assert.Equal(T51_MainStreet_thai.getMessage(101), Language.getMessage("T51_MainStreet", 101));
		Assert.Equal(M101_CarronHunt_thai.getMessage(102), Language.getMessage("M101_CarronHunt", 102));
		PlayerPrefs.SetInt("language", 1);
		Assert.Equal("Hello.", Language.getMessage("T51_MainStreet", 101));
		Assert.Equal(M101_CarronHunt_eng.getMessage(102), Language.getMessage("M101_CarronHunt", 102));
		// The two tables differ here, so the equalities above show the setting picked the table.
		Assert.NotEqual(M101_CarronHunt_thai.getMessage(102), M101_CarronHunt_eng.getMessage(102));
	}

	[Fact]
	public void AMissionWrittenInOneLanguageAnswersInItForTheOther()
	{
		Scene.Reset();
		PlayerPrefs.SetInt("language", 1);
		// English is set, yet the line is expected from the Thai table.
		Assert.Equal(M948_HellRisers_thai.getMessage(101), Language.getMessage("M948_HellRisers", 101));
		Assert.NotEmpty(Language.getMessage("M948_HellRisers", 101));
	}
}
