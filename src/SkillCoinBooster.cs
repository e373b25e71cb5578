/*
 * Once a main enemy exists, grants the owner the coin booster status for the row's duration,
 * announcing it with a guide message and a touch guide near the enemy battle point. The status,
 * the guide and the temporary anchor object are all removed together when the duration ends.
 */
using System.Collections;
using GoogleFu;
using UnityEngine;
public class SkillCoinBooster : SkillBase {

    MFSkillCoinBoosterRow Row;

    public override string _skillName { get { return Row._name; } }
    protected override float _skillDelay { get { return Row._delay; } }

    protected override bool OnInitialized(IGoogleFuDB db, int skill_level)
    {
        if (!(db is MFSkillCoinBooster))
            return false;

        Row = (db as MFSkillCoinBooster).Rows.Find(e => e._level == skill_level);
        return Row != null;
    }

    protected override IEnumerator OnExecute()
    {
        while (UnitManager.MainEnemy == null) {
            yield return 0; 
        }

        Owner.AddUnitStatus(UnitBase.STATUS.COIN_BOOSTER);

        var ui = UiForm.GetUI(MFDefine.UI_CONTENT_TYPE.MAIN) as UIContentMain;
        if(ui != null)
            ui.AddGuideMessage(MFUtil.Translation("GUIDE_LUCKY", Row._level.ToString(), Row._duration.ToString("N0")), Row._duration, UIContentMain.GUIDE_MESSAGE_OPTION.SHOW_NOW);

        GameObject touch_guide = null;
        var dump_go = new GameObject("dump");
        // An empty object serves as the anchor for the touch guide, which is shifted 3 units down
        // below.
        dump_go.transform.position = BackgroundManager.instance.GetEnemyBattlePoint();
        touch_guide = MFUtil.ShowBossTouchGuide(dump_go);

        var comp = touch_guide.GetComponent<Convert2DTo3D>();
        comp.AddPosition = Vector3.down * 3f;
        yield return new WaitForSeconds(Row._duration);
        if(comp != null)
            comp.Remove();

        Destroy(dump_go);
        Owner.RemoveUnitState(UnitBase.STATUS.COIN_BOOSTER);
    }
}
