/*
 * Holds the sheep's skill table as two static lookups: getSkill turns a skill name into a
 * SkillClass filled through setReq, setMP or setMPSP and the mode, target, cType and rSkill
 * fields, and getSkillTree turns a numeric command code into such a name. A caller chains them as
 * getSkill(getSkillTree(code)). Neither method keeps state between calls, and each getSkill call
 * builds a new SkillClass. In families that use goto case, a lower rank runs its own body and then
 * jumps on, so one lookup may run two or three case bodies in order before it returns.
 */
using UnityEngine;

[System.Serializable]
public class SheepSkill :  MonoBehaviour {
	/// <summary>
	/// The result depends on the path through the switch. A name on stacked labels runs that shared
	/// body, and a body ending in goto case runs its own setter calls and then all calls of the
	/// target body. For example "shp_heal1" calls setReq with (3,0), then (11,1), then (19,2), and
	/// setMP with 6, 12 and 18, before mode, target and cType are each assigned once.
	/// </summary>
	public static SkillClass getSkill(string skillname){
		// A new object is built per call, so changes a caller makes to one result don't reach
		// later lookups of the same name.
		SkillClass skill = new SkillClass();
		// Matching is exact, case-sensitive string equality; a name differing in any character, a
		// null name or "none" takes no case.
		switch(skillname){
			// A lower rank goes on (goto case) into its family's next case and takes the mode,
			// target and cType that only the highest listed rank sets; the setters keep their first
			// value, so it keeps its own requirement and cost. Entries setting none stay passive.
			case "shp_nAttack1":
				// nAttack1 ends in break, not goto, so it gets only this setReq call and not the
				// mode set in the nAttack2 body.
				skill.setReq(1,0);
				break;
			case "shp_nAttack2":
				skill.setReq(2,0);
				skill.mode = eSkillMode.passive;
				break;
			case "shp_cAttack1":
				skill.setReq(4,1);
				break;
			// Stacked labels: cAttack2 and cAttack3 run one body and so get identical setReq
			// arguments; the other paired ranks below work the same way.
			case "shp_cAttack2":
			case "shp_cAttack3":
				skill.setReq(10,2);
				break;
			case "shp_cAttack4":
				skill.setReq(16,3);
				break;
			// Only the fifth rank in this family assigns mode; ranks one to four break right after
			// setReq.
			case "shp_cAttack5":
				skill.setReq(22,4);
				skill.mode = eSkillMode.passive;
				break;
			case "shp_harmonicDiffuse1":
				skill.setReq(6,2);
				break;
			case "shp_harmonicDiffuse2":
			case "shp_harmonicDiffuse3":
				skill.setReq(12,4);
				break;
			case "shp_harmonicDiffuse4":
				skill.setReq(18,6);
				break;
			case "shp_harmonicDiffuse5":
				skill.setReq(24,8);
				skill.mode = eSkillMode.passive;
				break;
			case "shp_freeCast1":
				skill.setReq(32,6);
				break;
			case "shp_freeCast2":
				skill.setReq(40,10);
				skill.mode = eSkillMode.passive;
				break;
			case "shp_statPlus1":
				skill.setReq(10,4);
				break;
			case "shp_statPlus2":
			case "shp_statPlus3":
				skill.setReq(20,6);
				break;
			case "shp_statPlus4":
				skill.setReq(30,8);
				break;
			case "shp_statPlus5":
				skill.setReq(40,10);
				skill.mode = eSkillMode.passive;
				// Among the first five families this is the one passive entry that also assigns
				// target, here self.
				skill.target = eSkillTarget.self;
				break;
			case "shp_heal1":
				skill.setReq(3,0);
				skill.setMP(6);
				// Jumps into the shared heal2/heal3 body, which itself jumps to heal4/heal5; heal1
				// thus runs three bodies, heal2 and heal3 run two, heal4 and heal5 run one.
				goto case "shp_heal2";
			case "shp_heal2":
			case "shp_heal3":
				skill.setReq(11,1);
				skill.setMP(12);
				goto case "shp_heal4";
			case "shp_heal4":
			case "shp_heal5":
				skill.setReq(19,2);
				skill.setMP(18);
				skill.mode = eSkillMode.target;
				skill.target = eSkillTarget.ally;
				skill.cType = "heal";
				break;
			case "shp_bless1":
				skill.setReq(5,1);
				skill.setMP(8);
				goto case "shp_bless2";
			case "shp_bless2":
			case "shp_bless3":
				skill.setReq(13,3);
				skill.setMP(16);
				goto case "shp_bless4";
			case "shp_bless4":
			case "shp_bless5":
				skill.setReq(21,5);
				skill.setMP(24);
				skill.mode = eSkillMode.target;
				skill.target = eSkillTarget.ally;
				skill.cType = "bless";
				break;
			case "shp_quickHeal1":
				skill.setReq(7,2);
				// setMPSP takes the place of setMP for entries with two costs; the second argument
				// is negative in every setMPSP call in this table, here -5 and then -8 after the
				// jump.
				skill.setMPSP(12,-5);
				goto case "shp_quickHeal2";
			case "shp_quickHeal2":
				skill.setReq(15,4);
				skill.setMPSP(16, -8);
				// quickHeal and allHeal are ally skills in instant mode, while heal and bless use
				// target mode.
				skill.mode = eSkillMode.instant;
                skill.target = eSkillTarget.ally;
                skill.cType = "quickHeal";
				break;
			case "shp_allHeal1":
				skill.setReq(23,6);
				skill.setMP(34);
				goto case "shp_allHeal2";
			case "shp_allHeal2":
				skill.setReq(31,8);
				skill.setMP(45);
				skill.mode = eSkillMode.instant;
                skill.target = eSkillTarget.ally;
                skill.cType = "allHeal";
				break;
			case "shp_pacify1":
				skill.setReq(9,3);
				skill.setMP(10);
				goto case "shp_pacify2";
			case "shp_pacify2":
				skill.setReq(25,7);
				skill.setMP(15);
				skill.mode = eSkillMode.target;
				skill.target = eSkillTarget.ally;
                skill.cType = "pacify";
				break;
			case "shp_sleep1":
				skill.setReq(17,5);
				skill.setMP(18);
				goto case "shp_sleep2";
			case "shp_sleep2":
				skill.setReq(33,9);
				skill.setMP(21);
				skill.mode = eSkillMode.target;
				skill.target = eSkillTarget.enemy;
                skill.cType = "sleep";
				break;
			case "shp_clear1":
				skill.setReq(12,4);
				skill.setMP(12);
				goto case "shp_clear2";
			case "shp_clear2":
				skill.setReq(20,8);
				skill.setMP(16);
				skill.mode = eSkillMode.target;
				skill.target = eSkillTarget.ally;
                skill.cType = "clear";
				break;
			// cleanse1 and allCleanse1 have no goto; each sets all its data in one body.
			case "shp_cleanse1":
				skill.setReq(28,12);
				skill.setMP(28);
				skill.mode = eSkillMode.target;
				skill.target = eSkillTarget.ally;
                skill.cType = "cleanse";
				break;
			case "shp_allCleanse1":
				skill.setReq(36,16);
				skill.setMP(54);
				skill.mode = eSkillMode.instant;
                skill.target = eSkillTarget.ally;
                skill.cType = "allCleanse";
				break;
			case "shp_overHeal1":
				skill.setReq(17,6);
				skill.setMP(26);
				goto case "shp_overHeal2";
			case "shp_overHeal2":
				skill.setReq(24,10);
				skill.setMP(34);
				skill.mode = eSkillMode.target;
				skill.target = eSkillTarget.ally;
				skill.cType = "overHeal";
				break;
			// Both revive ranks end with target dead, as does revert1 below; these are the only
			// entries aimed at eSkillTarget.dead.
			case "shp_revive1":
				skill.setReq(31,14);
				skill.setMP(28);
				goto case "shp_revive2";
			case "shp_revive2":
				skill.setReq(38,18);
				skill.setMP(36);
				skill.mode = eSkillMode.target;
				skill.target = eSkillTarget.dead;
				skill.cType = "revive";
				break;
			// The benediction family calls only setReq; the mode line sits in the
			// benediction4/benediction5 body, which ranks one to three never reach because they
			// break.
			case "shp_benediction1":
				skill.setReq(22,12);
				break;
			case "shp_benediction2":
			case "shp_benediction3":
				skill.setReq(28,16);
				break;
			case "shp_benediction4":
			case "shp_benediction5":
				skill.setReq(34,20);
				skill.mode = eSkillMode.passive;
				break;
			case "shp_revert1":
				skill.setReq(40,20);
				skill.setMPSP(15,-15);
				skill.mode = eSkillMode.target;
				skill.target = eSkillTarget.dead;
				skill.cType = "revert";
				break;
			case "shp_holyLight1":
				skill.setReq(35,23);
				skill.setMPSP(30,-30);
				goto case "shp_holyLight2";
			case "shp_holyLight2":
				skill.setReq(45,25);
				skill.setMPSP(40,-40);
				skill.mode = eSkillMode.instant;
				skill.target = eSkillTarget.enemy;
				skill.cType = "holyLight";
				break;
			case "shp_lightBind1":
				skill.setReq(3,0);
				skill.setMP(10);
				goto case "shp_lightBind2";
			case "shp_lightBind2":
			case "shp_lightBind3":
				skill.setReq(11,1);
				skill.setMP(14);
				goto case "shp_lightBind4";
			case "shp_lightBind4":
			case "shp_lightBind5":
				skill.setReq(19,2);
				skill.setMP(18);
				skill.mode = eSkillMode.target;
				skill.target = eSkillTarget.enemy;
				skill.cType = "lightBind";
				break;
			case "shp_illuminate1":
				skill.setReq(5,1);
				skill.setMP(10);
				goto case "shp_illuminate2";
			case "shp_illuminate2":
			case "shp_illuminate3":
				skill.setReq(13,3);
				skill.setMP(14);
				goto case "shp_illuminate4";
			case "shp_illuminate4":
			case "shp_illuminate5":
				skill.setReq(21,5);
				skill.setMP(18);
				skill.mode = eSkillMode.target;
				skill.target = eSkillTarget.ally;
				skill.cType = "illuminate";
				break;
			case "shp_feather1":
				skill.setReq(7,2);
				skill.setMP(10);
				goto case "shp_feather2";
			case "shp_feather2":
				skill.setReq(15,4);
				skill.setMP(16);
				skill.mode = eSkillMode.target;
                skill.target = eSkillTarget.enemy;
                skill.cType = "feather";
				break;
			case "shp_allFeather1":
				skill.setReq(23,6);
				skill.setMP(22);
				goto case "shp_allFeather2";
			case "shp_allFeather2":
				skill.setReq(31,8);
				skill.setMP(26);
				skill.mode = eSkillMode.instant;
                skill.target = eSkillTarget.enemy;
                skill.cType = "allFeather";
				break;
			case "shp_divinitySword1":
				skill.setReq(9,3);
				skill.setMP(14);
				goto case "shp_divinitySword2";
			case "shp_divinitySword2":
				skill.setReq(17,5);
				skill.setMP(20);
				skill.mode = eSkillMode.target;
				skill.target = eSkillTarget.enemy;
				skill.cType = "divinitySword";
				break;
			case "shp_divinitySpear1":
				skill.setReq(25,7);
				skill.setMP(22);
				goto case "shp_divinitySpear2";
			case "shp_divinitySpear2":
				skill.setReq(33,9);
				skill.setMP(30);
				skill.mode = eSkillMode.target;
				skill.target = eSkillTarget.enemy;
				skill.cType = "divinitySpear";
				break;
			case "shp_sealOfAttack1":
				skill.setReq(12,4);
				skill.setMP(10);
				// A goto case target must name an existing case label, so renaming
				// "shp_sealOfDefense2" means changing this jump too or the file stops compiling;
				// the same holds for every goto case here.
				goto case "shp_sealOfDefense2";
			case "shp_sealOfDefense2":
				skill.setReq(20,8);
				skill.setMP(10);
				skill.mode = eSkillMode.instant;
				skill.target = eSkillTarget.ally;
				skill.cType = "seal";
				break;
			case "shp_sealOfEarth1":
				skill.setReq(28,12);
				skill.setMPSP(10,-10);
				// The sealOfHeaven2 body it reaches is passive and sets no target or cType, so
				// both entries get setMPSP(10,-10) calls and no cType.
				goto case "shp_sealOfHeaven2";
			case "shp_sealOfHeaven2":
				skill.setReq(36,16);
				skill.setMPSP(10,-10);
				skill.mode = eSkillMode.passive;
				break;
			case "shp_repel1":
				skill.setReq(12,5);
				skill.setMP(12);
				goto case "shp_repel2";
			case "shp_repel2":
				skill.setReq(30,8);
				skill.setMP(16);
				skill.mode = eSkillMode.target;
				skill.target = eSkillTarget.ally;
				skill.cType = "repel";
				break;
			case "shp_reverse1":
				skill.setReq(20,8);
				skill.setMP(16);
				goto case "shp_reverse2";
			case "shp_reverse2":
				skill.setReq(35,11);
				skill.setMP(20);
				skill.mode = eSkillMode.target;
				skill.target = eSkillTarget.ally;
				skill.cType = "reverse";
				break;
			// No karma entry assigns mode, target or cType, and none jumps, so each gets only its
			// setReq arguments.
			case "shp_karma1":
				skill.setReq(22,12);
				break;
			case "shp_karma2":
			case "shp_karma3":
				skill.setReq(28,16);
				break;
			case "shp_karma4":
			case "shp_karma5":
				skill.setReq(34,20);
				break;
			case "shp_soulOfArms1":
				skill.setReq(35,23);
				skill.setMPSP(21,-25);
				goto case "shp_soulOfArms2";
			case "shp_soulOfArms2":
				skill.setReq(40,25);
				skill.setMPSP(26,-33);
				skill.mode = eSkillMode.target;
				skill.target = eSkillTarget.enemy;
				skill.cType = "soulOfArms";
				break;
			// From here on the entries are single-rank, suffixed 5, each run alone with no goto;
			// in each column of getSkillTree's 4xx codes their first setReq argument steps through
			// 55, 60, 70, 75 and 85.
			case "shp_homingLight5":
				skill.setReq(55,0);
				skill.mode = eSkillMode.passive;
				// Most of these entries assign a fixed rSkill number; the three revised entries
				// below assign none.
				skill.rSkill = 90102;
				break;
			case "shp_whiteBurst5":
				skill.setReq(60,1);
				skill.mode = eSkillMode.passive;
				skill.rSkill = 90114;
				break;
			case "shp_purifyingTear5":
				skill.setReq(70,3);
				skill.setMPSP(10,-25);
				skill.mode = eSkillMode.instant;
				skill.target = eSkillTarget.self;
				skill.cType = "purifyingTear";
				skill.rSkill = 90124;
				break;
			case "shp_returnCast5":
				skill.setReq(75,4);
				skill.mode = eSkillMode.passive;
				skill.rSkill = 90132;
				break;
			case "shp_superStatPlus5":
				skill.setReq(85,6);
				skill.mode = eSkillMode.passive;
				skill.target = eSkillTarget.self;
				skill.rSkill = 90144;
				break;
			case "shp_radiantHeal5":
				skill.setReq(55,0);
				skill.mode = eSkillMode.passive;
				skill.rSkill = 90202;
				break;
			case "shp_gospel5":
				skill.setReq(60,1);
				skill.setMPSP(6,-12);
				skill.mode = eSkillMode.passive;
				skill.rSkill = 90214;
				break;
			case "shp_koHeal5":
				skill.setReq(70,3);
				skill.mode = eSkillMode.passive;
				skill.rSkill = 90224;
				break;
			case "shp_lullaby5":
				skill.setReq(75,4);
				skill.setMPSP(75,-30);
				skill.mode = eSkillMode.instant;
				skill.target = eSkillTarget.enemy;
				skill.cType = "lullaby";
				skill.rSkill = 90234;
				break;
			case "shp_purify5":
				skill.setReq(85,6);
				skill.mode = eSkillMode.passive;
				skill.rSkill = 90244;
				break;
			case "shp_intenseBind5":
				skill.setReq(55,0);
				skill.mode = eSkillMode.passive;
				skill.rSkill = 90302;
				break;
			case "shp_blindingLight5":
				skill.setReq(60,1);
				skill.setMPSP(7,-15);
				skill.mode = eSkillMode.passive;
				skill.rSkill = 90314;
				break;
			case "shp_floatingWing5":
				skill.setReq(70,3);
				skill.mode = eSkillMode.passive;
				skill.rSkill = 90324;
				break;
			case "shp_divinityAxe5":
				skill.setReq(75,4);
				skill.setMP(29);
				skill.mode = eSkillMode.target;
				skill.target = eSkillTarget.enemy;
				skill.cType = "divinityAxe";
				skill.rSkill = 90334;
				break;
			case "shp_edenSanctuary5":
				skill.setReq(85,6);
				skill.setMPSP(19,-40);
				skill.mode = eSkillMode.instant;
				skill.target = eSkillTarget.ally;
				skill.cType = "edenSanctuary";
				skill.rSkill = 90344;
				break;
			case "shp_revisedSkill5":
				skill.setReq(55,0);
				skill.mode = eSkillMode.passive;
				break;
			case "shp_revisedMagic5":
				skill.setReq(60,1);
				skill.mode = eSkillMode.passive;
				break;
			case "shp_revisedArt5":
				skill.setReq(70,3);
				skill.mode = eSkillMode.passive;
				break;
			case "shp_bookBash5":
				skill.setReq(75,4);
				skill.setMPSP(1,-5);
				skill.mode = eSkillMode.instant;
				skill.target = eSkillTarget.enemy;
				skill.cType = "bookBash";
				skill.rSkill = 77361;
				break;
			case "shp_worldEncarta5":
				skill.setReq(85,6);
				skill.setMPSP(27,-50);
				skill.mode = eSkillMode.target;
				skill.target = eSkillTarget.ally;
				skill.cType = "worldEncarta";
				skill.rSkill = 90434;
				break;
		}
		// A name matched by no case returns the object as the SkillClass constructor left it, with
		// no setter called.
		return skill;
	}
	
	/// <summary>
	/// Maps a command code to a skill name for getSkill. For 1xx to 3xx the tens digit picks a row
	/// and the units digit 1 to 4 a step along it; e.g. 213 gives "shp_bless3", whose lookup runs
	/// the bless2/bless3 body and then the bless4/bless5 body.
	/// </summary>
	public static string getSkillTree(int commandNum)
	{
		// Stays "none" for any code with no case, such as 100 or 145, and getSkill matches no case
		// for that name.
		string skillName ="none";
		switch(commandNum){
			case 101:
				skillName = "shp_nAttack1";
				break;
			case 102:
				skillName = "shp_nAttack2";
				break;
			case 111:
				skillName = "shp_cAttack1";
				break;
			case 112:
				skillName = "shp_cAttack2";
				break;
			case 113:
				skillName = "shp_cAttack3";
				break;
			case 114:
				skillName = "shp_cAttack4";
				break;
			case 121:
                skillName = "shp_harmonicDiffuse1";
				break;
			case 122:
                skillName = "shp_harmonicDiffuse2";
				break;
			case 123:
                skillName = "shp_harmonicDiffuse3";
				break;
			case 124:
                skillName = "shp_harmonicDiffuse4";
				break;
			case 131:
				skillName = "shp_freeCast1";
				break;
			case 132:
				skillName = "shp_freeCast2";
				break;
			case 141:
				skillName = "shp_statPlus1";
				break;
			case 142:
				skillName = "shp_statPlus2";
				break;
			case 143:
				skillName = "shp_statPlus3";
				break;
			case 144:
				skillName = "shp_statPlus4";
				break;
			case 201:
				skillName = "shp_heal1";
				break;
			case 202:
				skillName = "shp_heal2";
				break;
			case 203:
				skillName = "shp_heal3";
				break;
			case 204:
				skillName = "shp_heal4";
				break;
			case 211:
				skillName = "shp_bless1";
				break;
			case 212:
				skillName = "shp_bless2";
				break;
			case 213:
				skillName = "shp_bless3";
				break;
			case 214:
				skillName = "shp_bless4";
				break;
			case 221:
				skillName = "shp_quickHeal1";
				break;
			case 222:
				skillName = "shp_quickHeal2";
				break;
			// In rows like this one, units digits 3 and 4 move to a second line, here allHeal
			// after quickHeal.
			case 223:
				skillName = "shp_allHeal1";
				break;
			case 224:
				skillName = "shp_allHeal2";
				break;
			case 231:
				skillName = "shp_pacify1";
				break;
			// The pacify and sleep lines interleave: 231 and 233 give pacify ranks, 232 and 234
			// give sleep ranks.
			case 232:
				skillName = "shp_sleep1";
				break;
			case 233:
				skillName = "shp_pacify2";
				break;
			case 234:
				skillName = "shp_sleep2";
				break;
			case 241:
				skillName = "shp_clear1";
				break;
			case 242:
				skillName = "shp_clear2";
				break;
			case 243:
				skillName = "shp_cleanse1";
				break;
			case 244:
				skillName = "shp_allCleanse1";
				break;
			case 251:
				skillName = "shp_overHeal1";
				break;
			case 252:
				skillName = "shp_overHeal2";
				break;
			case 253:
				skillName = "shp_revive1";
				break;
			case 254:
				skillName = "shp_revive2";
				break;
			case 261:
				skillName = "shp_benediction1";
				break;
			case 262:
				skillName = "shp_benediction2";
				break;
			case 263:
				skillName = "shp_benediction3";
				break;
			// Code 264 leaves the benediction line for revert1.
			case 264:
				skillName = "shp_revert1";
				break;
			case 271:
				skillName = "shp_holyLight1";
				break;
			case 272:
				skillName = "shp_holyLight2";
				break;
			case 301:
				skillName = "shp_lightBind1";
				break;
			case 302:
				skillName = "shp_lightBind2";
				break;
			case 303:
				skillName = "shp_lightBind3";
				break;
			case 304:
				skillName = "shp_lightBind4";
				break;
			case 311:
				skillName = "shp_illuminate1";
				break;
			case 312:
				skillName = "shp_illuminate2";
				break;
			case 313:
				skillName = "shp_illuminate3";
				break;
			case 314:
				skillName = "shp_illuminate4";
				break;
			case 321:
				skillName = "shp_feather1";
				break;
			case 322:
				skillName = "shp_feather2";
				break;
			case 323:
				skillName = "shp_allFeather1";
				break;
			case 324:
				skillName = "shp_allFeather2";
				break;
			case 331:
				skillName = "shp_divinitySword1";
				break;
			case 332:
				skillName = "shp_divinitySword2";
				break;
			case 333:
				skillName = "shp_divinitySpear1";
				break;
			case 334:
				skillName = "shp_divinitySpear2";
				break;
			case 341:
				skillName = "shp_sealOfAttack1";
				break;
			case 342:
				skillName = "shp_sealOfDefense2";
				break;
			case 343:
				skillName = "shp_sealOfEarth1";
				break;
			case 344:
				skillName = "shp_sealOfHeaven2";
				break;
			case 351:
				skillName = "shp_repel1";
				break;
			case 352:
				skillName = "shp_repel2";
				break;
			case 353:
				skillName = "shp_reverse1";
				break;
			case 354:
				skillName = "shp_reverse2";
				break;
			case 361:
				skillName = "shp_karma1";
				break;
			case 362:
				skillName = "shp_karma2";
				break;
			case 363:
				skillName = "shp_karma3";
				break;
			case 364:
				skillName = "shp_karma4";
				break;
			case 371:
				skillName = "shp_soulOfArms1";
				break;
			case 372:
				skillName = "shp_soulOfArms2";
				break;
			// In 4xx codes the tens digit picks the tier and the units digit the column: 401, 411,
			// 421, 431 and 441 form column one, and 433 gives "shp_divinityAxe5", whose first
			// setReq argument is 75.
			case 401:
				skillName = "shp_homingLight5";
				break;
			case 411:
				skillName = "shp_whiteBurst5";
				break;
			case 421:
				skillName = "shp_purifyingTear5";
				break;
			case 431:
				skillName = "shp_returnCast5";
				break;
			case 441:
				skillName = "shp_superStatPlus5";
				break;
			case 402:
				skillName = "shp_radiantHeal5";
				break;
			case 412:
				skillName = "shp_gospel5";
				break;
			case 422:
				skillName = "shp_koHeal5";
				break;
			case 432:
				skillName = "shp_lullaby5";
				break;
			case 442:
				skillName = "shp_purify5";
				break;
			case 403:
				skillName = "shp_intenseBind5";
				break;
			case 413:
				skillName = "shp_blindingLight5";
				break;
			case 423:
				skillName = "shp_floatingWing5";
				break;
			case 433:
				skillName = "shp_divinityAxe5";
				break;
			case 443:
				skillName = "shp_edenSanctuary5";
				break;
			case 404:
				skillName = "shp_revisedSkill5";
				break;
			case 414:
				skillName = "shp_revisedMagic5";
				break;
			case 424:
				skillName = "shp_revisedArt5";
				break;
			case 434:
				skillName = "shp_bookBash5";
				break;
			case 444:
				skillName = "shp_worldEncarta5";
				break;
		}
		// Returns only the name; callers who need the skill data pass it to getSkill.
		return skillName;
	}
}
