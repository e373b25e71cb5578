/*
 * Rolls a random grade number, shifted by a global pack bonus when a GlobalStatManager instance
 * exists. It also maps grade enum values to per-grade DPS figures held in MFDefine.GlobalData and
 * gives each grade's display name. The int overload of GetGradeDps casts to the enum and delegates
 * to the enum overload.
 */
using UnityEngine;

public static class MFUnitUtil
{
    public static int GetRandomGrade()
    {
        int grade = 1;
        // Random.Range with ints excludes the max, so the roll is 0..99. The bonus is truncated to
        // int and subtracted, so a positive bonus lowers the roll toward the higher grades.
        int randomValue = Random.Range(0, 100) - (GlobalStatManager.instance != null ? (int)GlobalStatManager.instance.AddRandomPackPercent : 0);

        // With no bonus, a roll of 0 gives 4 (1%), 1–2 gives 3 (2%), 3–19 gives 2 (17%) and 20–99
        // stays 1. A bonus of 5 turns a roll of 7 into 2, so grade 3. Negative results land in
        // grade 4.
        if (randomValue < 1)
        {
            grade = 4;
        }
        else if (randomValue < 3)
        {
            grade = 3;
        }
        else if (randomValue < 20)
        {
            grade = 2;
        }

        return grade;
    }

    public static float GetGradeDps(int grade)
    {
        // The int is cast without a range check; a value matching no listed grade falls through
        // the switch and yields 0.
        return GetGradeDps((MFDefine.UNIT_GRADE)(grade));
    }

    public static float GetGradeDps(MFDefine.UNIT_GRADE grade)
    {
        float gradeDps = 0.0f;

        switch (grade)
        {
            case MFDefine.UNIT_GRADE.A:
                {
                    gradeDps = MFDefine.GlobalData._adps;
                }
                break;
            case MFDefine.UNIT_GRADE.B:
                {
                    gradeDps = MFDefine.GlobalData._bdps;
                }
                break;
            case MFDefine.UNIT_GRADE.C:
                {
                    gradeDps = MFDefine.GlobalData._cdps;
                }
                break;
            case MFDefine.UNIT_GRADE.D:
                {
                    gradeDps = MFDefine.GlobalData._ddps;
                }
                break;
            case MFDefine.UNIT_GRADE.S:
                {
                    gradeDps = MFDefine.GlobalData._sdps;
                }
                break;
            case MFDefine.UNIT_GRADE.SS:
                {
                    gradeDps = MFDefine.GlobalData._ssdps;
                }
                break;
            case MFDefine.UNIT_GRADE.SSS:
                {
                    gradeDps = MFDefine.GlobalData._sssdps;
                }
                break;
        }

        return gradeDps;
    }

    public static string GetGradeName(MFDefine.UNIT_GRADE grade)
    {
        // Returns the member's identifier, such as SSS; an undefined numeric value prints as its
        // digits.
        return grade.ToString();
    }
}
