/// <summary>
/// Maps an announcement code string to its English broadcast text through one static lookup, so
/// callers need no instance of the component. The switch compares the whole string exactly and
/// case-sensitively, and only an exact match such as "a941" is replaced by its text. Any other
/// input, for example an unknown code like "a948", comes back unchanged, and a null argument
/// matches no case and is returned as null. By content the codes fall into three series: a941–a947
/// call heroes to the city office against bugs, a961–a968 announce events at the city office, and
/// a981–a986 open arenas at the colosseum.
/// </summary>
[System.Serializable]
public class Announcement_eng : UnityEngine.MonoBehaviour {
	public static string getAnnoucement(string nMessage) {
		// message keeps the incoming key, while nMessage serves as the result: it is overwritten
		// only when a case matches, which is why unknown keys come back unchanged.
		string message = nMessage;

		switch(message) {
			case "a941":
				nMessage = "We got emergency situation at hand! Skybug is flying dangerously close to Light City. All heroes please report to city office immediatly!!";
				break;
			case "a942":
				nMessage = "Attention! Light City needs many brave heroes to help fight giant CrystalBugs that is rampaging in the middle of snow gorge.";
				break;
			case "a943":
				nMessage = "Terror is returning! AncientBugs is awaking from its slumber. Brave heroes please report to city's office immediatly!!";
				break;
			case "a944":
				nMessage = "It's time to dive deep into the ocean. Cruel CoralReefBugs is causing havoc to the marine lives. All heroes please come and report to city's office for a big swim!";
				break;
			case "a945":
				nMessage = "Urgent new! Horde of MokBugs is rampaging toward LightCity with great speed. All heroes please come and help stop them before they run over our fair city!";
				break;
			case "a946":
				nMessage = "Attention! Head mage Reggu is looking for braves heroes to come and help defeat GoldenKingBug, a very dangerous bug that has been sealed underground by ShadowGod Zera.";
				break;
			case "a947":
				nMessage = "Big emergency! Our army has encountered the most dangerous bug ever! All high level heroes please come and report to city's office at once!";
				break;
			// The event series skips a962 to a964, so those keys are returned exactly as given.
			case "a961":
				nMessage = "Good news for those who want to be new stars. LightCity is auditioning actors for the city annual celebration. Those interested, please apply at the city's office.";
				break;
			case "a965":
				nMessage = "Hooray! Our 1st year's anniversary quiz show is now openned for anyone who's confident that they're true 12 tails fans. Bring your friends and join us at the city's office.";
				break;
			case "a966":
				nMessage = "X'masbug is coming to town! X'masbugs have invaded Light City. Those who can hear this announcement please come and help out of beloved town.";
				break;
			case "a967":
				nMessage = "Water throwing festival is now in commenced! Those who think they deserve the summer king title, find a team of four and join us at the city's office.";
				break;
			case "a968":
				nMessage = "Special annoucement! Lord Reggu is looking for any footballer who wants to try out of LightCity's soccer club. Those interested, please report to the city office at once!";
				break;
			case "a981":
				nMessage = "Time to show off your battle skill! Fire Arena is openning to those who want to prove themselves in a 1 to 1 battle. Come and register at colosseum's Leopard.";
				break;
			case "a982":
				nMessage = "Hot news! Battle Colosseum is openining for 3 on 3 team battles. Those who want to participate, please hurry and come apply at the colosseum.";
				break;
			case "a983":
				nMessage = "Prepare yourself! Crystal Defense, the greatest combat training arena is now openned to public. Take your chance and apply at the colosseum.";
				break;
			case "a984":
				nMessage = "Attention! Zappa base is recruiting valunteers to fight in a gruesome arena. Data collected will be used to develope new version of BarrelBot. Anyone interested can apply at the colosseum.";
				break;
			case "a985":
				nMessage = "Desolated dune is now a fiercesome arena for experienced heroes. Come fight 7 on 7 battles and capture flags across the area for your glory. Any brave heroes can apply at the colosseum now.";
				break;
			case "a986":
				nMessage = "All brave heroes rejoice! It is time to find the real champions who will take on Victory Brige arena. Assemble your team and apply at the coloseum immediately.";
				break;
		}

		// Returns either the matched text or the same string that was passed in, so a null check
		// cannot tell an unknown code apart from real text.
		return nMessage;
	}
}
