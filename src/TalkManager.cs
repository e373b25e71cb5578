/*
 * Shows timed speech balloons over units. On a stage's first substage, PlayTalk reads the stage's
 * talk row, parses each comma-separated line into a TalkInfo and queues it. The CTalk coroutine
 * then plays the entries one by one: each waits its delay, shows a balloon over a random unit of
 * the right team and leader flag, and waits its duration before the next. A second PlayTalk
 * overload shows one balloon over a given unit at once.
 */
using System.Collections;
using System.Collections.Generic;

using UnityEngine;

public class TalkManager : MonoBehaviour
{
    public static TalkManager instance = null;

    /// <summary>
    /// Entries waiting for CTalk, in table order.
    /// </summary>
    private Queue<TalkInfo> TalkList = new Queue<TalkInfo>();

    GoogleFu.MFStageTalkRow CurrentTalkRow;
    private GameObject BalloonPrefab;

    public class TalkInfo
    {
        public bool IsValid = false;
        public MFDefine.TEAM Team;
        public bool IsLeader;
        public float Delay;
        public float Duration;
        public string Message = string.Empty;

        /// <summary>
        /// Parses a line of the form identifier, text key, delay, duration; the identifier picks
        /// the team and whether the speaker is the main unit. An unknown identifier logs an error
        /// and leaves IsValid false.
        /// </summary>
        public TalkInfo(string talk_line)
        {
            string[] split_result = talk_line.Split(',');


            MFDefine.TALK_IDENTIFIER identifier = (MFDefine.TALK_IDENTIFIER)int.Parse(split_result[0]);
            switch (identifier)
            {
                case MFDefine.TALK_IDENTIFIER.MAIN_FRIEND: Team = MFDefine.TEAM.FRIEND; IsLeader = true; break;
                case MFDefine.TALK_IDENTIFIER.MAIN_ENEMY: Team = MFDefine.TEAM.ENEMY; IsLeader = true; break;
                case MFDefine.TALK_IDENTIFIER.RANDOM_FRIEND: Team = MFDefine.TEAM.FRIEND; IsLeader = false; break;
                case MFDefine.TALK_IDENTIFIER.RANDOM_ENEMY: Team = MFDefine.TEAM.ENEMY; IsLeader = false; break;
                default: Debug.LogError("invalid team identifier : " + identifier); return;
            }
          
            Message = MFUtil.Translation(split_result[1]);
            Delay = float.Parse(split_result[2]);
            Duration = float.Parse(split_result[3]);

            IsValid = true;
        }
    }

    private void Awake()
    {
        instance = this;
        BalloonPrefab = Resources.Load("UI/Others/InGameBalloon") as GameObject;
    }

    public void PlayTalk(StageManager.StageInfo stage_info)
    {
        // Nothing plays without a talk id, or on any substage after the first.
        if (stage_info == null || stage_info.Row == null || stage_info.Row._stagetalkid.Trim() == string.Empty)
        {
            return;
        }

        if (stage_info.SubStageNumber != 1)
        {
            return;
        }

        GoogleFu.MFStageTalkRow row = GoogleFu.MFStageTalk.Instance.GetRow(stage_info.Row._stagetalkid);

        if (row == null)
        {
            Debug.LogError("invalid stage_talk_id : " + stage_info.Row._stagetalkid);
            return;
        }

        CurrentTalkRow = row;

        // The queue is cleared and the coroutine restarted, so a new stage's talk replaces one
        // still running.
        TalkList.Clear();
        for (int i = 0; i < CurrentTalkRow._talk.Count; i++)
        {          
            string line = CurrentTalkRow._talk[i];

            string[] split_result = line.Split(',');
            // Lines without exactly four comma-separated fields are logged with their 1-based line
            // number and skipped.
            if (split_result.Length != 4)
            {
                Debug.LogError("StageTalk line count is must to 4 : " + CurrentTalkRow._id + " [TalkLine :" + (i + 1) + "]");
                continue;
            }          

            // A line with an unknown identifier is left out.
            TalkInfo talk = new TalkInfo(CurrentTalkRow._talk[i]);
            if (talk.IsValid)
                TalkList.Enqueue(talk);
        }
        StopCoroutine("CTalk");
        StartCoroutine("CTalk");

    }


    /// <summary>
    /// Shows one balloon over the given unit at once, outside the queue.
    /// </summary>
    public void PlayTalk(UnitBase unit, string message,  float duration)
    {
        GameObject balloon_go = ResourceLoader.QuickInstantiate("UI/Others/InGameBalloon");
        balloon_go.transform.parent = MFUtil.GetUICamera().transform;
        balloon_go.transform.localScale = Vector3.one;
        UILabel lb = MFUtil.MakeLabel(balloon_go, "LbMessage");
        lb.text = message;
        Convert2DTo3D updator = balloon_go.AddComponent<Convert2DTo3D>();
        updator.Initialize(unit.gameObject, Vector3.up, duration);
    }

    private IEnumerator CTalk()
    {
        while (TalkList.Count > 0)
        {
            TalkInfo talk = TalkList.Dequeue();
            yield return new WaitForSeconds(talk.Delay);

            // If no matching unit exists, the balloon is skipped, but the delay and duration are
            // still waited.
            UnitBase unit = GetActor(talk);
            GameObject balloon_object = null;
            if (unit != null)
            {
                balloon_object = NGUITools.AddChild(MFUtil.GetUICamera().gameObject, BalloonPrefab);

                UILabel lb = MFUtil.MakeLabel(balloon_object, "LbMessage");
                lb.text = talk.Message;

                Convert2DTo3D updator = balloon_object.AddComponent<Convert2DTo3D>();
                updator.Initialize(unit.gameObject, Vector3.up, talk.Duration);

            }

            yield return new WaitForSeconds(talk.Duration);

        }
    }

    /// <summary>
    /// After MFUtil.Shuffle, returns the first unit on the talk's team whose main-unit flag equals
    /// IsLeader, or null.
    /// </summary>
    private UnitBase GetActor(TalkInfo info)
    {
        List<UnitBase> unit_list = UnitManager.instance.UnitList;
        MFUtil.Shuffle(unit_list);
        return unit_list.Find(e => e.Team == info.Team && e.IsMainUnit == info.IsLeader);
    }
}
