/*
 * Builds in-memory descriptions of units from table rows. The UnitDescription constructor looks up
 * a unit's row and gathers the level rows that share its _orgid, sorted by level. It wraps each of
 * those rows in a UnitLevelDescription, which builds a UnitSkillDescription for each "name,level"
 * skill entry. A unit that finishes construction without an early return registers itself in a
 * static list and a static map, both emptied by Clear. Stat and experience queries then read those
 * level rows by 1-based level number.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using System.Linq;
using GoogleFu;

[Serializable]
public class UnitSkillDescription
{
    public string SkillName = string.Empty;
    private string OrgSkillTextDescription = string.Empty;
    private string[] SkillTextParams;
    private string SkillTextParam1 = string.Empty;
    private string SkillTextParam2 = string.Empty;
    public int SkillLevel;
    public float SkillDelay;
    public MFDefine.SkillData SkillData;

    /// <summary>
    /// When the skill data or its level row is missing, this logs and returns, leaving the name
    /// empty and SkillLevel at 0. The row key is built from the level, so level 3 looks up "LV_3".
    /// </summary>
    public UnitSkillDescription(string skill_name, int skill_level)
    {
        SkillData = MFDefine.GetSkillData(skill_name);
        if (SkillData == null)
        {
            Debug.LogError("SkillData is null : " + skill_name);
            return;
        }
        var skill_row = SkillData.DB.GetGenRow("LV_" + skill_level);
        if (skill_row == null)
        {
            Debug.LogError("could not find SkillRow : " + skill_name + " " + skill_level + " level.");
            return;
        }
        SkillLevel = skill_level;
        SkillName = skill_row.GetStringData("name");
        // float.Parse throws when the delay cell is not a number.
        SkillDelay = float.Parse(skill_row.GetStringData("delay"));
        OrgSkillTextDescription = skill_row.GetStringData("description");
        SkillTextParam1 = skill_row.GetStringData("Param1");
        SkillTextParam2 = skill_row.GetStringData("Param2");
    }

    /// <summary>
    /// Recomputed on every read by passing the stored description with Param1 and Param2 to
    /// MFUtil.Translation.
    /// </summary>
    public string SkillTextDescription
    {
        get
        {
            return MFUtil.Translation(this.OrgSkillTextDescription,
                new string[] { SkillTextParam1, SkillTextParam2 });
        }
    }
}

[Serializable]
public class UnitLevelDescription
{
    public string Name = string.Empty;
    public int Level;
    public GoogleFu.MFUnitLevelRow LevelDataRow;
    public List<UnitSkillDescription> SkillList = new List<UnitSkillDescription>();

    public UnitLevelDescription(GoogleFu.MFUnitLevelRow level_row)
    {
        if (level_row == null)
        {
            Debug.LogError("level_row is null.");
            return;
        }

        LevelDataRow = level_row;
        Name = level_row._id;
        Level = level_row._level;
        // Each entry must read "name,level". For example, "Fireball,2" gives skill "Fireball" at
        // level 2. Entries with a different comma count or a non-integer level are logged and
        // skipped.
        foreach (var skill_info_string in LevelDataRow._skills)
        {
            int skill_level = 0;
            var skill_info = skill_info_string.Split(',');
            if (skill_info.Length != 2 || !Int32.TryParse(skill_info[1], out skill_level))
            {
                Debug.LogError("skill format is invalid : " + skill_info_string + "(" + LevelDataRow._unitid + "/" + LevelDataRow._level + ")");
                continue;
            }
            SkillList.Add(new UnitSkillDescription(skill_info[0], skill_level));
        }
    }
}

[Serializable]
public class UnitDescription
{
    public string Name = string.Empty;
    public MFUnitRow UnitDataRow;
    public List<UnitLevelDescription> LevelDescriptionList = new List<UnitLevelDescription>();

    public static List<UnitDescription> UnitDescriptionList = new List<UnitDescription>();
    public static Dictionary<string, UnitDescription> UnitDescriptionMap = new Dictionary<string, UnitDescription>();

    public int MaxLevel = 0;

    public static void Clear()
    {
        UnitDescriptionList.Clear();
        UnitDescriptionMap.Clear();
    }

    public UnitDescription(string unit_id)
    {
        Name = unit_id;
        UnitDataRow = MFUnit.Instance.GetRow(unit_id);
        if (UnitDataRow == null)
        {
            Debug.LogError("could not find MFUnitRow from unit_id : " + unit_id);
            return;
        }
        // Level rows are matched on the unit row's _orgid, not on unit_id.
        var level_row_list = MFUnitLevel.Instance.Rows.Where(e => e._unitid == UnitDataRow._orgid).OrderBy(e => e._level).ToList();
        for (var i = 0; i < level_row_list.Count; ++i)
        {
            var row = level_row_list[i];
            // Levels must run 1, 2, 3 with no gap. With rows 1, 2 and 4, the loop stops at index 2
            // and keeps levels 1–2 with MaxLevel 2. The unit is then never registered in the
            // static list and map.
            if (row._level != i + 1)
            {
                Debug.LogError("could not find unit_row_level : " + unit_id + " Lv (" + (i + 1) + ")");
                return;
            }
            LevelDescriptionList.Add(new UnitLevelDescription(row));
            MaxLevel = i + 1;
        }
        UnitDescriptionList.Add(this);
        // Dictionary.Add throws if this unit_id was already registered since the last Clear.
        UnitDescriptionMap.Add(unit_id, this);
    }

    public string UnitID { get { return UnitDataRow._id; } }

    public float Dps(int level)
    {
        // Turns the 1-based level into a list index; levels past the list return -1.
        level--;
        if (LevelDescriptionList.Count <= level)
        {
            return -1f;
        }
        var org_dps = MFUnitUtil.GetGradeDps((MFDefine.UNIT_GRADE)UnitDataRow._grade);
        // The grade's base DPS is raised by the row's percentage. For example, a base of 100 and
        // _adddpspercent 25 gives 100 + 100 × 25 × 0.01 = 125.
        return org_dps + org_dps * LevelDescriptionList[level].LevelDataRow._adddpspercent * 0.01f;
    }

    public float HP(int level)
    {
        level--;
        if (LevelDescriptionList.Count <= level)
        {
            return -1f;
        }
        var unit_level_info = LevelDescriptionList[level];
        return unit_level_info.LevelDataRow._hp;
    }

    public float Evade(int level)
    {
        level--;
        if (LevelDescriptionList.Count <= level)
        {
            return -1f;
        }
        var unit_level_info = LevelDescriptionList[level];
        return unit_level_info.LevelDataRow._evadepercent;
    }

    public float Critical(int level)
    {
        level--;
        if (LevelDescriptionList.Count <= level)
        {
            return -1f;
        }
        var unit_level_info = LevelDescriptionList[level];
        return unit_level_info.LevelDataRow._criticalpercent;
    }

    public UnitLevelDescription GetLevelDescription(int level)
    {
        // Above MaxLevel this returns null. Otherwise it searches by the Level field and also
        // returns null when no entry matches.
        if (level > MaxLevel)
        {
            Debug.LogError(UnitID + " : max level is " + MaxLevel + " ( overranged level requested " + level + " )");
            return null;
        }

        return LevelDescriptionList.Find(e => e.Level == level);
    }

    public bool IsLevelExist(int level)
    {
        return level <= MaxLevel;
    }

    /// <summary>
    /// Returns level i when threshold(i) &lt;= exp &lt; threshold(i+1), and the last level when exp
    /// reaches its threshold. With thresholds 0, 100 and 250, exp 150 gives level 2 and exp 300
    /// gives level 3.
    /// </summary>
    public int GetLevelByExp(int exp)
    {
        for (var i = 0; i < LevelDescriptionList.Count; ++i )
        {
            if (i + 1 >= LevelDescriptionList.Count)
            {
                // max
                if (LevelDescriptionList[i].LevelDataRow._levelupexp <= exp)
                {
                    return LevelDescriptionList[i].Level;
                }
                else
                {
                    // Reached when exp is below every matching range, such as below the first
                    // threshold. In that case, and when the list is empty, the method falls
                    // through to return 1.
                    Debug.LogError("could not find exp_level : " + UnitID + " , " + exp);
                    break;
                }
            }

            var level_desc = LevelDescriptionList[i];
            var next_level_desc = LevelDescriptionList[i + 1];
            if( level_desc.LevelDataRow._levelupexp <= exp && exp < next_level_desc.LevelDataRow._levelupexp )
            {
                return level_desc.Level;
            }
        }
        return 1;
    }

    /// <summary>
    /// Returns the _levelupexp threshold of the given level, or -1 when no level description has
    /// that number.
    /// </summary>
    public int GetMinExpForLevel(int level)
    {
        UnitLevelDescription level_info = LevelDescriptionList.Find(e => e.Level == level);
        if(level_info == null)
        {
            return -1;
        }
        return level_info.LevelDataRow._levelupexp;
    }
}
