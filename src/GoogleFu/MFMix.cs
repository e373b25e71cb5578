/*
 * Holds the unit-mixing recipes as a single shared list that the private constructor fills once
 * and the static Instance exposes. Rows are grouped by family and rise tier by tier, D to C to B
 * to A to S, each mostly made from two units of the tier below; SS units come from two S units of
 * different families, and the one SSS unit comes from two SS units. Several ids appear more than
 * once, so GetRow by id yields only the first recipe added, and any other recipe for that id is
 * found only by walking Rows.
 */
using UnityEngine;
using System.Collections.Generic;

namespace GoogleFu
{
	/// <summary>
	/// Unit recipes: two material units (by their OrgID) make the unit _id, or with _mutantpercent in 100 the mutant.
	/// </summary>
	public sealed class MFMix : IGoogleFuDB
	{
		public List<MFMixRow> Rows = new List<MFMixRow>();
		public static MFMix Instance { get { return instance; } }
		static readonly MFMix instance = new MFMix();

		private MFMix()
		{
			// Columns: id (the unit made), materialunitlist, price (coins), mutantunit, mutantpercent (0..100).
			Rows.Add(new MFMixRow("ANGEL_C","ANGEL_D\nANGEL_D","10","ANGEL_C_M","5"));
			// The price per step grows 10, 50, 200, 1000, so building ANGEL_B from D units costs 2
			// x 10 + 50 = 70 and ANGEL_S costs 2 x (2 x 70 + 200) + 1000 = 1680.
			Rows.Add(new MFMixRow("ANGEL_B","ANGEL_C\nANGEL_C","50","ANGEL_B_M","5"));
			Rows.Add(new MFMixRow("ANGEL_A","ANGEL_B\nANGEL_B","200","DRAGON_ANGEL_A","10"));
			Rows.Add(new MFMixRow("ANGEL_S","ANGEL_A\nANGEL_A","1000","GOLDEN_KING_S","10"));
			Rows.Add(new MFMixRow("DEVIL_C","DEVIL_D\nDEVIL_D","10","DEVIL_C_M","5"));
			Rows.Add(new MFMixRow("DEVIL_B","DEVIL_C\nDEVIL_C","50","DEVIL_B_M","5"));
			Rows.Add(new MFMixRow("DEVIL_A","DEVIL_B\nDEVIL_B","200","CROW_A","10"));
			Rows.Add(new MFMixRow("DEVIL_S","DEVIL_A\nDEVIL_A","1000","DARK_MAGE_S","10"));
			Rows.Add(new MFMixRow("DRAGON_C","DRAGON_D\nDRAGON_D","10","DRAGON_C_M","5"));
			Rows.Add(new MFMixRow("DRAGON_B","DRAGON_C\nDRAGON_C","50","DRAGON_B_M","5"));
			Rows.Add(new MFMixRow("DRAGON_A","DRAGON_B\nDRAGON_B","200","BLACK_DRAGON_A","10"));
			Rows.Add(new MFMixRow("DRAGON_S","DRAGON_A\nDRAGON_A","1000","DRAGON_S_M","10"));
			Rows.Add(new MFMixRow("ELF_C","ELF_D\nELF_D","10","ELF_C_M","5"));
			Rows.Add(new MFMixRow("ELF_B","ELF_C\nELF_C","50","ELF_B_M","5"));
			Rows.Add(new MFMixRow("ELF_A","ELF_B\nELF_B","200","DRAGON_ELF_A","10"));
			Rows.Add(new MFMixRow("ELF_S","ELF_A\nELF_A","1000","ELF_S_M","10"));
			Rows.Add(new MFMixRow("PHOENIX_C","PHOENIX_D\nPHOENIX_D","10","PHOENIX_C_M","5"));
			Rows.Add(new MFMixRow("PHOENIX_B","PHOENIX_C\nPHOENIX_C","50","PHOENIX_B_M","5"));
			Rows.Add(new MFMixRow("PHOENIX_A","PHOENIX_B\nPHOENIX_B","200","GRIFFON_A","10"));
			Rows.Add(new MFMixRow("PHOENIX_S","PHOENIX_A\nPHOENIX_A","1000","PHOENIX_S_M","10"));
			Rows.Add(new MFMixRow("SPIRIT_C","SPIRIT_D\nSPIRIT_D","10","SPIRIT_C_M","5"));
			Rows.Add(new MFMixRow("SPIRIT_B","SPIRIT_C\nSPIRIT_C","50","SPIRIT_B_M","5"));
			Rows.Add(new MFMixRow("SPIRIT_A","SPIRIT_B\nSPIRIT_B","200","UNDINE_A","10"));
			Rows.Add(new MFMixRow("SPIRIT_S","SPIRIT_A\nSPIRIT_A","1000","SPIRIT_S_M","10"));
			Rows.Add(new MFMixRow("DEVELOPER_KO_C","DEVELOPER_ALPHA_D\nDEVELOPER_ALPHA_D","10","DEVELOPER_KO_C_M","5"));
			// This is a second recipe for DEVELOPER_KO_C, made from DEVELOPER_KO_D units, but
			// GetRow returns the one above, made from DEVELOPER_ALPHA_D.
			Rows.Add(new MFMixRow("DEVELOPER_KO_C","DEVELOPER_KO_D\nDEVELOPER_KO_D","10","DEVELOPER_KO_C_M","5"));
			Rows.Add(new MFMixRow("DEVELOPER_LEE_C","DEVELOPER_BETA_D\nDEVELOPER_BETA_D","10","DEVELOPER_LEE_C_M","5"));
			Rows.Add(new MFMixRow("DEVELOPER_LEE_C","DEVELOPER_LEE_D\nDEVELOPER_LEE_D","10","DEVELOPER_LEE_C_M","5"));
			Rows.Add(new MFMixRow("DEVELOPER_KO_B","DEVELOPER_KO_C\nDEVELOPER_KO_C","50","DEVELOPER_KO_B_M","5"));
			Rows.Add(new MFMixRow("DEVELOPER_LEE_B","DEVELOPER_LEE_C\nDEVELOPER_LEE_C","50","DEVELOPER_LEE_B_M","5"));
			Rows.Add(new MFMixRow("DEVELOPER_KO_A","DEVELOPER_KO_B\nDEVELOPER_KO_B","200","GOLDEN_KNIGHT_A","10"));
			Rows.Add(new MFMixRow("DEVELOPER_LEE_A","DEVELOPER_LEE_B\nDEVELOPER_LEE_B","200","HIDDEN_MAGE_A","10"));
			// This is a mixed-family recipe for SPIRIT_A with a mutant chance of 20, but
			// GetRow("SPIRIT_A") returns the earlier row, so this one is reached only by scanning
			// Rows.
			Rows.Add(new MFMixRow("SPIRIT_A","SPIRIT_B\nANGEL_B","200","UNICORN_A","20"));
			Rows.Add(new MFMixRow("VOLTEX_SS","ANGEL_S\nPHOENIX_S","5000","GOLDEN_GOD_SS","10"));
			Rows.Add(new MFMixRow("ENTROPY_SS","DEVIL_S\nELF_S","5000","ENTROPY_SS_M","10"));
			Rows.Add(new MFMixRow("BEHEMOTH_SS","DRAGON_S\nDEVIL_S","5000","BEHEMOTH_SS_M","10"));
			Rows.Add(new MFMixRow("FRACTAL_SS","SPIRIT_S\nELF_S","5000","FRACTAL_SS_M","10"));
			Rows.Add(new MFMixRow("SUN_GOD_SSS","VOLTEX_SS\nBEHEMOTH_SS","20000","MOON_GOD_SSS","30"));
		}

		public IGoogleFuRow GetGenRow(string rowName) { return GetRow(rowName); }
		/// <summary>
		/// Returns the first row whose _id equals the argument exactly, or null if none does.
		/// </summary>
		public MFMixRow GetRow(string rowString) { return Rows.Find(e => e._id == rowString); }
	}
}
