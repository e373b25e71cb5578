using UnityEngine;
using System.Collections.Generic;

namespace GoogleFu
{
	/// <summary>
	/// Stage speech, keyed by StageRow._stagetalkid: one line a balloon, "speaker,text,delay,duration"
	/// with the speaker a TALK_IDENTIFIER (0 hero, 1 main enemy, 2 any friend, 3 any enemy) and the
	/// text free of commas.
	/// </summary>
	public sealed class MFStageTalk : IGoogleFuDB
	{
		public List<MFStageTalkRow> Rows = new List<MFStageTalkRow>();
		public static MFStageTalk Instance { get { return instance; } }
		static readonly MFStageTalk instance = new MFStageTalk();

		private MFStageTalk()
		{
			Rows.Add(new MFStageTalkRow("TALK_STAGE_1", "0,Monsters ahead! Summon your units!,1,3\n3,Nobody gets past me!,1,3\n2,We are ready!,1,2"));
			Rows.Add(new MFStageTalkRow("TALK_STAGE_10", "3,So you made it this far.,1,3\n0,And we will go much further!,1,3"));
			Rows.Add(new MFStageTalkRow("TALK_STAGE_20", "0,Look! Gems are dropping now!,1,3\n2,Equip them to get stronger!,1,3"));
			Rows.Add(new MFStageTalkRow("TALK_STAGE_30", "3,You cannot win this war.,1,3\n0,Karma is open. We can start over stronger!,1,3"));
			Rows.Add(new MFStageTalkRow("TALK_STAGE_31", "3,This is the end of your road!,1,3\n0,One last fight. Everyone together!,1,3\n2,For the kingdom!,1,2"));
		}

		public IGoogleFuRow GetGenRow(string rowName) { return GetRow(rowName); }
		public MFStageTalkRow GetRow(string rowString) { return Rows.Find(e => e._id == rowString); }
	}
}
