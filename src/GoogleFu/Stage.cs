/*
 * Builds the table of 31 main stages once, when the shared instance is first touched, and serves
 * rows by exact id. Most columns follow fixed rules from their neighbours: the coin columns scale
 * from rewardcoin, friendshp, karmarewardcoin and rewardexp scale from stagenum, and totalbossdps
 * scales from totaldps. A changed row should be derived by those rules. stagetalkid names a row of
 * MFStageTalk and is empty where no talk plays.
 */
using UnityEngine;
using System.Collections.Generic;

namespace GoogleFu
{
	/// <summary>
	/// The main stages, one row a stage: enemy DPS and HP basis, friend damage, times, coin and
	/// soul stone rewards, the boss of sub-stage 30 and the talk played on sub-stage 1.
	/// </summary>
	public sealed class Stage : IGoogleFuDB
	{
		/// <summary>
		/// Rows stay in stage order, index i holding stage i + 1, though lookups go by id and do
		/// not rely on that order.
		/// </summary>
		public List<StageRow> Rows = new List<StageRow>();
		public static Stage Instance { get { return instance; } }
		/// <summary>
		/// The static initializer runs the private constructor once, so every caller shares these
		/// same rows.
		/// </summary>
		static readonly Stage instance = new Stage();

		private Stage()
		{
			// Columns: id, stagenum, backgroundnum, exchangecoinlv1, exchangecoinlv2, karmarewardcoin,
			// bossid, totaldps, totalbossdps, multdps, multhp, additionaldps, friendshp, bosstime,
			// time, rewardcoin, bossrewardcoin, bossrewardsoulstonepercent, rewardexp, stagetalkid.
			// totaldps grows 1.25 times a stage from 3 (stage 1, sub-stage 1 has 3 x 30 = 90 HP, 18
			// seconds for one level-1 grade-D unit at 5 DPS); a boss has totalbossdps x 30 x 3 HP over 60 seconds,
			// which asks for 0.9 times the next stage's totaldps. The coin rewards grow 1.25 times a
			// stage from 10; the boss pays ten times a sub-stage. The last row (31) ends the game.
			Rows.Add(new StageRow("STAGE_1","1","0","200","600","100","SUNFACE_LIGHT_BOSS","3","2.3","1","1","0","3","60","30","10","100","50","1","TALK_STAGE_1"));
			// Stage 2 traced: totaldps 3 × 1.25 = 3.75, written 3.8. rewardcoin 10 × 1.25 = 12.5,
			// written 12, so bossrewardcoin is 120, exchangecoinlv1 is 20 × 12 = 240 and
			// exchangecoinlv2 is 3 × 240 = 720. friendshp is 2 × 2 + 1 = 5 and karmarewardcoin is
			// 100 × 2 = 200.
			Rows.Add(new StageRow("STAGE_2","2","1","240","720","200","GODBIRD_LIGHT_BOSS","3.8","2.8","1","1","0","5","60","30","12","120","50","2",string.Empty));
			Rows.Add(new StageRow("STAGE_3","3","2","320","960","300","CHEPRE_LIGHT_BOSS","4.7","3.5","1","1","0","7","60","30","16","160","50","3",string.Empty));
			Rows.Add(new StageRow("STAGE_4","4","3","400","1200","400","FIVE_EYES_LIGHT_BOSS","5.9","4.4","1","1","0","9","60","30","20","200","50","4",string.Empty));
			Rows.Add(new StageRow("STAGE_5","5","4","480","1440","500","HELLGATE_LIGHT_BOSS","7.3","5.5","1","1","0","11","60","30","24","240","50","5",string.Empty));
			// backgroundnum is (stagenum − 1) mod 5, so it returns to 0 here at stage 6, and again
			// at 11, 16, 21, 26 and 31.
			Rows.Add(new StageRow("STAGE_6","6","0","620","1860","600","D_LIGHT_BOSS","9.2","6.8","1","1","0","13","60","30","31","310","50","6",string.Empty));
			Rows.Add(new StageRow("STAGE_7","7","1","760","2280","700","ARCHANGEL_LIGHT_BOSS","11.4","8.6","1","1","0","15","60","30","38","380","50","7",string.Empty));
			Rows.Add(new StageRow("STAGE_8","8","2","960","2880","800","GOLDENSTAR_LIGHT_BOSS","14.3","10.7","1","1","0","17","60","30","48","480","50","8",string.Empty));
			Rows.Add(new StageRow("STAGE_9","9","3","1200","3600","900","OBSERVER_LIGHT_BOSS","17.9","13.4","1","1","0","19","60","30","60","600","50","9",string.Empty));
			// totalbossdps is about 0.75 × totaldps, the boss rule worked out: the boss asks for
			// totalbossdps × 90 / 60 = 1.5 × totalbossdps DPS, set equal to 0.9 × 1.25 × totaldps.
			// Here 0.75 × 22.4 = 16.8, written 16.7.
			Rows.Add(new StageRow("STAGE_10","10","4","1500","4500","1000","OUROBOROS_LIGHT_BOSS","22.4","16.7","1","1","0","21","60","30","75","750","50","10","TALK_STAGE_10"));
			Rows.Add(new StageRow("STAGE_11","11","0","1860","5580","1100","TETRODOTOXIN_LIGHT_BOSS","27.9","20.9","1","1","0","23","60","30","93","930","50","11",string.Empty));
			Rows.Add(new StageRow("STAGE_12","12","1","2320","6960","1200","TRINITAS_LIGHT_BOSS","34.9","26.2","1","1","0","25","60","30","116","1160","50","12",string.Empty));
			Rows.Add(new StageRow("STAGE_13","13","2","2920","8760","1300","BEHEMOTH_LIGHT_BOSS","43.7","32.8","1","1","0","27","60","30","146","1460","50","13",string.Empty));
			// From stage 14 the bosses are the dark forms, in the same order as the light ones of
			// stages 1 to 13.
			Rows.Add(new StageRow("STAGE_14","14","3","3640","10920","1400","SUNFACE_DARK_BOSS","54.6","40.9","1","1","0","29","60","30","182","1820","50","14",string.Empty));
			Rows.Add(new StageRow("STAGE_15","15","4","4540","13620","1500","GODBIRD_DARK_BOSS","68.2","51.2","1","1","0","31","60","30","227","2270","50","15",string.Empty));
			Rows.Add(new StageRow("STAGE_16","16","0","5680","17040","1600","CHEPRE_DARK_BOSS","85.3","64","1","1","0","33","60","30","284","2840","50","16",string.Empty));
			Rows.Add(new StageRow("STAGE_17","17","1","7100","21300","1700","FIVE_EYES_DARK_BOSS","106.6","79.9","1","1","0","35","60","30","355","3550","50","17",string.Empty));
			Rows.Add(new StageRow("STAGE_18","18","2","8880","26640","1800","HELLGATE_DARK_BOSS","133.2","99.9","1","1","0","37","60","30","444","4440","50","18",string.Empty));
			Rows.Add(new StageRow("STAGE_19","19","3","11100","33300","1900","D_DARK_BOSS","166.5","124.9","1","1","0","39","60","30","555","5550","50","19",string.Empty));
			Rows.Add(new StageRow("STAGE_20","20","4","13880","41640","2000","ARCHANGEL_DARK_BOSS","208.2","156.1","1","1","0","41","60","30","694","6940","50","20","TALK_STAGE_20"));
			Rows.Add(new StageRow("STAGE_21","21","0","17340","52020","2100","GOLDENSTAR_DARK_BOSS","260.2","195.2","1","1","0","43","60","30","867","8670","50","21",string.Empty));
			Rows.Add(new StageRow("STAGE_22","22","1","21680","65040","2200","OBSERVER_DARK_BOSS","325.3","244","1","1","0","45","60","30","1084","10840","50","22",string.Empty));
			Rows.Add(new StageRow("STAGE_23","23","2","27100","81300","2300","OUROBOROS_DARK_BOSS","406.6","304.9","1","1","0","47","60","30","1355","13550","50","23",string.Empty));
			Rows.Add(new StageRow("STAGE_24","24","3","33880","101640","2400","TETRODOTOXIN_DARK_BOSS","508.2","381.2","1","1","0","49","60","30","1694","16940","50","24",string.Empty));
			Rows.Add(new StageRow("STAGE_25","25","4","42360","127080","2500","TRINITAS_DARK_BOSS","635.3","476.5","1","1","0","51","60","30","2118","21180","50","25",string.Empty));
			Rows.Add(new StageRow("STAGE_26","26","0","52940","158820","2600","BEHEMOTH_DARK_BOSS","794.1","595.6","1","1","0","53","60","30","2647","26470","50","26",string.Empty));
			// Stages 27 to 31 reuse the last five dark bosses, so a boss id does not belong to
			// just one stage.
			Rows.Add(new StageRow("STAGE_27","27","1","66180","198540","2700","OBSERVER_DARK_BOSS","992.6","744.5","1","1","0","55","60","30","3309","33090","50","27",string.Empty));
			Rows.Add(new StageRow("STAGE_28","28","2","82720","248160","2800","OUROBOROS_DARK_BOSS","1240.8","930.6","1","1","0","57","60","30","4136","41360","50","28",string.Empty));
			Rows.Add(new StageRow("STAGE_29","29","3","103400","310200","2900","TETRODOTOXIN_DARK_BOSS","1551","1163.2","1","1","0","59","60","30","5170","51700","50","29",string.Empty));
			Rows.Add(new StageRow("STAGE_30","30","4","129240","387720","3000","TRINITAS_DARK_BOSS","1938.7","1454","1","1","0","61","60","30","6462","64620","50","30","TALK_STAGE_30"));
			// The last row still follows the column rules: friendshp 2 × 31 + 1 = 63 and
			// exchangecoinlv1 20 × 8078 = 161560.
			Rows.Add(new StageRow("STAGE_31","31","0","161560","484680","3100","BEHEMOTH_DARK_BOSS","2423.4","1817.5","1","1","0","63","60","30","8078","80780","50","31","TALK_STAGE_31"));
		}

		public IGoogleFuRow GetGenRow(string rowName) { return GetRow(rowName); }
		/// <summary>
		/// Find compares ids exactly and returns null for an id with no row, such as "STAGE_32".
		/// GetGenRow passes that null on unchanged.
		/// </summary>
		public StageRow GetRow(string rowString) { return Rows.Find(e => e._id == rowString); }
	}
}
