/*
 * Holds the gem-mixing recipes in one shared list that the private constructor fills once and the
 * static Instance exposes. Each MFMixJewelRow splits its material cell on newlines and parses the
 * counts and price as integers, logging an error and keeping 0 for any cell that fails. Every gem
 * line starts at level 0 from one GEM_STONE plus catalysts, and each later level takes two gems of
 * the level before. GetRow and GetGenRow find a recipe by exact id and give null when none
 * matches.
 */
using UnityEngine;
using System.Collections.Generic;

namespace GoogleFu
{
	/// <summary>
	/// Gem recipes: _countmtrl1 of the first material and _countmtrl2 of the second make the gem _id.
	/// </summary>
	public sealed class MFMixJewel : IGoogleFuDB
	{
		/// <summary>
		/// Rows are in level order within each gem line, though lookups go by id, not by position.
		/// </summary>
		public List<MFMixJewelRow> Rows = new List<MFMixJewelRow>();
		public static MFMixJewel Instance { get { return instance; } }
		static readonly MFMixJewel instance = new MFMixJewel();

		private MFMixJewel()
		{
			// Columns: id (the gem made), mtrls (two gem ids), countmtrl1, countmtrl2, mixpricetype, mixpriceamount.
			Rows.Add(new MFMixJewelRow("GEM_HP_0","GEM_STONE\nCATALYST_LIGHT","1","5","1","50"));
			Rows.Add(new MFMixJewelRow("GEM_HP_1","GEM_HP_0\nCATALYST_LIGHT","2","10","1","100"));
			Rows.Add(new MFMixJewelRow("GEM_HP_2","GEM_HP_1\nCATALYST_LIGHT","2","20","1","400"));
			Rows.Add(new MFMixJewelRow("GEM_HP_3","GEM_HP_2\nCATALYST_LIGHT","2","30","1","1600"));
			Rows.Add(new MFMixJewelRow("GEM_HP_4","GEM_HP_3\nCATALYST_LIGHT","2","40","1","6400"));
			Rows.Add(new MFMixJewelRow("GEM_HP_5","GEM_HP_4\nCATALYST_LIGHT","2","50","1","25600"));
			Rows.Add(new MFMixJewelRow("GEM_DPS_0","GEM_STONE\nCATALYST_LIGHT","1","5","1","50"));
			Rows.Add(new MFMixJewelRow("GEM_DPS_1","GEM_DPS_0\nCATALYST_LIGHT","2","10","1","100"));
			Rows.Add(new MFMixJewelRow("GEM_DPS_2","GEM_DPS_1\nCATALYST_LIGHT","2","20","1","400"));
			Rows.Add(new MFMixJewelRow("GEM_DPS_3","GEM_DPS_2\nCATALYST_LIGHT","2","30","1","1600"));
			Rows.Add(new MFMixJewelRow("GEM_DPS_4","GEM_DPS_3\nCATALYST_LIGHT","2","40","1","6400"));
			Rows.Add(new MFMixJewelRow("GEM_DPS_5","GEM_DPS_4\nCATALYST_LIGHT","2","50","1","25600"));
			// EVADE, GUARD and SPEED use CATALYST_DARK where HP, DPS and CRITICAL use
			// CATALYST_LIGHT, and the counts and prices are the same for all six lines.
			Rows.Add(new MFMixJewelRow("GEM_EVADE_0","GEM_STONE\nCATALYST_DARK","1","5","1","50"));
			Rows.Add(new MFMixJewelRow("GEM_EVADE_1","GEM_EVADE_0\nCATALYST_DARK","2","10","1","100"));
			Rows.Add(new MFMixJewelRow("GEM_EVADE_2","GEM_EVADE_1\nCATALYST_DARK","2","20","1","400"));
			Rows.Add(new MFMixJewelRow("GEM_EVADE_3","GEM_EVADE_2\nCATALYST_DARK","2","30","1","1600"));
			Rows.Add(new MFMixJewelRow("GEM_EVADE_4","GEM_EVADE_3\nCATALYST_DARK","2","40","1","6400"));
			Rows.Add(new MFMixJewelRow("GEM_EVADE_5","GEM_EVADE_4\nCATALYST_DARK","2","50","1","25600"));
			Rows.Add(new MFMixJewelRow("GEM_GUARD_0","GEM_STONE\nCATALYST_DARK","1","5","1","50"));
			Rows.Add(new MFMixJewelRow("GEM_GUARD_1","GEM_GUARD_0\nCATALYST_DARK","2","10","1","100"));
			Rows.Add(new MFMixJewelRow("GEM_GUARD_2","GEM_GUARD_1\nCATALYST_DARK","2","20","1","400"));
			Rows.Add(new MFMixJewelRow("GEM_GUARD_3","GEM_GUARD_2\nCATALYST_DARK","2","30","1","1600"));
			Rows.Add(new MFMixJewelRow("GEM_GUARD_4","GEM_GUARD_3\nCATALYST_DARK","2","40","1","6400"));
			Rows.Add(new MFMixJewelRow("GEM_GUARD_5","GEM_GUARD_4\nCATALYST_DARK","2","50","1","25600"));
			Rows.Add(new MFMixJewelRow("GEM_SPEED_0","GEM_STONE\nCATALYST_DARK","1","5","1","50"));
			Rows.Add(new MFMixJewelRow("GEM_SPEED_1","GEM_SPEED_0\nCATALYST_DARK","2","10","1","100"));
			Rows.Add(new MFMixJewelRow("GEM_SPEED_2","GEM_SPEED_1\nCATALYST_DARK","2","20","1","400"));
			Rows.Add(new MFMixJewelRow("GEM_SPEED_3","GEM_SPEED_2\nCATALYST_DARK","2","30","1","1600"));
			Rows.Add(new MFMixJewelRow("GEM_SPEED_4","GEM_SPEED_3\nCATALYST_DARK","2","40","1","6400"));
			Rows.Add(new MFMixJewelRow("GEM_SPEED_5","GEM_SPEED_4\nCATALYST_DARK","2","50","1","25600"));
			Rows.Add(new MFMixJewelRow("GEM_CRITICAL_0","GEM_STONE\nCATALYST_LIGHT","1","5","1","50"));
			Rows.Add(new MFMixJewelRow("GEM_CRITICAL_1","GEM_CRITICAL_0\nCATALYST_LIGHT","2","10","1","100"));
			Rows.Add(new MFMixJewelRow("GEM_CRITICAL_2","GEM_CRITICAL_1\nCATALYST_LIGHT","2","20","1","400"));
			Rows.Add(new MFMixJewelRow("GEM_CRITICAL_3","GEM_CRITICAL_2\nCATALYST_LIGHT","2","30","1","1600"));
			Rows.Add(new MFMixJewelRow("GEM_CRITICAL_4","GEM_CRITICAL_3\nCATALYST_LIGHT","2","40","1","6400"));
			Rows.Add(new MFMixJewelRow("GEM_CRITICAL_5","GEM_CRITICAL_4\nCATALYST_LIGHT","2","50","1","25600"));
		}

		public IGoogleFuRow GetGenRow(string rowName) { return GetRow(rowName); }
		/// <summary>
		/// Ids here are unique, so the linear Find returns the single matching recipe or null.
		/// </summary>
		public MFMixJewelRow GetRow(string rowString) { return Rows.Find(e => e._id == rowString); }
	}
}
