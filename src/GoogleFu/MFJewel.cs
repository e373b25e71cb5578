/*
 * Holds the gem table as one process-wide instance whose private constructor fills Rows once, in a
 * fixed order. GetRow finds a row by _id, and GetGenRow returns the same row typed as
 * IGoogleFuRow. Every row is built from strings alone, so any parsing of the numbers happens in
 * MFJewelRow. The three material rows come first, then the six equippable kinds, each listed from
 * grade 0 to 5.
 */
using UnityEngine;
using System.Collections.Generic;

namespace GoogleFu
{
	/// <summary>
	/// Gems: the stone and the two catalysts enemies drop, and six equippable kinds in grades 0 to 5.
	/// </summary>
	public sealed class MFJewel : IGoogleFuDB
	{
		/// <summary>
		/// Public and mutable, and every caller shares the one instance, so a row added or removed
		/// here changes what every later GetRow returns.
		/// </summary>
		public List<MFJewelRow> Rows = new List<MFJewelRow>();
		public static MFJewel Instance { get { return instance; } }
		/// <summary>
		/// The static field initializer builds the only instance, and Instance just returns it.
		/// </summary>
		static readonly MFJewel instance = new MFJewel();

		private MFJewel()
		{
			// Columns: id, name, jeweltype, prefab, spritename, isenableequip, grade, gemvalue, description, param1, race,
			// sellpricetype, sellpriceamount. jeweltype: 0 HP, 1 DPS, 2 evade, 3 ignore damage, 4 attack speed, 5 critical
			// damage (as PlayerGem reads them), 6 material. gemvalue is always in percent, and param1
			// is the same number for the description's {0}.
			Rows.Add(new MFJewelRow("GEM_STONE","Gem Stone","6","Items/ItemGem","gem_gem_stone","false","0","0","A raw stone. Mix it into a gem.","","","1","100"));
			// The material rows share one pattern: not equippable, grade 0, gemvalue 0, and empty
			// param1 and race. The catalysts have a sellpriceamount of 1 against the stone's 100.
			Rows.Add(new MFJewelRow("CATALYST_LIGHT","Light Catalyst","6","Items/ItemGem","gem_catalyst_light","false","0","0","Dropped by light enemies. Used to mix gems.","","","1","1"));
			Rows.Add(new MFJewelRow("CATALYST_DARK","Dark Catalyst","6","Items/ItemGem","gem_catalyst_dark","false","0","0","Dropped by dark enemies. Used to mix gems.","","","1","1"));
			// Each equippable row keeps gemvalue equal to param1, has a sellpricetype of 1, and
			// has a sellpriceamount of 20, 50, 100, 200, 500 or 1000 for grades 0 to 5. For this
			// row, 10 in place of {0} gives "Increases HP by 10%". The spritename is "gem_" plus
			// the lowercased id, and the prefab is the same for all rows.
			Rows.Add(new MFJewelRow("GEM_HP_0","Life Gem","0","Items/ItemGem","gem_gem_hp_0","true","0","5","Increases HP by {0}%.","5","","1","20"));
			Rows.Add(new MFJewelRow("GEM_HP_1","Life Gem","0","Items/ItemGem","gem_gem_hp_1","true","1","10","Increases HP by {0}%.","10","","1","50"));
			Rows.Add(new MFJewelRow("GEM_HP_2","Life Gem","0","Items/ItemGem","gem_gem_hp_2","true","2","15","Increases HP by {0}%.","15","","1","100"));
			Rows.Add(new MFJewelRow("GEM_HP_3","Life Gem","0","Items/ItemGem","gem_gem_hp_3","true","3","20","Increases HP by {0}%.","20","","1","200"));
			Rows.Add(new MFJewelRow("GEM_HP_4","Life Gem","0","Items/ItemGem","gem_gem_hp_4","true","4","30","Increases HP by {0}%.","30","","1","500"));
			Rows.Add(new MFJewelRow("GEM_HP_5","Life Gem","0","Items/ItemGem","gem_gem_hp_5","true","5","50","Increases HP by {0}%.","50","","1","1000"));
			// The DPS gems have the same values as the HP gems, grade for grade: 5, 10, 15, 20,
			// 30, 50.
			Rows.Add(new MFJewelRow("GEM_DPS_0","Power Gem","1","Items/ItemGem","gem_gem_dps_0","true","0","5","Increases DPS by {0}%.","5","","1","20"));
			Rows.Add(new MFJewelRow("GEM_DPS_1","Power Gem","1","Items/ItemGem","gem_gem_dps_1","true","1","10","Increases DPS by {0}%.","10","","1","50"));
			Rows.Add(new MFJewelRow("GEM_DPS_2","Power Gem","1","Items/ItemGem","gem_gem_dps_2","true","2","15","Increases DPS by {0}%.","15","","1","100"));
			Rows.Add(new MFJewelRow("GEM_DPS_3","Power Gem","1","Items/ItemGem","gem_gem_dps_3","true","3","20","Increases DPS by {0}%.","20","","1","200"));
			Rows.Add(new MFJewelRow("GEM_DPS_4","Power Gem","1","Items/ItemGem","gem_gem_dps_4","true","4","30","Increases DPS by {0}%.","30","","1","500"));
			Rows.Add(new MFJewelRow("GEM_DPS_5","Power Gem","1","Items/ItemGem","gem_gem_dps_5","true","5","50","Increases DPS by {0}%.","50","","1","1000"));
			// The evade values are twice the HP values at each grade, from 10 at grade 0 up to 100
			// at grade 5.
			Rows.Add(new MFJewelRow("GEM_EVADE_0","Wind Gem","2","Items/ItemGem","gem_gem_evade_0","true","0","10","Increases evasion by {0}%.","10","","1","20"));
			Rows.Add(new MFJewelRow("GEM_EVADE_1","Wind Gem","2","Items/ItemGem","gem_gem_evade_1","true","1","20","Increases evasion by {0}%.","20","","1","50"));
			Rows.Add(new MFJewelRow("GEM_EVADE_2","Wind Gem","2","Items/ItemGem","gem_gem_evade_2","true","2","30","Increases evasion by {0}%.","30","","1","100"));
			Rows.Add(new MFJewelRow("GEM_EVADE_3","Wind Gem","2","Items/ItemGem","gem_gem_evade_3","true","3","40","Increases evasion by {0}%.","40","","1","200"));
			Rows.Add(new MFJewelRow("GEM_EVADE_4","Wind Gem","2","Items/ItemGem","gem_gem_evade_4","true","4","60","Increases evasion by {0}%.","60","","1","500"));
			Rows.Add(new MFJewelRow("GEM_EVADE_5","Wind Gem","2","Items/ItemGem","gem_gem_evade_5","true","5","100","Increases evasion by {0}%.","100","","1","1000"));
			// The guard values are two fifths of the HP values at each grade. For example, grade 4
			// gives 30 × 0.4 = 12.
			Rows.Add(new MFJewelRow("GEM_GUARD_0","Guard Gem","3","Items/ItemGem","gem_gem_guard_0","true","0","2","Ignores damage {0}% of the time.","2","","1","20"));
			Rows.Add(new MFJewelRow("GEM_GUARD_1","Guard Gem","3","Items/ItemGem","gem_gem_guard_1","true","1","4","Ignores damage {0}% of the time.","4","","1","50"));
			Rows.Add(new MFJewelRow("GEM_GUARD_2","Guard Gem","3","Items/ItemGem","gem_gem_guard_2","true","2","6","Ignores damage {0}% of the time.","6","","1","100"));
			Rows.Add(new MFJewelRow("GEM_GUARD_3","Guard Gem","3","Items/ItemGem","gem_gem_guard_3","true","3","8","Ignores damage {0}% of the time.","8","","1","200"));
			Rows.Add(new MFJewelRow("GEM_GUARD_4","Guard Gem","3","Items/ItemGem","gem_gem_guard_4","true","4","12","Ignores damage {0}% of the time.","12","","1","500"));
			Rows.Add(new MFJewelRow("GEM_GUARD_5","Guard Gem","3","Items/ItemGem","gem_gem_guard_5","true","5","20","Ignores damage {0}% of the time.","20","","1","1000"));
			// The speed values rise 3, 5, 8, 12, 16, 20 with no fixed ratio to the other kinds.
			Rows.Add(new MFJewelRow("GEM_SPEED_0","Haste Gem","4","Items/ItemGem","gem_gem_speed_0","true","0","3","Attacks {0}% faster.","3","","1","20"));
			Rows.Add(new MFJewelRow("GEM_SPEED_1","Haste Gem","4","Items/ItemGem","gem_gem_speed_1","true","1","5","Attacks {0}% faster.","5","","1","50"));
			Rows.Add(new MFJewelRow("GEM_SPEED_2","Haste Gem","4","Items/ItemGem","gem_gem_speed_2","true","2","8","Attacks {0}% faster.","8","","1","100"));
			Rows.Add(new MFJewelRow("GEM_SPEED_3","Haste Gem","4","Items/ItemGem","gem_gem_speed_3","true","3","12","Attacks {0}% faster.","12","","1","200"));
			Rows.Add(new MFJewelRow("GEM_SPEED_4","Haste Gem","4","Items/ItemGem","gem_gem_speed_4","true","4","16","Attacks {0}% faster.","16","","1","500"));
			Rows.Add(new MFJewelRow("GEM_SPEED_5","Haste Gem","4","Items/ItemGem","gem_gem_speed_5","true","5","20","Attacks {0}% faster.","20","","1","1000"));
			// The critical values run 10, 20, 30, 50, 75, 100. Grades 0 to 2 match the evade
			// values, and from grade 3 they pull ahead.
			Rows.Add(new MFJewelRow("GEM_CRITICAL_0","Fury Gem","5","Items/ItemGem","gem_gem_critical_0","true","0","10","Increases critical damage by {0}%.","10","","1","20"));
			Rows.Add(new MFJewelRow("GEM_CRITICAL_1","Fury Gem","5","Items/ItemGem","gem_gem_critical_1","true","1","20","Increases critical damage by {0}%.","20","","1","50"));
			Rows.Add(new MFJewelRow("GEM_CRITICAL_2","Fury Gem","5","Items/ItemGem","gem_gem_critical_2","true","2","30","Increases critical damage by {0}%.","30","","1","100"));
			Rows.Add(new MFJewelRow("GEM_CRITICAL_3","Fury Gem","5","Items/ItemGem","gem_gem_critical_3","true","3","50","Increases critical damage by {0}%.","50","","1","200"));
			Rows.Add(new MFJewelRow("GEM_CRITICAL_4","Fury Gem","5","Items/ItemGem","gem_gem_critical_4","true","4","75","Increases critical damage by {0}%.","75","","1","500"));
			Rows.Add(new MFJewelRow("GEM_CRITICAL_5","Fury Gem","5","Items/ItemGem","gem_gem_critical_5","true","5","100","Increases critical damage by {0}%.","100","","1","1000"));
		}

		public IGoogleFuRow GetGenRow(string rowName) { return GetRow(rowName); }
		/// <summary>
		/// List.Find walks Rows from the start and returns the first row whose _id equals the
		/// string exactly, or null. GetRow("GEM_HP_6") therefore gives null, because grades stop at
		/// 5.
		/// </summary>
		public MFJewelRow GetRow(string rowString) { return Rows.Find(e => e._id == rowString); }
	}
}
