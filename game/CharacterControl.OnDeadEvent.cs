/*
 * Advances the local player's kill-count quest when a character dies, then applies the death
 * itself according to whether this client owns the character. The quest part runs on every call,
 * whatever the owner. It picks the branch for PlayerData.QuestID, checks this character's Type
 * against that quest's targets, raises the count in PlayerData.QuestState up to a cap, reports it
 * through Game.sendQuestUpdate and shows it on screen and in system chat. Negative IDs reuse the
 * targets of the matching positive IDs, usually with higher caps, and several quests pack two or
 * three counters into the one QuestState integer. The owned or remote part then counts the death
 * once per character through zCounted, and resetHate runs last on both paths.
 */
using System.Collections;
using UnityEngine;

public partial class CharacterControl : MonoBehaviour
{
    /// <summary>
    /// evData is read only on the remote path, where it supplies the death position under byte keys
    /// 122 to 124 and the rotation under 126 to 128. Because the quest check comes before the
    /// isMine test, a death counts toward the local player's quest whichever client owns the dying
    /// character.
    /// </summary>
    public virtual void onDeadEvent(Hashtable evData)
    {
        // QuestID is read once. An ID with no branch below skips all quest progress and goes
        // straight to the death handling.
        int quest = PlayerData.QuestID;

        if (quest == 10)
        {
            // The count rises only while it is below 30, so deaths after the cap change nothing
            // and send no update. In the single-counter quests the update is sent before the
            // screen and chat messages, using the new value; the 30th kill moves the state from 29
            // to 30 and shows 30/30.
            if (PlayerData.QuestState < 30 && (Type == "NinjaBug_r" || Type == "NinjaBug_g" || Type == "NinjaBug_y" || Type == "NinjaBug_y" || Type == "NinjaBug_b" || Type == "NinjaBug_k"))
            {
                PlayerData.QuestState++;
                Game.sendQuestUpdate(PlayerData.QuestState);
                Camera.main.SendMessage("newGameMessage", "Quest Objective: Eliminate NinjaBug: " + PlayerData.QuestState + "/30");
                Chat.SubmitChat("none", "NinjaBug Eliminated:" + PlayerData.QuestState + "/30", eChatType.system, eChatMode.system);
            }
        }
        else if (quest == -10)
        {
            // Same targets as quest 10, with a cap of 50 instead of 30.
            if (PlayerData.QuestState < 50 && (Type == "NinjaBug_r" || Type == "NinjaBug_g" || Type == "NinjaBug_y" || Type == "NinjaBug_y" || Type == "NinjaBug_b" || Type == "NinjaBug_k"))
            {
                PlayerData.QuestState++;
                Game.sendQuestUpdate(PlayerData.QuestState);
                Camera.main.SendMessage("newGameMessage", "Quest Objective: Eliminate NinjaBug: " + PlayerData.QuestState + "/50");
                Chat.SubmitChat("none", "NinjaBug Eliminated:" + PlayerData.QuestState + "/50", eChatType.system, eChatMode.system);
            }
        }
        else if (quest == 11)
        {
            // Only the two listed LeafBug types count. The cap is 15 here and 25 for quest -11.
            if (PlayerData.QuestState < 15 && (Type == "LeafBug_r" || Type == "LeafBug_b"))
            {
                PlayerData.QuestState++;
                Game.sendQuestUpdate(PlayerData.QuestState);
                Camera.main.SendMessage("newGameMessage", "Quest Objective: Eliminate LeafBug: " + PlayerData.QuestState + "/15");
                Chat.SubmitChat("none", "LeafBug Eliminated:" + PlayerData.QuestState + "/15", eChatType.system, eChatMode.system);
            }
        }
        else if (quest == -11)
        {
            if (PlayerData.QuestState < 25 && (Type == "LeafBug_r" || Type == "LeafBug_b"))
            {
                PlayerData.QuestState++;
                Game.sendQuestUpdate(PlayerData.QuestState);
                Camera.main.SendMessage("newGameMessage", "Quest Objective: Eliminate LeafBug: " + PlayerData.QuestState + "/25");
                Chat.SubmitChat("none", "LeafBug Eliminated:" + PlayerData.QuestState + "/25", eChatType.system, eChatMode.system);
            }
        }
        else if (quest == 19)
        {
            // SamuraiBug1 to SamuraiBug3 count toward one total, capped at 20 here and 40 for -19.
            if (PlayerData.QuestState < 20 && (Type == "SamuraiBug1" || Type == "SamuraiBug2" || Type == "SamuraiBug3"))
            {
                PlayerData.QuestState++;
                Game.sendQuestUpdate(PlayerData.QuestState);
                Camera.main.SendMessage("newGameMessage", "Quest Objective: Eliminate SamuraiBug: " + PlayerData.QuestState + "/20");
                Chat.SubmitChat("none", "SamuraiBug Eliminated:" + PlayerData.QuestState + "/20", eChatType.system, eChatMode.system);
            }
        }
        else if (quest == -19)
        {
            if (PlayerData.QuestState < 40 && (Type == "SamuraiBug1" || Type == "SamuraiBug2" || Type == "SamuraiBug3"))
            {
                PlayerData.QuestState++;
                Game.sendQuestUpdate(PlayerData.QuestState);
                Camera.main.SendMessage("newGameMessage", "Quest Objective: Eliminate SamuraiBug: " + PlayerData.QuestState + "/40");
                Chat.SubmitChat("none", "SamuraiBug Eliminated:" + PlayerData.QuestState + "/40", eChatType.system, eChatMode.system);
            }
        }
        else if (quest == 23)
        {
            // Only NeedleBug_w counts, capped at 3, or 7 for -23. Both variants also log the new
            // state before sending it.
            if (PlayerData.QuestState < 3 && Type == "NeedleBug_w")
            {
                PlayerData.QuestState++;
                Debug.Log("Quest 23 State:" + PlayerData.QuestState);
                Game.sendQuestUpdate(PlayerData.QuestState);
                Camera.main.SendMessage("newGameMessage", "Quest Objective: Capture Rainbow NeedleBug: " + PlayerData.QuestState + "/3");
                Chat.SubmitChat("none", "Capture Rainbow NeedleBug:" + PlayerData.QuestState + "/3", eChatType.system, eChatMode.system);
            }
        }
        else if (quest == -23)
        {
            if (PlayerData.QuestState < 7 && Type == "NeedleBug_w")
            {
                PlayerData.QuestState++;
                Debug.Log("Quest -23 State:" + PlayerData.QuestState);
                Game.sendQuestUpdate(PlayerData.QuestState);
                Camera.main.SendMessage("newGameMessage", "Quest Objective: Capture Rainbow NeedleBug: " + PlayerData.QuestState + "/7");
                Chat.SubmitChat("none", "Capture Rainbow NeedleBug:" + PlayerData.QuestState + "/7", eChatType.system, eChatMode.system);
            }
        }
        else if (quest == 29)
        {
            // QuestState holds two counters: the FatBug count in the hundreds and the SandBug
            // count in the part below 100, as the write-back fb * 100 + sb shows. Both caps stay
            // under 100 (40 here, 70 in -29), so the lower counter never carries into the
            // hundreds.
            var fb = Math.div(PlayerData.QuestState, 100f);
            var sb = (PlayerData.QuestState % 100);
            // Both tests run, but one Type can match at most one of them, so a single death raises
            // at most one counter.
            if (fb < 15 && (Type == "FatBug_g" || Type == "FatBug_b" || Type == "FatBug_y"))
            {
                fb++;
                Camera.main.SendMessage("newGameMessage", "Quest Objective: Eliminate FatBug: " + fb + "/15");
                Chat.SubmitChat("none", "FatBug Eliminated: " + fb + "/15", eChatType.system, eChatMode.system);
            }
            if (sb < 40 && (Type == "SandBug_r" || Type == "SandBug_b"))
            {
                sb++;
                Camera.main.SendMessage("newGameMessage", "Quest Objective: Eliminate SandBug: " + sb + "/40");
                Chat.SubmitChat("none", "SandBug Eliminated: " + sb + "/40", eChatType.system, eChatMode.system);
            }

            // The packed value grows only when a counter moved, so an unrelated or capped kill
            // writes and sends nothing. Example: FatBug 12 and SandBug 7 are stored as 1207. A
            // SandBug_b death makes sb 8, so 1208 is stored and sent; a later FatBug_g gives 1308.
            if ((fb * 100 + sb) > PlayerData.QuestState)
            {
                Debug.Log("Quest 29 State:" + fb + "/" + sb);
                PlayerData.QuestState = fb * 100 + sb;
                Game.sendQuestUpdate(PlayerData.QuestState);
            }
        }
        else if (quest == -29)
        {
            // Same packing as quest 29, with caps of 25 for FatBug and 70 for SandBug.
            var fb = Math.div(PlayerData.QuestState, 100f);
            var sb = (PlayerData.QuestState % 100);
            if (fb < 25 && (Type == "FatBug_g" || Type == "FatBug_b" || Type == "FatBug_y"))
            {
                fb++;
                Camera.main.SendMessage("newGameMessage", "Quest Objective: Eliminate FatBug: " + fb + "/25");
                Chat.SubmitChat("none", "FatBug Eliminated: " + fb + "/25", eChatType.system, eChatMode.system);
            }
            if (sb < 70 && (Type == "SandBug_r" || Type == "SandBug_b"))
            {
                sb++;
                Camera.main.SendMessage("newGameMessage", "Quest Objective: Eliminate SandBug: " + sb + "/70");
                Chat.SubmitChat("none", "SandBug Eliminated: " + sb + "/70", eChatType.system, eChatMode.system);
            }
            if ((fb * 100 + sb) > PlayerData.QuestState)
            {
                Debug.Log("Quest -29 State:" + fb + "/" + sb);
                PlayerData.QuestState = fb * 100 + sb;
                Game.sendQuestUpdate(PlayerData.QuestState);
            }
        }
        else if (quest == 36)
        {
            // WormBug kills sit in the hundreds and FudaBug kills below 100. WormBug and WormBug_p
            // both count.
            var wb = Math.div(PlayerData.QuestState, 100f);
            var fub = (PlayerData.QuestState % 100);
            if (wb < 7 && (Type == "WormBug" || Type == "WormBug_p"))
            {
                wb++;
                Camera.main.SendMessage("newGameMessage", "Quest Objective: Eliminate WormBug: " + wb + "/7");
                Chat.SubmitChat("none", "WormBug Eliminated: " + wb + "/7", eChatType.system, eChatMode.system);
            }
            if (fub < 25 && (Type == "FudaBug_r" || Type == "FudaBug_b"))
            {
                fub++;
                Camera.main.SendMessage("newGameMessage", "Quest Objective: Eliminate FudaBug: " + fub + "/25");
                Chat.SubmitChat("none", "FudaBug Eliminated: " + fub + "/25", eChatType.system, eChatMode.system);
            }

            // Example: 325 means 3 WormBugs and 25 FudaBugs. Another FudaBug leaves fub at its
            // cap, the sum stays 325 and no update goes out. A WormBug instead gives 425.
            if ((wb * 100 + fub) > PlayerData.QuestState)
            {
                Debug.Log("Quest 36 State:" + wb + "/" + fub);
                PlayerData.QuestState = wb * 100 + fub;
                Game.sendQuestUpdate(PlayerData.QuestState);
            }
        }
        else if (quest == -36)
        {
            // Caps of 10 WormBugs and 40 FudaBugs, packed the same way as quest 36.
            var wb = Math.div(PlayerData.QuestState, 100f);
            var fub = (PlayerData.QuestState % 100);
            if (wb < 10 && (Type == "WormBug" || Type == "WormBug_p"))
            {
                wb++;
                Camera.main.SendMessage("newGameMessage", "Quest Objective: Eliminate WormBug: " + wb + "/10");
                Chat.SubmitChat("none", "WormBug Eliminated: " + wb + "/10", eChatType.system, eChatMode.system);
            }
            if (fub < 40 && (Type == "FudaBug_r" || Type == "FudaBug_b"))
            {
                fub++;
                Camera.main.SendMessage("newGameMessage", "Quest Objective: Eliminate FudaBug: " + fub + "/40");
                Chat.SubmitChat("none", "FudaBug Eliminated: " + fub + "/40", eChatType.system, eChatMode.system);
            }
            if ((wb * 100 + fub) > PlayerData.QuestState)
            {
                Debug.Log("Quest -36 State:" + wb + "/" + fub);
                PlayerData.QuestState = wb * 100 + fub;
                Game.sendQuestUpdate(PlayerData.QuestState);
            }
        }
        else if (quest == 45)
        {
            // Shade1 to Shade4 all count toward one shared total, capped at 36, or 60 for -45.
            if (PlayerData.QuestState < 36 && (Type == "Shade1" || Type == "Shade2" || Type == "Shade3" || Type == "Shade4"))
            {
                PlayerData.QuestState++;
                Debug.Log("Update Quest 45 State:" + PlayerData.QuestState);
                Game.sendQuestUpdate(PlayerData.QuestState);
                Camera.main.SendMessage("newGameMessage", "Quest Objective: Eliminate Shade: " + PlayerData.QuestState + "/36");
                Chat.SubmitChat("none", "Shade Eliminated:" + PlayerData.QuestState + "/36", eChatType.system, eChatMode.system);
            }
        }
        else if (quest == -45)
        {
            if (PlayerData.QuestState < 60 && (Type == "Shade1" || Type == "Shade2" || Type == "Shade3" || Type == "Shade4"))
            {
                PlayerData.QuestState++;
                Debug.Log("Update Quest -45 State:" + PlayerData.QuestState);
                Game.sendQuestUpdate(PlayerData.QuestState);
                Camera.main.SendMessage("newGameMessage", "Quest Objective: Eliminate Shade: " + PlayerData.QuestState + "/60");
                Chat.SubmitChat("none", "Shade Eliminated:" + PlayerData.QuestState + "/60", eChatType.system, eChatMode.system);
            }
        }
        else if (quest == 58)
        {
            // CutBot kills sit in the hundreds and CarryBot kills below 100. Here the upper
            // counter has the larger cap, so 1005 means both counters are done.
            var cb = Math.div(PlayerData.QuestState, 100f);
            var cb2 = (PlayerData.QuestState % 100);
            if (cb < 10 && (Type == "CutBot"))
            {
                cb++;
                Camera.main.SendMessage("newGameMessage", "Quest Objective: Eliminate CutBot: " + cb + "/10");
                Chat.SubmitChat("none", "CutBot Eliminated: " + cb + "/10", eChatType.system, eChatMode.system);
            }
            // The Type must match exactly. Each CarryBot death raises cb2, up to 5.
            if (cb2 < 5 && (Type == "CarryBot"))
            {
                cb2++;
                Camera.main.SendMessage("newGameMessage", "Quest Objective: Eliminate CarryBot: " + cb2 + "/5");
                Chat.SubmitChat("none", "CarryBot Eliminated: " + cb2 + "/5", eChatType.system, eChatMode.system);
            }

            if ((cb * 100 + cb2) > PlayerData.QuestState)
            {
                Debug.Log("Quest 58 State:" + cb + "/" + cb2);
                PlayerData.QuestState = cb * 100 + cb2;
                Game.sendQuestUpdate(PlayerData.QuestState);
            }
        }
        else if (quest == -58)
        {
            var cb = Math.div(PlayerData.QuestState, 100f);
            var cb2 = (PlayerData.QuestState % 100);
            // Caps of 20 CutBots and 15 CarryBots, so 2015 is the finished state.
            if (cb < 20 && (Type == "CutBot"))
            {
                cb++;
                Camera.main.SendMessage("newGameMessage", "Quest Objective: Eliminate CutBot: " + cb + "/20");
                Chat.SubmitChat("none", "CutBot Eliminated: " + cb + "/20", eChatType.system, eChatMode.system);
            }
            if (cb2 < 15 && (Type == "CarryBot"))
            {
                cb2++;
                Camera.main.SendMessage("newGameMessage", "Quest Objective: Eliminate CarryBot: " + cb2 + "/15");
                Chat.SubmitChat("none", "CarryBot Eliminated: " + cb2 + "/15", eChatType.system, eChatMode.system);
            }
            if ((cb * 100 + cb2) > PlayerData.QuestState)
            {
                Debug.Log("Quest -58 State:" + cb + "/" + cb2);
                PlayerData.QuestState = cb * 100 + cb2;
                Game.sendQuestUpdate(PlayerData.QuestState);
            }
        }
        else if (quest == 60)
        {
            // Only PaperBug3 counts, capped at 5, or 10 for -60.
            if (PlayerData.QuestState < 5 && Type == "PaperBug3")
            {
                PlayerData.QuestState++;
                Debug.Log("Update Quest 60 State:" + PlayerData.QuestState);
                Game.sendQuestUpdate(PlayerData.QuestState);
                Camera.main.SendMessage("newGameMessage", "Quest Objective: Eliminate PaperBug3: " + PlayerData.QuestState + "/5");
                Chat.SubmitChat("none", "PaperBug3 Eliminated:" + PlayerData.QuestState + "/5", eChatType.system, eChatMode.system);
            }
        }
        else if (quest == -60)
        {
            if (PlayerData.QuestState < 10 && Type == "PaperBug3")
            {
                PlayerData.QuestState++;
                Debug.Log("Update Quest -60 State:" + PlayerData.QuestState);
                Game.sendQuestUpdate(PlayerData.QuestState);
                Camera.main.SendMessage("newGameMessage", "Quest Objective: Eliminate PaperBug3: " + PlayerData.QuestState + "/10");
                Chat.SubmitChat("none", "PaperBug3 Eliminated:" + PlayerData.QuestState + "/10", eChatType.system, eChatMode.system);
            }
        }
        else if (quest == 69)
        {
            // Quest 69 counts BisonCult alone in a plain counter, while -69 below packs BisonCult
            // and PandaCult together.
            if (PlayerData.QuestState < 10 && Type == "BisonCult")
            {
                PlayerData.QuestState++;
                Debug.Log("Update Quest 69 State:" + PlayerData.QuestState);
                Game.sendQuestUpdate(PlayerData.QuestState);
                Camera.main.SendMessage("newGameMessage", "Quest Objective: Eliminate BisonCult: " + PlayerData.QuestState + "/10");
                Chat.SubmitChat("none", "BisonCult Eliminated:" + PlayerData.QuestState + "/10", eChatType.system, eChatMode.system);
            }
        }
        else if (quest == -69)
        {
            {
                // BisonCult kills sit in the hundreds and PandaCult kills below 100, each capped
                // at 10, so the finished state is 1010. The extra braces only add a block scope.
                var bis = Math.div(PlayerData.QuestState, 100f);
                var pan = (PlayerData.QuestState % 100);

                if (bis < 10 && Type == "BisonCult")
                {
                    bis++;
                    Camera.main.SendMessage("newGameMessage", "Quest Objective: Eliminate BisonCult: " + bis + "/10");
                    Chat.SubmitChat("none", "BisonCult Eliminated: " + bis + "/10", eChatType.system, eChatMode.system);
                }

                if (pan < 10 && Type == "PandaCult")
                {
                    pan++;
                    Camera.main.SendMessage("newGameMessage", "Quest Objective: Eliminate PandaCult: " + pan + "/10");
                    Chat.SubmitChat("none", "PandaCult Eliminated: " + pan + "/10", eChatType.system, eChatMode.system);
                }

                // Example: a stored 0 and a PandaCult death give bis 0 and pan 1, so 1 is stored
                // and sent.
                if ((bis * 100 + pan) > PlayerData.QuestState)
                {
                    Debug.Log("Quest -69 State:" + bis + "/" + pan);
                    PlayerData.QuestState = bis * 100 + pan;
                    Game.sendQuestUpdate(PlayerData.QuestState);
                }
            }
        }
        else if (quest == 77)
        {
            // CarrierBot kills sit in the hundreds and FireBot kills below 100. The caps are 3 and
            // 10 here, and 6 and 20 for -77.
            var cb = Math.div(PlayerData.QuestState, 100f);
            var fb = (PlayerData.QuestState % 100);
            if (cb < 3 && (Type == "CarrierBot"))
            {
                cb++;
                Camera.main.SendMessage("newGameMessage", "Quest Objective: Eliminate CarrierBot: " + cb + "/3");
                Chat.SubmitChat("none", "CarrierBot Eliminated: " + cb + "/3", eChatType.system, eChatMode.system);
            }
            if (fb < 10 && (Type == "FireBot"))
            {
                fb++;
                Camera.main.SendMessage("newGameMessage", "Quest Objective: Eliminate FireBot: " + fb + "/10");
                Chat.SubmitChat("none", "FireBot Eliminated: " + fb + "/10", eChatType.system, eChatMode.system);
            }
            if ((cb * 100 + fb) > PlayerData.QuestState)
            {
                Debug.Log("Quest 77 State:" + cb + "/" + fb);
                PlayerData.QuestState = cb * 100 + fb;
                Game.sendQuestUpdate(PlayerData.QuestState);
            }
        }
        else if (quest == -77)
        {
            var cb = Math.div(PlayerData.QuestState, 100f);
            var fb = (PlayerData.QuestState % 100);
            if (cb < 6 && (Type == "CarrierBot"))
            {
                cb++;
                Camera.main.SendMessage("newGameMessage", "Quest Objective: Eliminate CarrierBot: " + cb + "/6");
                Chat.SubmitChat("none", "CarrierBot Eliminated: " + cb + "/6", eChatType.system, eChatMode.system);
            }
            if (fb < 20 && (Type == "FireBot"))
            {
                fb++;
                Camera.main.SendMessage("newGameMessage", "Quest Objective: Eliminate FireBot: " + fb + "/20");
                Chat.SubmitChat("none", "FireBot Eliminated: " + fb + "/20", eChatType.system, eChatMode.system);
            }
            if ((cb * 100 + fb) > PlayerData.QuestState)
            {
                Debug.Log("Quest -77 State:" + cb + "/" + fb);
                PlayerData.QuestState = cb * 100 + fb;
                Game.sendQuestUpdate(PlayerData.QuestState);
            }
        }
        else if (quest == 81)
        {
            // Three counters are packed as decimal digits. The write-back below places position 0
            // (Fungon) in the ones, position 1 (Fungko) in the tens and position 2 (Funga) in the
            // hundreds. Caps of 4 keep each digit below 10, so no counter spills into the next.
            var fung = Math.getDigit(PlayerData.QuestState, 0);
            var goro = Math.getDigit(PlayerData.QuestState, 1);
            var fuji = Math.getDigit(PlayerData.QuestState, 2);

            if (fung < 4 && Type == "Fungon")
            {
                fung++;
                Camera.main.SendMessage("newGameMessage", "Quest Objective: Eliminate Fungon: " + fung + "/4");
                Chat.SubmitChat("none", "Fungon Eliminated: " + fung + "/4", eChatType.system, eChatMode.system);
            }
            if (goro < 4 && Type == "Fungko")
            {
                goro++;
                Camera.main.SendMessage("newGameMessage", "Quest Objective: Eliminate Fungko: " + goro + "/4");
                Chat.SubmitChat("none", "Fungko Eliminated: " + goro + "/4", eChatType.system, eChatMode.system);
            }
            if (fuji < 4 && Type == "Funga")
            {
                fuji++;
                Camera.main.SendMessage("newGameMessage", "Quest Objective: Eliminate Funga: " + fuji + "/4");
                Chat.SubmitChat("none", "Funga Eliminated: " + fuji + "/4", eChatType.system, eChatMode.system);
            } if ((fung + (10 * goro) + (100 * fuji)) > PlayerData.QuestState)
            {
                // Example: 312 means Fungon 2, Fungko 1 and Funga 3. A Fungko death gives 2 + 20 +
                // 300 = 322, which is larger, so it is stored and sent.
                Debug.Log("Quest 81 State:" + fung + "/" + goro + "/" + fuji);
                PlayerData.QuestState = fung + 10 * goro + 100 * fuji;
                Game.sendQuestUpdate(PlayerData.QuestState);
            }
        }
        else if (quest == -81)
        {
            // Same digit packing with caps of 8, still below 10, so each count fits in one digit.
            var fung = Math.getDigit(PlayerData.QuestState, 0);
            var goro = Math.getDigit(PlayerData.QuestState, 1);
            var fuji = Math.getDigit(PlayerData.QuestState, 2);

            if (fung < 8 && Type == "Fungon")
            {
                fung++;
                Camera.main.SendMessage("newGameMessage", "Quest Objective: Eliminate Fungon: " + fung + "/8");
                Chat.SubmitChat("none", "Fungon Eliminated: " + fung + "/8", eChatType.system, eChatMode.system);
            }
            if (goro < 8 && Type == "Fungko")
            {
                goro++;
                Camera.main.SendMessage("newGameMessage", "Quest Objective: Eliminate Fungko: " + goro + "/8");
                Chat.SubmitChat("none", "Fungko Eliminated: " + goro + "/8", eChatType.system, eChatMode.system);
            }
            if (fuji < 8 && Type == "Funga")
            {
                fuji++;
                Camera.main.SendMessage("newGameMessage", "Quest Objective: Eliminate Funga: " + fuji + "/8");
                Chat.SubmitChat("none", "Funga Eliminated: " + fuji + "/8", eChatType.system, eChatMode.system);
            }
            if (fung + (10 * goro) + (100 * fuji) > PlayerData.QuestState)
            {
                Debug.Log("Quest -81 State:" + fung + "/" + goro + "/" + fuji);
                PlayerData.QuestState = fung + 10 * goro + 100 * fuji;
                Game.sendQuestUpdate(PlayerData.QuestState);
            }
        }
        else if (quest == 83)
        {
            // Only MissileBot counts, capped at 30 here and 45 for -83.
            if (PlayerData.QuestState < 30 && (Type == "MissileBot"))
            {
                PlayerData.QuestState++;
                Debug.Log("Update Quest 83 State:" + PlayerData.QuestState);
                Game.sendQuestUpdate(PlayerData.QuestState);
                Camera.main.SendMessage("newGameMessage", "Quest Objective: Eliminate MissileBot: " + PlayerData.QuestState + "/30");
                Chat.SubmitChat("none", "MissileBot Eliminated:" + PlayerData.QuestState + "/30", eChatType.system, eChatMode.system);
            }
        }
        else if (quest == -83)
        {
            if (PlayerData.QuestState < 45 && (Type == "MissileBot"))
            {
                PlayerData.QuestState++;
                Debug.Log("Update Quest -83 State:" + PlayerData.QuestState);
                Game.sendQuestUpdate(PlayerData.QuestState);
                Camera.main.SendMessage("newGameMessage", "Quest Objective: Eliminate MissileBot: " + PlayerData.QuestState + "/45");
                Chat.SubmitChat("none", "MissileBot Eliminated:" + PlayerData.QuestState + "/45", eChatType.system, eChatMode.system);
            }
        }

        // Owned characters and remote copies take different paths. The quest counting above has
        // already run in either case.
        if (isMine)
        {
            // Players, summons and transformed characters are left out. zCounted ensures one
            // character's death is reported only once, even if this event runs again.
            if (!isPlayer && !isSummon && !isTransform && !zCounted)
            {
                // zCounted is set before anything is sent, so a repeated call finds it true and
                // stops.
                zCounted = true;
                Camera.main.SendMessage("onActorDead", gameObject);
                Debug.Log("Sending onActorDead");

                // The loot table uses the int key 21, while the operation data below uses the byte
                // key 21. The two are separate tables for different receivers.
                var loot = new Hashtable();
                loot.Add(21, "none");
                // If no object named NetworkListener exists, Find returns null and this line
                // throws, so the operation below is not sent.
                GameObject.Find("NetworkListener").SendMessage("onAddLoot", loot);

                var dataActor = new Hashtable();
                dataActor.Add((byte)21, Name);
                dataActor.Add((byte)22, "none");
                // Operation code 80 carries the character's Name under key 21 and "none" under key
                // 22. The third argument asks Photon to send it reliably.
                PhotonClient.Connection.OpCustom((byte)80, dataActor, true);
            }
        }
        else
        {
            // On a remote copy, hp is set to 0 locally because the death arrives in the event.
            hp = 0;
            // A missing key yields null from the Hashtable, which Convert.ToSingle turns into 0.
            var px = System.Convert.ToSingle(evData[(byte)122]);
            var py = System.Convert.ToSingle(evData[(byte)123]);
            var pz = System.Convert.ToSingle(evData[(byte)124]);
            var rx = System.Convert.ToSingle(evData[(byte)126]);
            var ry = System.Convert.ToSingle(evData[(byte)127]);
            var rz = System.Convert.ToSingle(evData[(byte)128]);
            // The event carries scaled integers: position by 0.02 and rotation by 0.001. A px of
            // 500 places the body at x = 10, and an rx of 90000 gives 90.
            var pos = new Vector3(0.02f * px, 0.02f * py, 0.02f * pz);
            var rot = new Vector3(0.001f * rx, 0.001f * ry, 0.001f * rz);
            // nTime records when this client applied the death.
            nTime = Time.time;
            // RPC_dead goes to components on this same GameObject, with the position first and the
            // rotation second in the array.
            SendMessage("RPC_dead", new UnityScript.Lang.Array(new object[] { pos, rot }));
            // Remote deaths are counted only for actors numbered 300000 or higher, outside game
            // code 918, and never for players, summons or transforms. zCounted again blocks a
            // second count.
            if (Game.mGameCode != 918 && !isMine && !isPlayer && !isSummon && !isTransform && ActorNr >= 300000 && !zCounted)
            {
                zCounted = true;
                Camera.main.SendMessage("onActorDead", gameObject);
            }
        }

        // Runs after both the owned and the remote path.
        resetHate();

        Debug.Log("onDeadEvent");
    }
}
