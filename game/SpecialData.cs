/*
 * Builds item records for special command codes. getData creates a new ItemClass, sets its display
 * name by comparing the code against a fixed table, then fills its description from a lookup
 * chosen by the saved "language" preference. Name and description are resolved separately, so a
 * code with no name match still gets passed to the description lookup. Main holds no logic.
 */
using Boo.Lang;
using Boo.Lang.Runtime;
using System;
using UnityEngine;

[Serializable]
public class SpecialData : MonoBehaviour
{
  /// <summary>
  /// Each known code pairs a stat or action with a tier from 1 to 4; for example "s_atk3" yields
  /// the name "Attack3". The random codes use the "r_" prefix rather than "s_".
  /// </summary>
  public static ItemClass getData(string nCommand)
  {
    // A new instance is created on every call, so changes a caller makes to the result do not
    // carry over to later calls.
    ItemClass itemClass = new ItemClass();
    string str = nCommand;
    // Comparisons are exact and case-sensitive: "S_ATK3" or a null code matches no branch, and the
    // name keeps whatever value ItemClass starts with.
    if (str == "s_rnw1")
      itemClass.name = "Renew1";
    else if (str == "s_rnw2")
      itemClass.name = "Renew2";
    else if (str == "s_rnw3")
      itemClass.name = "Renew3";
    else if (str == "s_rnw4")
      itemClass.name = "Renew4";
    else if (str == "s_rsl1")
      itemClass.name = "Reslot1";
    else if (str == "s_rsl2")
      itemClass.name = "Reslot2";
    else if (str == "s_rsl3")
      itemClass.name = "Reslot3";
    else if (str == "s_rsl4")
      itemClass.name = "Reslot4";
    else if (str == "s_asl1")
      itemClass.name = "Addslot1";
    else if (str == "s_asl2")
      itemClass.name = "Addslot2";
    else if (str == "s_asl3")
      itemClass.name = "Addslot3";
    else if (str == "s_asl4")
      itemClass.name = "Addslot4";
    else if (str == "s_rpc1")
      itemClass.name = "Replica1";
    else if (str == "s_rpc2")
      itemClass.name = "Replica2";
    else if (str == "s_rpc3")
      itemClass.name = "Replica3";
    else if (str == "s_rpc4")
      itemClass.name = "Replica4";
    else if (str == "r_srd1")
      itemClass.name = "Random1";
    else if (str == "r_srd2")
      itemClass.name = "Random2";
    else if (str == "r_srd3")
      itemClass.name = "Random3";
    else if (str == "r_srd4")
      itemClass.name = "Random4";
    else if (str == "s_atk1")
      itemClass.name = "Attack1";
    else if (str == "s_atk2")
      itemClass.name = "Attack2";
    else if (str == "s_atk3")
      itemClass.name = "Attack3";
    else if (str == "s_atk4")
      itemClass.name = "Attack4";
    else if (str == "s_def1")
      itemClass.name = "Defend1";
    else if (str == "s_def2")
      itemClass.name = "Defend2";
    else if (str == "s_def3")
      itemClass.name = "Defend3";
    else if (str == "s_def4")
      itemClass.name = "Defend4";
    else if (str == "s_agi1")
      itemClass.name = "Agility1";
    else if (str == "s_agi2")
      itemClass.name = "Agility2";
    else if (str == "s_agi3")
      itemClass.name = "Agility3";
    else if (str == "s_agi4")
      itemClass.name = "Agility4";
    else if (str == "s_vit1")
      itemClass.name = "Vitality1";
    else if (str == "s_vit2")
      itemClass.name = "Vitality2";
    else if (str == "s_vit3")
      itemClass.name = "Vitality3";
    else if (str == "s_vit4")
      itemClass.name = "Vitality4";
    else if (str == "s_mag1")
      itemClass.name = "Magic1";
    else if (str == "s_mag2")
      itemClass.name = "Magic2";
    else if (str == "s_mag3")
      itemClass.name = "Magic3";
    else if (str == "s_mag4")
      itemClass.name = "Magic4";
    else if (str == "s_cha1")
      itemClass.name = "Charisma1";
    else if (str == "s_cha2")
      itemClass.name = "Charisma2";
    else if (str == "s_cha3")
      itemClass.name = "Charisma3";
    else if (str == "s_cha4")
      itemClass.name = "Charisma4";
    else if (str == "s_tal1")
      itemClass.name = "Talent1";
    else if (str == "s_tal2")
      itemClass.name = "Talent2";
    else if (str == "s_tal3")
      itemClass.name = "Talent3";
    else if (str == "s_tal4")
      itemClass.name = "Talent4";
    else if (str == "s_lck1")
      itemClass.name = "Luck1";
    else if (str == "s_lck2")
      itemClass.name = "Luck2";
    else if (str == "s_lck3")
      itemClass.name = "Luck3";
    else if (str == "s_lck4")
      itemClass.name = "Luck4";
    // The saved language index defaults to 0 when the key has never been stored. Only 0 and 1 are
    // handled; any other value leaves des unset.
    switch (PlayerPrefs.GetInt("language", 0))
    {
      case 0:
        // For example, with language 0 and code "s_atk3", the description comes from
        // SpecialData_th.getDes("s_atk3").
        itemClass.des = itemClass.des = SpecialData_th.getDes(nCommand);
        break;
      case 1:
        // The untouched nCommand is passed here, so the description lookup sees exactly the code
        // the caller gave.
        itemClass.des = itemClass.des = SpecialData_eng.getDes(nCommand);
        break;
    }
    return itemClass;
  }

  /// <summary>
  /// Empty entry point of the script class; the data is reached only through getData.
  /// </summary>
  public virtual void Main()
  {
  }
}
