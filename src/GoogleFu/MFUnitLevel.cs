/*
 * Holds a fixed table of 618 rows, one per unit level or per boss entry, built once and reached
 * through one shared instance. The private constructor fills Rows in exactly the order of the keys
 * in rowNames, and lookup depends on that pairing. GetRow finds a key's position in rowNames with
 * a linear search and returns the row at the same position in Rows, or null when the key is
 * absent. GetGenRow passes straight through to GetRow and returns its result as the IGoogleFuRow
 * interface. Every value the table supplies is a string literal or string.Empty, so the table
 * itself stores only text.
 */
using UnityEngine;
using System.Collections.Generic;

namespace GoogleFu
{
	public sealed partial class MFUnitLevel : IGoogleFuDB
	{
		/// <summary>
		/// Lookup keys, one per row, in the same order as the rows the constructor adds, so
		/// position i here names Rows[i]. The array holds 618 keys and the constructor adds 618
		/// rows, which makes every index found here valid in Rows. Each key equals the first
		/// constructor argument of its row. The field is public and mutable. Reordering, inserting
		/// or removing a key here without the same change in the constructor makes GetRow return a
		/// different row, or index past the end of Rows. Matching is case-sensitive, so a
		/// lower-case key is not found.
		/// </summary>
		public string[] rowNames = new string[] {
"ANGEL_S_Lv1",
"ANGEL_S_Lv2",
"ANGEL_S_Lv3",
"ANGEL_S_Lv4",
"ANGEL_S_Lv5",
"ANGEL_S_Lv6",
"ANGEL_S_Lv7",
"ANGEL_S_Lv8",
"ANGEL_S_Lv9",
"ANGEL_S_Lv10",
"ANGEL_A_Lv1",
"ANGEL_A_Lv2",
"ANGEL_A_Lv3",
"ANGEL_A_Lv4",
"ANGEL_A_Lv5",
"ANGEL_A_Lv6",
"ANGEL_A_Lv7",
"ANGEL_A_Lv8",
"ANGEL_A_Lv9",
"ANGEL_A_Lv10",
"ANGEL_B_Lv1",
"ANGEL_B_Lv2",
"ANGEL_B_Lv3",
"ANGEL_B_Lv4",
"ANGEL_B_Lv5",
"ANGEL_B_Lv6",
"ANGEL_B_Lv7",
"ANGEL_B_Lv8",
"ANGEL_B_Lv9",
"ANGEL_B_Lv10",
"ANGEL_C_Lv1",
"ANGEL_C_Lv2",
"ANGEL_C_Lv3",
"ANGEL_C_Lv4",
"ANGEL_C_Lv5",
"ANGEL_C_Lv6",
"ANGEL_C_Lv7",
"ANGEL_C_Lv8",
"ANGEL_C_Lv9",
"ANGEL_C_Lv10",
"ANGEL_D_Lv1",
"ANGEL_D_Lv2",
"ANGEL_D_Lv3",
"ANGEL_D_Lv4",
"ANGEL_D_Lv5",
"ANGEL_D_Lv6",
"ANGEL_D_Lv7",
"ANGEL_D_Lv8",
"ANGEL_D_Lv9",
"ANGEL_D_Lv10",
"DEVIL_S_Lv1",
"DEVIL_S_Lv2",
"DEVIL_S_Lv3",
"DEVIL_S_Lv4",
"DEVIL_S_Lv5",
"DEVIL_S_Lv6",
"DEVIL_S_Lv7",
"DEVIL_S_Lv8",
"DEVIL_S_Lv9",
"DEVIL_S_Lv10",
"DEVIL_A_Lv1",
"DEVIL_A_Lv2",
"DEVIL_A_Lv3",
"DEVIL_A_Lv4",
"DEVIL_A_Lv5",
"DEVIL_A_Lv6",
"DEVIL_A_Lv7",
"DEVIL_A_Lv8",
"DEVIL_A_Lv9",
"DEVIL_A_Lv10",
"DEVIL_B_Lv1",
"DEVIL_B_Lv2",
"DEVIL_B_Lv3",
"DEVIL_B_Lv4",
"DEVIL_B_Lv5",
"DEVIL_B_Lv6",
"DEVIL_B_Lv7",
"DEVIL_B_Lv8",
"DEVIL_B_Lv9",
"DEVIL_B_Lv10",
"DEVIL_C_Lv1",
"DEVIL_C_Lv2",
"DEVIL_C_Lv3",
"DEVIL_C_Lv4",
"DEVIL_C_Lv5",
"DEVIL_C_Lv6",
"DEVIL_C_Lv7",
"DEVIL_C_Lv8",
"DEVIL_C_Lv9",
"DEVIL_C_Lv10",
"DEVIL_D_Lv1",
"DEVIL_D_Lv2",
"DEVIL_D_Lv3",
"DEVIL_D_Lv4",
"DEVIL_D_Lv5",
"DEVIL_D_Lv6",
"DEVIL_D_Lv7",
"DEVIL_D_Lv8",
"DEVIL_D_Lv9",
"DEVIL_D_Lv10",
"DRAGON_S_Lv1",
"DRAGON_S_Lv2",
"DRAGON_S_Lv3",
"DRAGON_S_Lv4",
"DRAGON_S_Lv5",
"DRAGON_S_Lv6",
"DRAGON_S_Lv7",
"DRAGON_S_Lv8",
"DRAGON_S_Lv9",
"DRAGON_S_Lv10",
"DRAGON_A_Lv1",
"DRAGON_A_Lv2",
"DRAGON_A_Lv3",
"DRAGON_A_Lv4",
"DRAGON_A_Lv5",
"DRAGON_A_Lv6",
"DRAGON_A_Lv7",
"DRAGON_A_Lv8",
"DRAGON_A_Lv9",
"DRAGON_A_Lv10",
"DRAGON_B_Lv1",
"DRAGON_B_Lv2",
"DRAGON_B_Lv3",
"DRAGON_B_Lv4",
"DRAGON_B_Lv5",
"DRAGON_B_Lv6",
"DRAGON_B_Lv7",
"DRAGON_B_Lv8",
"DRAGON_B_Lv9",
"DRAGON_B_Lv10",
"DRAGON_C_Lv1",
"DRAGON_C_Lv2",
"DRAGON_C_Lv3",
"DRAGON_C_Lv4",
"DRAGON_C_Lv5",
"DRAGON_C_Lv6",
"DRAGON_C_Lv7",
"DRAGON_C_Lv8",
"DRAGON_C_Lv9",
"DRAGON_C_Lv10",
"DRAGON_D_Lv1",
"DRAGON_D_Lv2",
"DRAGON_D_Lv3",
"DRAGON_D_Lv4",
"DRAGON_D_Lv5",
"DRAGON_D_Lv6",
"DRAGON_D_Lv7",
"DRAGON_D_Lv8",
"DRAGON_D_Lv9",
"DRAGON_D_Lv10",
"BLACK_DRAGON_A_Lv1",
"BLACK_DRAGON_A_Lv2",
"BLACK_DRAGON_A_Lv3",
"BLACK_DRAGON_A_Lv4",
"BLACK_DRAGON_A_Lv5",
"BLACK_DRAGON_A_Lv6",
"BLACK_DRAGON_A_Lv7",
"BLACK_DRAGON_A_Lv8",
"BLACK_DRAGON_A_Lv9",
"BLACK_DRAGON_A_Lv10",
"ELF_S_Lv1",
"ELF_S_Lv2",
"ELF_S_Lv3",
"ELF_S_Lv4",
"ELF_S_Lv5",
"ELF_S_Lv6",
"ELF_S_Lv7",
"ELF_S_Lv8",
"ELF_S_Lv9",
"ELF_S_Lv10",
"ELF_A_Lv1",
"ELF_A_Lv2",
"ELF_A_Lv3",
"ELF_A_Lv4",
"ELF_A_Lv5",
"ELF_A_Lv6",
"ELF_A_Lv7",
"ELF_A_Lv8",
"ELF_A_Lv9",
"ELF_A_Lv10",
"ELF_B_Lv1",
"ELF_B_Lv2",
"ELF_B_Lv3",
"ELF_B_Lv4",
"ELF_B_Lv5",
"ELF_B_Lv6",
"ELF_B_Lv7",
"ELF_B_Lv8",
"ELF_B_Lv9",
"ELF_B_Lv10",
"ELF_C_Lv1",
"ELF_C_Lv2",
"ELF_C_Lv3",
"ELF_C_Lv4",
"ELF_C_Lv5",
"ELF_C_Lv6",
"ELF_C_Lv7",
"ELF_C_Lv8",
"ELF_C_Lv9",
"ELF_C_Lv10",
"ELF_D_Lv1",
"ELF_D_Lv2",
"ELF_D_Lv3",
"ELF_D_Lv4",
"ELF_D_Lv5",
"ELF_D_Lv6",
"ELF_D_Lv7",
"ELF_D_Lv8",
"ELF_D_Lv9",
"ELF_D_Lv10",
"PHOENIX_S_Lv1",
"PHOENIX_S_Lv2",
"PHOENIX_S_Lv3",
"PHOENIX_S_Lv4",
"PHOENIX_S_Lv5",
"PHOENIX_S_Lv6",
"PHOENIX_S_Lv7",
"PHOENIX_S_Lv8",
"PHOENIX_S_Lv9",
"PHOENIX_S_Lv10",
"PHOENIX_A_Lv1",
"PHOENIX_A_Lv2",
"PHOENIX_A_Lv3",
"PHOENIX_A_Lv4",
"PHOENIX_A_Lv5",
"PHOENIX_A_Lv6",
"PHOENIX_A_Lv7",
"PHOENIX_A_Lv8",
"PHOENIX_A_Lv9",
"PHOENIX_A_Lv10",
"PHOENIX_B_Lv1",
"PHOENIX_B_Lv2",
"PHOENIX_B_Lv3",
"PHOENIX_B_Lv4",
"PHOENIX_B_Lv5",
"PHOENIX_B_Lv6",
"PHOENIX_B_Lv7",
"PHOENIX_B_Lv8",
"PHOENIX_B_Lv9",
"PHOENIX_B_Lv10",
"PHOENIX_C_Lv1",
"PHOENIX_C_Lv2",
"PHOENIX_C_Lv3",
"PHOENIX_C_Lv4",
"PHOENIX_C_Lv5",
"PHOENIX_C_Lv6",
"PHOENIX_C_Lv7",
"PHOENIX_C_Lv8",
"PHOENIX_C_Lv9",
"PHOENIX_C_Lv10",
"PHOENIX_D_Lv1",
"PHOENIX_D_Lv2",
"PHOENIX_D_Lv3",
"PHOENIX_D_Lv4",
"PHOENIX_D_Lv5",
"PHOENIX_D_Lv6",
"PHOENIX_D_Lv7",
"PHOENIX_D_Lv8",
"PHOENIX_D_Lv9",
"PHOENIX_D_Lv10",
"SPIRIT_S_Lv1",
"SPIRIT_S_Lv2",
"SPIRIT_S_Lv3",
"SPIRIT_S_Lv4",
"SPIRIT_S_Lv5",
"SPIRIT_S_Lv6",
"SPIRIT_S_Lv7",
"SPIRIT_S_Lv8",
"SPIRIT_S_Lv9",
"SPIRIT_S_Lv10",
"SPIRIT_A_Lv1",
"SPIRIT_A_Lv2",
"SPIRIT_A_Lv3",
"SPIRIT_A_Lv4",
"SPIRIT_A_Lv5",
"SPIRIT_A_Lv6",
"SPIRIT_A_Lv7",
"SPIRIT_A_Lv8",
"SPIRIT_A_Lv9",
"SPIRIT_A_Lv10",
"SPIRIT_B_Lv1",
"SPIRIT_B_Lv2",
"SPIRIT_B_Lv3",
"SPIRIT_B_Lv4",
"SPIRIT_B_Lv5",
"SPIRIT_B_Lv6",
"SPIRIT_B_Lv7",
"SPIRIT_B_Lv8",
"SPIRIT_B_Lv9",
"SPIRIT_B_Lv10",
"SPIRIT_C_Lv1",
"SPIRIT_C_Lv2",
"SPIRIT_C_Lv3",
"SPIRIT_C_Lv4",
"SPIRIT_C_Lv5",
"SPIRIT_C_Lv6",
"SPIRIT_C_Lv7",
"SPIRIT_C_Lv8",
"SPIRIT_C_Lv9",
"SPIRIT_C_Lv10",
"SPIRIT_D_Lv1",
"SPIRIT_D_Lv2",
"SPIRIT_D_Lv3",
"SPIRIT_D_Lv4",
"SPIRIT_D_Lv5",
"SPIRIT_D_Lv6",
"SPIRIT_D_Lv7",
"SPIRIT_D_Lv8",
"SPIRIT_D_Lv9",
"SPIRIT_D_Lv10",
"CROW_A_Lv1",
"CROW_A_Lv2",
"CROW_A_Lv3",
"CROW_A_Lv4",
"CROW_A_Lv5",
"CROW_A_Lv6",
"CROW_A_Lv7",
"CROW_A_Lv8",
"CROW_A_Lv9",
"CROW_A_Lv10",
"DRAGON_ANGEL_A_Lv1",
"DRAGON_ANGEL_A_Lv2",
"DRAGON_ANGEL_A_Lv3",
"DRAGON_ANGEL_A_Lv4",
"DRAGON_ANGEL_A_Lv5",
"DRAGON_ANGEL_A_Lv6",
"DRAGON_ANGEL_A_Lv7",
"DRAGON_ANGEL_A_Lv8",
"DRAGON_ANGEL_A_Lv9",
"DRAGON_ANGEL_A_Lv10",
"DRAGON_ELF_A_Lv1",
"DRAGON_ELF_A_Lv2",
"DRAGON_ELF_A_Lv3",
"DRAGON_ELF_A_Lv4",
"DRAGON_ELF_A_Lv5",
"DRAGON_ELF_A_Lv6",
"DRAGON_ELF_A_Lv7",
"DRAGON_ELF_A_Lv8",
"DRAGON_ELF_A_Lv9",
"DRAGON_ELF_A_Lv10",
"GOLDEN_KING_S_Lv1",
"GOLDEN_KING_S_Lv2",
"GOLDEN_KING_S_Lv3",
"GOLDEN_KING_S_Lv4",
"GOLDEN_KING_S_Lv5",
"GOLDEN_KING_S_Lv6",
"GOLDEN_KING_S_Lv7",
"GOLDEN_KING_S_Lv8",
"GOLDEN_KING_S_Lv9",
"GOLDEN_KING_S_Lv10",
"GOLDEN_KNIGHT_A_Lv1",
"GOLDEN_KNIGHT_A_Lv2",
"GOLDEN_KNIGHT_A_Lv3",
"GOLDEN_KNIGHT_A_Lv4",
"GOLDEN_KNIGHT_A_Lv5",
"GOLDEN_KNIGHT_A_Lv6",
"GOLDEN_KNIGHT_A_Lv7",
"GOLDEN_KNIGHT_A_Lv8",
"GOLDEN_KNIGHT_A_Lv9",
"GOLDEN_KNIGHT_A_Lv10",
"GRIFFON_A_Lv1",
"GRIFFON_A_Lv2",
"GRIFFON_A_Lv3",
"GRIFFON_A_Lv4",
"GRIFFON_A_Lv5",
"GRIFFON_A_Lv6",
"GRIFFON_A_Lv7",
"GRIFFON_A_Lv8",
"GRIFFON_A_Lv9",
"GRIFFON_A_Lv10",
"UNDINE_A_Lv1",
"UNDINE_A_Lv2",
"UNDINE_A_Lv3",
"UNDINE_A_Lv4",
"UNDINE_A_Lv5",
"UNDINE_A_Lv6",
"UNDINE_A_Lv7",
"UNDINE_A_Lv8",
"UNDINE_A_Lv9",
"UNDINE_A_Lv10",
"UNICORN_A_Lv1",
"UNICORN_A_Lv2",
"UNICORN_A_Lv3",
"UNICORN_A_Lv4",
"UNICORN_A_Lv5",
"UNICORN_A_Lv6",
"UNICORN_A_Lv7",
"UNICORN_A_Lv8",
"UNICORN_A_Lv9",
"UNICORN_A_Lv10",
"DARK_MAGE_S_Lv1",
"DARK_MAGE_S_Lv2",
"DARK_MAGE_S_Lv3",
"DARK_MAGE_S_Lv4",
"DARK_MAGE_S_Lv5",
"DARK_MAGE_S_Lv6",
"DARK_MAGE_S_Lv7",
"DARK_MAGE_S_Lv8",
"DARK_MAGE_S_Lv9",
"DARK_MAGE_S_Lv10",
"HIDDEN_MAGE_A_Lv1",
"HIDDEN_MAGE_A_Lv2",
"HIDDEN_MAGE_A_Lv3",
"HIDDEN_MAGE_A_Lv4",
"HIDDEN_MAGE_A_Lv5",
"HIDDEN_MAGE_A_Lv6",
"HIDDEN_MAGE_A_Lv7",
"HIDDEN_MAGE_A_Lv8",
"HIDDEN_MAGE_A_Lv9",
"HIDDEN_MAGE_A_Lv10",
"GOLDEN_GOD_SS_Lv1",
"GOLDEN_GOD_SS_Lv2",
"GOLDEN_GOD_SS_Lv3",
"GOLDEN_GOD_SS_Lv4",
"GOLDEN_GOD_SS_Lv5",
"GOLDEN_GOD_SS_Lv6",
"GOLDEN_GOD_SS_Lv7",
"GOLDEN_GOD_SS_Lv8",
"GOLDEN_GOD_SS_Lv9",
"GOLDEN_GOD_SS_Lv10",
"ENTROPY_SS_Lv1",
"ENTROPY_SS_Lv2",
"ENTROPY_SS_Lv3",
"ENTROPY_SS_Lv4",
"ENTROPY_SS_Lv5",
"ENTROPY_SS_Lv6",
"ENTROPY_SS_Lv7",
"ENTROPY_SS_Lv8",
"ENTROPY_SS_Lv9",
"ENTROPY_SS_Lv10",
"FRACTAL_SS_Lv1",
"FRACTAL_SS_Lv2",
"FRACTAL_SS_Lv3",
"FRACTAL_SS_Lv4",
"FRACTAL_SS_Lv5",
"FRACTAL_SS_Lv6",
"FRACTAL_SS_Lv7",
"FRACTAL_SS_Lv8",
"FRACTAL_SS_Lv9",
"FRACTAL_SS_Lv10",
"VOLTEX_SS_Lv1",
"VOLTEX_SS_Lv2",
"VOLTEX_SS_Lv3",
"VOLTEX_SS_Lv4",
"VOLTEX_SS_Lv5",
"VOLTEX_SS_Lv6",
"VOLTEX_SS_Lv7",
"VOLTEX_SS_Lv8",
"VOLTEX_SS_Lv9",
"VOLTEX_SS_Lv10",
"BEHEMOTH_SS_Lv1",
"BEHEMOTH_SS_Lv2",
"BEHEMOTH_SS_Lv3",
"BEHEMOTH_SS_Lv4",
"BEHEMOTH_SS_Lv5",
"BEHEMOTH_SS_Lv6",
"BEHEMOTH_SS_Lv7",
"BEHEMOTH_SS_Lv8",
"BEHEMOTH_SS_Lv9",
"BEHEMOTH_SS_Lv10",
"HERO_D_Lv1",
"HERO_C_Lv1",
"HERO_B_Lv1",
"HERO_A_Lv1",
"HERO_S_Lv1",
"HERO_SS_Lv1",
"DEVELOPER_KO_D_Lv1",
"DEVELOPER_KO_D_Lv2",
"DEVELOPER_KO_D_Lv3",
"DEVELOPER_KO_D_Lv4",
"DEVELOPER_KO_D_Lv5",
"DEVELOPER_KO_D_Lv6",
"DEVELOPER_KO_D_Lv7",
"DEVELOPER_KO_D_Lv8",
"DEVELOPER_KO_D_Lv9",
"DEVELOPER_KO_D_Lv10",
"DEVELOPER_KO_C_Lv1",
"DEVELOPER_KO_C_Lv2",
"DEVELOPER_KO_C_Lv3",
"DEVELOPER_KO_C_Lv4",
"DEVELOPER_KO_C_Lv5",
"DEVELOPER_KO_C_Lv6",
"DEVELOPER_KO_C_Lv7",
"DEVELOPER_KO_C_Lv8",
"DEVELOPER_KO_C_Lv9",
"DEVELOPER_KO_C_Lv10",
"DEVELOPER_KO_B_Lv1",
"DEVELOPER_KO_B_Lv2",
"DEVELOPER_KO_B_Lv3",
"DEVELOPER_KO_B_Lv4",
"DEVELOPER_KO_B_Lv5",
"DEVELOPER_KO_B_Lv6",
"DEVELOPER_KO_B_Lv7",
"DEVELOPER_KO_B_Lv8",
"DEVELOPER_KO_B_Lv9",
"DEVELOPER_KO_B_Lv10",
"DEVELOPER_KO_A_Lv1",
"DEVELOPER_KO_A_Lv2",
"DEVELOPER_KO_A_Lv3",
"DEVELOPER_KO_A_Lv4",
"DEVELOPER_KO_A_Lv5",
"DEVELOPER_KO_A_Lv6",
"DEVELOPER_KO_A_Lv7",
"DEVELOPER_KO_A_Lv8",
"DEVELOPER_KO_A_Lv9",
"DEVELOPER_KO_A_Lv10",
"DEVELOPER_LEE_D_Lv1",
"DEVELOPER_LEE_D_Lv2",
"DEVELOPER_LEE_D_Lv3",
"DEVELOPER_LEE_D_Lv4",
"DEVELOPER_LEE_D_Lv5",
"DEVELOPER_LEE_D_Lv6",
"DEVELOPER_LEE_D_Lv7",
"DEVELOPER_LEE_D_Lv8",
"DEVELOPER_LEE_D_Lv9",
"DEVELOPER_LEE_D_Lv10",
"DEVELOPER_LEE_C_Lv1",
"DEVELOPER_LEE_C_Lv2",
"DEVELOPER_LEE_C_Lv3",
"DEVELOPER_LEE_C_Lv4",
"DEVELOPER_LEE_C_Lv5",
"DEVELOPER_LEE_C_Lv6",
"DEVELOPER_LEE_C_Lv7",
"DEVELOPER_LEE_C_Lv8",
"DEVELOPER_LEE_C_Lv9",
"DEVELOPER_LEE_C_Lv10",
"DEVELOPER_LEE_B_Lv1",
"DEVELOPER_LEE_B_Lv2",
"DEVELOPER_LEE_B_Lv3",
"DEVELOPER_LEE_B_Lv4",
"DEVELOPER_LEE_B_Lv5",
"DEVELOPER_LEE_B_Lv6",
"DEVELOPER_LEE_B_Lv7",
"DEVELOPER_LEE_B_Lv8",
"DEVELOPER_LEE_B_Lv9",
"DEVELOPER_LEE_B_Lv10",
"DEVELOPER_LEE_A_Lv1",
"DEVELOPER_LEE_A_Lv2",
"DEVELOPER_LEE_A_Lv3",
"DEVELOPER_LEE_A_Lv4",
"DEVELOPER_LEE_A_Lv5",
"DEVELOPER_LEE_A_Lv6",
"DEVELOPER_LEE_A_Lv7",
"DEVELOPER_LEE_A_Lv8",
"DEVELOPER_LEE_A_Lv9",
"DEVELOPER_LEE_A_Lv10",
"SUN_GOD_SSS_Lv1",
"SUN_GOD_SSS_Lv2",
"SUN_GOD_SSS_Lv3",
"SUN_GOD_SSS_Lv4",
"SUN_GOD_SSS_Lv5",
"SUN_GOD_SSS_Lv6",
"SUN_GOD_SSS_Lv7",
"SUN_GOD_SSS_Lv8",
"SUN_GOD_SSS_Lv9",
"SUN_GOD_SSS_Lv10",
"MOON_GOD_SSS_Lv1",
"MOON_GOD_SSS_Lv2",
"MOON_GOD_SSS_Lv3",
"MOON_GOD_SSS_Lv4",
"MOON_GOD_SSS_Lv5",
"MOON_GOD_SSS_Lv6",
"MOON_GOD_SSS_Lv7",
"MOON_GOD_SSS_Lv8",
"MOON_GOD_SSS_Lv9",
"MOON_GOD_SSS_Lv10",
"SUNFACE_LIGHT_BOSS",
"SUNFACE_DARK_BOSS",
"GODBIRD_LIGHT_BOSS",
"GODBIRD_DARK_BOSS",
"CHEPRE_LIGHT_BOSS",
"CHEPRE_DARK_BOSS",
"FIVE_EYES_LIGHT_BOSS",
"FIVE_EYES_DARK_BOSS",
"HELLGATE_LIGHT_BOSS",
"HELLGATE_DARK_BOSS",
"D_LIGHT_BOSS",
"D_DARK_BOSS",
"ARCHANGEL_LIGHT_BOSS",
"ARCHANGEL_DARK_BOSS",
"GOLDENSTAR_LIGHT_BOSS",
"GOLDENSTAR_DARK_BOSS",
"OBSERVER_LIGHT_BOSS",
"OBSERVER_DARK_BOSS",
"OUROBOROS_LIGHT_BOSS",
"OUROBOROS_DARK_BOSS",
"TETRODOTOXIN_LIGHT_BOSS",
"TETRODOTOXIN_DARK_BOSS",
"TRINITAS_LIGHT_BOSS",
"TRINITAS_DARK_BOSS",
"BEHEMOTH_LIGHT_BOSS",
"BEHEMOTH_DARK_BOSS",
"SUNFACE_LIGHT",
"SUNFACE_DARK",
"GODBIRD_LIGHT",
"GODBIRD_DARK",
"CHEPRE_LIGHT",
"CHEPRE_DARK",
"FIVE_EYES_LIGHT",
"FIVE_EYES_DARK",
"HELLGATE_LIGHT",
"HELLGATE_DARK",
"D_LIGHT",
"D_DARK",
"ARCHANGEL_LIGHT",
"ARCHANGEL_DARK",
"GOLDENSTAR_LIGHT",
"GOLDENSTAR_DARK",
"OBSERVER_LIGHT",
"OBSERVER_DARK",
"OUROBOROS_LIGHT",
"OUROBOROS_DARK",
"TETRODOTOXIN_LIGHT",
"TETRODOTOXIN_DARK",
"TRINITAS_LIGHT",
"TRINITAS_DARK",
"BEHEMOTH_LIGHT",
"BEHEMOTH_DARK"
		};

		/// <summary>
		/// Row objects in key order, appended once by the private constructor and never touched
		/// again by the code shown. The list is public, so callers can reach rows by position as
		/// well as by key. Adding, removing or reordering rows without the same change to rowNames
		/// breaks the position pairing that GetRow relies on. For example, inserting a row at the
		/// front would make every key resolve to the row before its own.
		/// </summary>
		public List<MFUnitLevelRow> Rows = new List<MFUnitLevelRow>();

		/// <summary>
		/// Private, so the only instance is the one the static field creates. It appends the rows
		/// in the same order as rowNames and does nothing else. Each argument is a string literal
		/// or string.Empty, so no arithmetic happens here. Every derived-looking number below, such
		/// as 660 at Lv6 of the first family, is written out as text rather than computed from the
		/// base value.
		/// </summary>
		private MFUnitLevel()
		{
			// Regular unit rows pass nineteen strings. In order these are the key, the key without
			// its _LvN suffix, the level as text, a fixed "3", six family-specific values with
			// "180" in the tenth position, a group token, a list of NAME,count entries, "0" three
			// times, and four empty strings. This list literal has no @ prefix, so the \n escape
			// becomes a real newline. The text therefore holds two entries on separate lines,
			// GROUP_HEAL,5 and REFLECTION_BARRIER,1.
			Rows.Add(new MFUnitLevelRow(@"ANGEL_S_Lv1","ANGEL_S",@"1","3",@"5",@"66",@"-50","3","1",@"180",@"ANGEL_2","GROUP_HEAL,5\nREFLECTION_BARRIER,1",@"0",@"0",@"0",string.Empty,string.Empty,string.Empty,string.Empty));
			// The fifth argument grows by a fixed step per level through Lv6 and then doubles. The
			// step is 5 for this S rank, giving 5, 10, 15, 20, 25, 30, then 60, 120, 240. The
			// sixth argument is the Lv1 value times the multiplier series 1, 2, 3, 4, 5, 10, 15,
			// 20, 25, 50. With 66 at Lv1, this row holds 66 x 2 = 132.
			Rows.Add(new MFUnitLevelRow(@"ANGEL_S_Lv2","ANGEL_S",@"2","3",@"10",@"132","-45","3.5","1.2",@"180",@"ANGEL_2","GROUP_HEAL,5\nREFLECTION_BARRIER,2",@"0",@"0",@"0",string.Empty,string.Empty,string.Empty,string.Empty));
			// The count on the second list entry follows the level up to 5, so
			// REFLECTION_BARRIER,3 appears at Lv3. The seventh argument rises by 5 per level
			// through Lv5 and by 10 per level after that: -50, -45, -40, so Lv3 reads -40. The
			// first list entry stays GROUP_HEAL,5 at every level of this rank.
			Rows.Add(new MFUnitLevelRow(@"ANGEL_S_Lv3","ANGEL_S",@"3","3",@"15",@"198","-40","4","1.4",@"180",@"ANGEL_2","GROUP_HEAL,5\nREFLECTION_BARRIER,3",@"0",@"0",@"0",string.Empty,string.Empty,string.Empty,string.Empty));
			// Lv4 worked values: fifth 5 x 4 = 20, sixth 66 x 4 = 264, seventh -50 + 3 x 5 = -35,
			// eighth 3 + 3 x 0.5 = 4.5, ninth 1 + 3 x 0.2 = 1.6. The eighth and ninth arguments
			// move by a constant step at every level, unlike the fifth, sixth and seventh.
			Rows.Add(new MFUnitLevelRow(@"ANGEL_S_Lv4","ANGEL_S",@"4","3",@"20",@"264","-35","4.5","1.6",@"180",@"ANGEL_2","GROUP_HEAL,5\nREFLECTION_BARRIER,4",@"0",@"0",@"0",string.Empty,string.Empty,string.Empty,string.Empty));
			Rows.Add(new MFUnitLevelRow(@"ANGEL_S_Lv5","ANGEL_S",@"5","3",@"25",@"330","-30","5","1.8",@"180",@"ANGEL_2","GROUP_HEAL,5\nREFLECTION_BARRIER,5",@"0",@"0",@"0",string.Empty,string.Empty,string.Empty,string.Empty));
			// Lv6 is where the fifth, sixth and seventh series change pace. The sixth jumps from
			// 66 x 5 = 330 to 66 x 10 = 660. The seventh moves from -30 to -20, a step of 10
			// instead of 5. The second list entry stays at REFLECTION_BARRIER,5 because its count
			// stops rising at Lv5.
			Rows.Add(new MFUnitLevelRow(@"ANGEL_S_Lv6","ANGEL_S",@"6","3",@"30",@"660","-20","5.5","2",@"180",@"ANGEL_2","GROUP_HEAL,5\nREFLECTION_BARRIER,5",@"0",@"0",@"0",string.Empty,string.Empty,string.Empty,string.Empty));
			// From Lv7 the fifth argument doubles per level: 30 at Lv6 becomes 60 here, then 120
			// and 240. The eighth argument keeps its 0.5 step (6 at Lv7) and the ninth its 0.2
			// step (2.2 at Lv7), so both stay linear across all ten levels.
			Rows.Add(new MFUnitLevelRow(@"ANGEL_S_Lv7","ANGEL_S",@"7","3",@"60",@"990","-10","6","2.2",@"180",@"ANGEL_2","GROUP_HEAL,5\nREFLECTION_BARRIER,5",@"0",@"0",@"0",string.Empty,string.Empty,string.Empty,string.Empty));
			Rows.Add(new MFUnitLevelRow(@"ANGEL_S_Lv8","ANGEL_S",@"8","3",@"120",@"1320","0","6.5","2.4",@"180",@"ANGEL_2","GROUP_HEAL,5\nREFLECTION_BARRIER,5",@"0",@"0",@"0",string.Empty,string.Empty,string.Empty,string.Empty));
			// Lv9 worked values: fifth 240 (30 doubled three times), sixth 66 x 25 = 1650, seventh
			// -30 + 4 x 10 = 10, eighth 7, ninth 2.6.
			Rows.Add(new MFUnitLevelRow(@"ANGEL_S_Lv9","ANGEL_S",@"9","3",@"240",@"1650","10","7","2.6",@"180",@"ANGEL_2","GROUP_HEAL,5\nREFLECTION_BARRIER,5",@"0",@"0",@"0",string.Empty,string.Empty,string.Empty,string.Empty));
			// The tenth level breaks the fifth-argument series. Where Lv9 holds 240, Lv10 holds
			// "-1", and every _Lv10 row in the table does the same, so a reader of that position
			// meets a negative value there. The sixth takes the last multiplier, 66 x 50 = 3300.
			// The seventh reaches -50 + 4 x 5 + 5 x 10 = 20.
			Rows.Add(new MFUnitLevelRow(@"ANGEL_S_Lv10","ANGEL_S",@"10","3","-1",@"3300","20","7.5","2.8",@"180",@"ANGEL_2","GROUP_HEAL,5\nREFLECTION_BARRIER,5",@"0",@"0",@"0",string.Empty,string.Empty,string.Empty,string.Empty));
			// A-rank rows use the same series with smaller bases. The fifth argument steps by 4
			// (4, 8 ... 24, then 48, 96, 192). The sixth starts at 49, so Lv6 holds 49 x 10 = 490
			// and Lv10 holds 49 x 50 = 2450. The list carries a single entry whose count is fixed
			// at 4 for every level instead of following the level.
			Rows.Add(new MFUnitLevelRow(@"ANGEL_A_Lv1","ANGEL_A",@"1","3",@"4",@"49","-50","3","1",@"180",@"ANGEL_2","GROUP_HEAL,4",@"0",@"0",@"0",string.Empty,string.Empty,string.Empty,string.Empty));
			Rows.Add(new MFUnitLevelRow(@"ANGEL_A_Lv2","ANGEL_A",@"2","3",@"8",@"98","-45","3.5","1.2",@"180",@"ANGEL_2","GROUP_HEAL,4",@"0",@"0",@"0",string.Empty,string.Empty,string.Empty,string.Empty));
			Rows.Add(new MFUnitLevelRow(@"ANGEL_A_Lv3","ANGEL_A",@"3","3",@"12",@"147","-40","4","1.4",@"180",@"ANGEL_2","GROUP_HEAL,4",@"0",@"0",@"0",string.Empty,string.Empty,string.Empty,string.Empty));
			Rows.Add(new MFUnitLevelRow(@"ANGEL_A_Lv4","ANGEL_A",@"4","3",@"16",@"196","-35","4.5","1.6",@"180",@"ANGEL_2","GROUP_HEAL,4",@"0",@"0",@"0",string.Empty,string.Empty,string.Empty,string.Empty));
			Rows.Add(new MFUnitLevelRow(@"ANGEL_A_Lv5","ANGEL_A",@"5","3",@"20",@"245","-30","5","1.8",@"180",@"ANGEL_2","GROUP_HEAL,4",@"0",@"0",@"0",string.Empty,string.Empty,string.Empty,string.Empty));
			// Lv6 worked values for this rank: fifth 4 x 6 = 24, sixth 490, seventh -20, eighth
			// 5.5, ninth 2. The seventh, eighth and ninth series match the S rank above. Within
			// this family, rank changes only the fifth, sixth, eleventh and twelfth arguments
			// apart from the key.
			Rows.Add(new MFUnitLevelRow(@"ANGEL_A_Lv6","ANGEL_A",@"6","3",@"24",@"490","-20","5.5","2",@"180",@"ANGEL_2","GROUP_HEAL,4",@"0",@"0",@"0",string.Empty,string.Empty,string.Empty,string.Empty));
			Rows.Add(new MFUnitLevelRow(@"ANGEL_A_Lv7","ANGEL_A",@"7","3",@"48",@"735","-10","6","2.2",@"180",@"ANGEL_2","GROUP_HEAL,4",@"0",@"0",@"0",string.Empty,string.Empty,string.Empty,string.Empty));
			Rows.Add(new MFUnitLevelRow(@"ANGEL_A_Lv8","ANGEL_A",@"8","3",@"96",@"980","0","6.5","2.4",@"180",@"ANGEL_2","GROUP_HEAL,4",@"0",@"0",@"0",string.Empty,string.Empty,string.Empty,string.Empty));
			Rows.Add(new MFUnitLevelRow(@"ANGEL_A_Lv9","ANGEL_A",@"9","3",@"192",@"1225","10","7","2.6",@"180",@"ANGEL_2","GROUP_HEAL,4",@"0",@"0",@"0",string.Empty,string.Empty,string.Empty,string.Empty));
			// Lv10 of A rank: fifth "-1", sixth 49 x 50 = 2450, seventh 20, and the list still
			// GROUP_HEAL,4.
			Rows.Add(new MFUnitLevelRow(@"ANGEL_A_Lv10","ANGEL_A",@"10","3","-1",@"2450","20","7.5","2.8",@"180",@"ANGEL_2","GROUP_HEAL,4",@"0",@"0",@"0",string.Empty,string.Empty,string.Empty,string.Empty));
			// B rank switches the group token from ANGEL_2 to ANGEL_1. In this family S and A
			// share the _2 token, while B, C and D share _1. The fifth argument steps by 3 (3 ...
			// 18, then 36, 72, 144). The sixth starts at 33, giving 330 at Lv6 and 1650 at Lv10.
			// The list count is 3.
			Rows.Add(new MFUnitLevelRow(@"ANGEL_B_Lv1","ANGEL_B",@"1","3",@"3",@"33","-50","3","1",@"180",@"ANGEL_1","GROUP_HEAL,3",@"0",@"0",@"0",string.Empty,string.Empty,string.Empty,string.Empty));
			Rows.Add(new MFUnitLevelRow(@"ANGEL_B_Lv2","ANGEL_B",@"2","3",@"6",@"66","-45","3.5","1.2",@"180",@"ANGEL_1","GROUP_HEAL,3",@"0",@"0",@"0",string.Empty,string.Empty,string.Empty,string.Empty));
			Rows.Add(new MFUnitLevelRow(@"ANGEL_B_Lv3","ANGEL_B",@"3","3",@"9",@"99","-40","4","1.4",@"180",@"ANGEL_1","GROUP_HEAL,3",@"0",@"0",@"0",string.Empty,string.Empty,string.Empty,string.Empty));
			Rows.Add(new MFUnitLevelRow(@"ANGEL_B_Lv4","ANGEL_B",@"4","3",@"12",@"132","-35","4.5","1.6",@"180",@"ANGEL_1","GROUP_HEAL,3",@"0",@"0",@"0",string.Empty,string.Empty,string.Empty,string.Empty));
			Rows.Add(new MFUnitLevelRow(@"ANGEL_B_Lv5","ANGEL_B",@"5","3",@"15",@"165","-30","5","1.8",@"180",@"ANGEL_1","GROUP_HEAL,3",@"0",@"0",@"0",string.Empty,string.Empty,string.Empty,string.Empty));
			// Lv6 of B rank: fifth 3 x 6 = 18 and sixth 33 x 10 = 330. Lv7 then doubles the fifth
			// to 36, the same doubling tail as the other ranks.
			Rows.Add(new MFUnitLevelRow(@"ANGEL_B_Lv6","ANGEL_B",@"6","3",@"18",@"330","-20","5.5","2",@"180",@"ANGEL_1","GROUP_HEAL,3",@"0",@"0",@"0",string.Empty,string.Empty,string.Empty,string.Empty));
			Rows.Add(new MFUnitLevelRow(@"ANGEL_B_Lv7","ANGEL_B",@"7","3",@"36",@"495","-10","6","2.2",@"180",@"ANGEL_1","GROUP_HEAL,3",@"0",@"0",@"0",string.Empty,string.Empty,string.Empty,string.Empty));
			Rows.Add(new MFUnitLevelRow(@"ANGEL_B_Lv8","ANGEL_B",@"8","3",@"72",@"660","0","6.5","2.4",@"180",@"ANGEL_1","GROUP_HEAL,3",@"0",@"0",@"0",string.Empty,string.Empty,string.Empty,string.Empty));
			Rows.Add(new MFUnitLevelRow(@"ANGEL_B_Lv9","ANGEL_B",@"9","3",@"144",@"825","10","7","2.6",@"180",@"ANGEL_1","GROUP_HEAL,3",@"0",@"0",@"0",string.Empty,string.Empty,string.Empty,string.Empty));
			Rows.Add(new MFUnitLevelRow(@"ANGEL_B_Lv10","ANGEL_B",@"10","3","-1",@"1650","20","7.5","2.8",@"180",@"ANGEL_1","GROUP_HEAL,3",@"0",@"0",@"0",string.Empty,string.Empty,string.Empty,string.Empty));
			// C rank: the fifth argument steps by 2 and the sixth starts at 16. The sixth series
			// reads 16, 32, 48, 64, 80, then 160, 240, 320, 400, and 800 at Lv10. The list count
			// drops to 2.
			Rows.Add(new MFUnitLevelRow(@"ANGEL_C_Lv1","ANGEL_C",@"1","3",@"2",@"16","-50","3","1",@"180",@"ANGEL_1","GROUP_HEAL,2",@"0",@"0",@"0",string.Empty,string.Empty,string.Empty,string.Empty));
			Rows.Add(new MFUnitLevelRow(@"ANGEL_C_Lv2","ANGEL_C",@"2","3",@"4",@"32","-45","3.5","1.2",@"180",@"ANGEL_1","GROUP_HEAL,2",@"0",@"0",@"0",string.Empty,string.Empty,string.Empty,string.Empty));
			Rows.Add(new MFUnitLevelRow(@"ANGEL_C_Lv3","ANGEL_C",@"3","3",@"6",@"48","-40","4","1.4",@"180",@"ANGEL_1","GROUP_HEAL,2",@"0",@"0",@"0",string.Empty,string.Empty,string.Empty,string.Empty));
			Rows.Add(new MFUnitLevelRow(@"ANGEL_C_Lv4","ANGEL_C",@"4","3",@"8",@"64","-35","4.5","1.6",@"180",@"ANGEL_1","GROUP_HEAL,2",@"0",@"0",@"0",string.Empty,string.Empty,string.Empty,string.Empty));
			Rows.Add(new MFUnitLevelRow(@"ANGEL_C_Lv5","ANGEL_C",@"5","3",@"10",@"80","-30","5","1.8",@"180",@"ANGEL_1","GROUP_HEAL,2",@"0",@"0",@"0",string.Empty,string.Empty,string.Empty,string.Empty));
			// Lv6 of C rank: 2 x 6 = 12 for the fifth argument and 16 x 10 = 160 for the sixth.
			// The doubling tail then gives 24, 48, 96 before the -1 at Lv10.
			Rows.Add(new MFUnitLevelRow(@"ANGEL_C_Lv6","ANGEL_C",@"6","3",@"12",@"160","-20","5.5","2",@"180",@"ANGEL_1","GROUP_HEAL,2",@"0",@"0",@"0",string.Empty,string.Empty,string.Empty,string.Empty));
			Rows.Add(new MFUnitLevelRow(@"ANGEL_C_Lv7","ANGEL_C",@"7","3",@"24",@"240","-10","6","2.2",@"180",@"ANGEL_1","GROUP_HEAL,2",@"0",@"0",@"0",string.Empty,string.Empty,string.Empty,string.Empty));
			Rows.Add(new MFUnitLevelRow(@"ANGEL_C_Lv8","ANGEL_C",@"8","3",@"48",@"320","0","6.5","2.4",@"180",@"ANGEL_1","GROUP_HEAL,2",@"0",@"0",@"0",string.Empty,string.Empty,string.Empty,string.Empty));
			Rows.Add(new MFUnitLevelRow(@"ANGEL_C_Lv9","ANGEL_C",@"9","3",@"96",@"400","10","7","2.6",@"180",@"ANGEL_1","GROUP_HEAL,2",@"0",@"0",@"0",string.Empty,string.Empty,string.Empty,string.Empty));
			Rows.Add(new MFUnitLevelRow(@"ANGEL_C_Lv10","ANGEL_C",@"10","3","-1",@"800","20","7.5","2.8",@"180",@"ANGEL_1","GROUP_HEAL,2",@"0",@"0",@"0",string.Empty,string.Empty,string.Empty,string.Empty));
			// D rank is the smallest. The fifth argument steps by 1 (1 to 6, then 12, 24, 48), the
			// sixth starts at 11 (110 at Lv6, 550 at Lv10) and the list count is 1. Across S to D
			// the fifth-argument step runs 5, 4, 3, 2, 1, and the list count runs 5, 4, 3, 2, 1 in
			// the same way.
			Rows.Add(new MFUnitLevelRow(@"ANGEL_D_Lv1","ANGEL_D",@"1","3",@"1",@"11","-50","3","1",@"180",@"ANGEL_1","GROUP_HEAL,1",@"0",@"0",@"0",string.Empty,string.Empty,string.Empty,string.Empty));
			Rows.Add(new MFUnitLevelRow(@"ANGEL_D_Lv2","ANGEL_D",@"2","3",@"2",@"22","-45","3.5","1.2",@"180",@"ANGEL_1","GROUP_HEAL,1",@"0",@"0",@"0",string.Empty,string.Empty,string.Empty,string.Empty));
			Rows.Add(new MFUnitLevelRow(@"ANGEL_D_Lv3","ANGEL_D",@"3","3",@"3",@"33","-40","4","1.4",@"180",@"ANGEL_1","GROUP_HEAL,1",@"0",@"0",@"0",string.Empty,string.Empty,string.Empty,string.Empty));
			Rows.Add(new MFUnitLevelRow(@"ANGEL_D_Lv4","ANGEL_D",@"4","3",@"4",@"44","-35","4.5","1.6",@"180",@"ANGEL_1","GROUP_HEAL,1",@"0",@"0",@"0",string.Empty,string.Empty,string.Empty,string.Empty));
			Rows.Add(new MFUnitLevelRow(@"ANGEL_D_Lv5","ANGEL_D",@"5","3",@"5",@"55","-30","5","1.8",@"180",@"ANGEL_1","GROUP_HEAL,1",@"0",@"0",@"0",string.Empty,string.Empty,string.Empty,string.Empty));
			// Lv6 of D rank: 1 x 6 = 6 for the fifth argument and 11 x 10 = 110 for the sixth.
			Rows.Add(new MFUnitLevelRow(@"ANGEL_D_Lv6","ANGEL_D",@"6","3",@"6",@"110","-20","5.5","2",@"180",@"ANGEL_1","GROUP_HEAL,1",@"0",@"0",@"0",string.Empty,string.Empty,string.Empty,string.Empty));
			Rows.Add(new MFUnitLevelRow(@"ANGEL_D_Lv7","ANGEL_D",@"7","3",@"12",@"165","-10","6","2.2",@"180",@"ANGEL_1","GROUP_HEAL,1",@"0",@"0",@"0",string.Empty,string.Empty,string.Empty,string.Empty));
			Rows.Add(new MFUnitLevelRow(@"ANGEL_D_Lv8","ANGEL_D",@"8","3",@"24",@"220","0","6.5","2.4",@"180",@"ANGEL_1","GROUP_HEAL,1",@"0",@"0",@"0",string.Empty,string.Empty,string.Empty,string.Empty));
			Rows.Add(new MFUnitLevelRow(@"ANGEL_D_Lv9","ANGEL_D",@"9","3",@"48",@"275","10","7","2.6",@"180",@"ANGEL_1","GROUP_HEAL,1",@"0",@"0",@"0",string.Empty,string.Empty,string.Empty,string.Empty));
			// Last row of the ANGEL family, at zero-based index 49 in both rowNames and Rows. Lv10
			// of D rank holds -1 in the fifth argument and 11 x 50 = 550 in the sixth.
			Rows.Add(new MFUnitLevelRow(@"ANGEL_D_Lv10","ANGEL_D",@"10","3","-1",@"550","20","7.5","2.8",@"180",@"ANGEL_1","GROUP_HEAL,1",@"0",@"0",@"0",string.Empty,string.Empty,string.Empty,string.Empty));
			// DEVIL rows keep the same shape with different series. The seventh argument starts at
			// -10, the eighth at 6 with a step of 2, and the ninth at 5 with a step of 1 (5 to
			// 14). The S-rank list pairs a fixed HIDE,5 with CROW_CRASH, whose count follows the
			// level up to 5. The two entries are again split by a real newline from the \n escape.
			Rows.Add(new MFUnitLevelRow(@"DEVIL_S_Lv1","DEVIL_S",@"1","3",@"5",@"93","-10","6",@"5",@"180",@"DEVIL_2","HIDE,5\nCROW_CRASH,1",@"0",@"0",@"0",string.Empty,string.Empty,string.Empty,string.Empty));
			// Some literals here carry an @ prefix and some do not, as with "-5" beside @"8". For
			// text with no backslashes or quotes, a verbatim and a regular literal give the same
			// string, so the mix does not change the data. Worked Lv2 values: fifth 10, sixth 93 x
			// 2 = 186, seventh -5, eighth 8.
			Rows.Add(new MFUnitLevelRow(@"DEVIL_S_Lv2","DEVIL_S",@"2","3",@"10",@"186","-5",@"8",@"6",@"180",@"DEVIL_2","HIDE,5\nCROW_CRASH,2",@"0",@"0",@"0",string.Empty,string.Empty,string.Empty,string.Empty));
			Rows.Add(new MFUnitLevelRow(@"DEVIL_S_Lv3","DEVIL_S",@"3","3",@"15",@"279","0","10",@"7",@"180",@"DEVIL_2","HIDE,5\nCROW_CRASH,3",@"0",@"0",@"0",string.Empty,string.Empty,string.Empty,string.Empty));
			Rows.Add(new MFUnitLevelRow(@"DEVIL_S_Lv4","DEVIL_S",@"4","3",@"20",@"372","5",@"12",@"8",@"180",@"DEVIL_2","HIDE,5\nCROW_CRASH,4",@"0",@"0",@"0",string.Empty,string.Empty,string.Empty,string.Empty));
			Rows.Add(new MFUnitLevelRow(@"DEVIL_S_Lv5","DEVIL_S",@"5","3",@"25",@"465","10",@"14",@"9",@"180",@"DEVIL_2","HIDE,5\nCROW_CRASH,5",@"0",@"0",@"0",string.Empty,string.Empty,string.Empty,string.Empty));
			// Lv6 worked values: sixth 93 x 10 = 930, and seventh 20, as the step grows from 5 to
			// 10 after Lv5. The eighth is 16 and the ninth 10. The list stays HIDE,5 plus
			// CROW_CRASH,5.
			Rows.Add(new MFUnitLevelRow(@"DEVIL_S_Lv6","DEVIL_S",@"6","3",@"30",@"930",@"20",@"16",@"10",@"180",@"DEVIL_2","HIDE,5\nCROW_CRASH,5",@"0",@"0",@"0",string.Empty,string.Empty,string.Empty,string.Empty));
			Rows.Add(new MFUnitLevelRow(@"DEVIL_S_Lv7","DEVIL_S",@"7","3",@"60",@"1395",@"30",@"18",@"11",@"180",@"DEVIL_2","HIDE,5\nCROW_CRASH,5",@"0",@"0",@"0",string.Empty,string.Empty,string.Empty,string.Empty));
			Rows.Add(new MFUnitLevelRow(@"DEVIL_S_Lv8","DEVIL_S",@"8","3",@"120",@"1860",@"40",@"20",@"12",@"180",@"DEVIL_2","HIDE,5\nCROW_CRASH,5",@"0",@"0",@"0",string.Empty,string.Empty,string.Empty,string.Empty));
			Rows.Add(new MFUnitLevelRow(@"DEVIL_S_Lv9","DEVIL_S",@"9","3",@"240",@"2325",@"50",@"22",@"13",@"180",@"DEVIL_2","HIDE,5\nCROW_CRASH,5",@"0",@"0",@"0",string.Empty,string.Empty,string.Empty,string.Empty));
			// Lv10 worked values: sixth 93 x 50 = 4650, seventh -10 + 4 x 5 + 5 x 10 = 60, eighth
			// 6 + 9 x 2 = 24, ninth 14.
			Rows.Add(new MFUnitLevelRow(@"DEVIL_S_Lv10","DEVIL_S",@"10","3","-1",@"4650",@"60",@"24",@"14",@"180",@"DEVIL_2","HIDE,5\nCROW_CRASH,5",@"0",@"0",@"0",string.Empty,string.Empty,string.Empty,string.Empty));
			// A-rank DEVIL rows take a sixth-argument base of 60 (600 at Lv6, 3000 at Lv10) and a
			// single list entry, HIDE,4, at every level. The seventh, eighth and ninth series
			// match the S rank.
			Rows.Add(new MFUnitLevelRow(@"DEVIL_A_Lv1","DEVIL_A",@"1","3",@"4",@"60","-10",@"6",@"5",@"180",@"DEVIL_2","HIDE,4",@"0",@"0",@"0",string.Empty,string.Empty,string.Empty,string.Empty));
			Rows.Add(new MFUnitLevelRow(@"DEVIL_A_Lv2","DEVIL_A",@"2","3",@"8",@"120","-5",@"8",@"6",@"180",@"DEVIL_2","HIDE,4",@"0",@"0",@"0",string.Empty,string.Empty,string.Empty,string.Empty));
			Rows.Add(new MFUnitLevelRow(@"DEVIL_A_Lv3","DEVIL_A",@"3","3",@"12",@"180","0","10",@"7",@"180",@"DEVIL_2","HIDE,4",@"0",@"0",@"0",string.Empty,string.Empty,string.Empty,string.Empty));
			Rows.Add(new MFUnitLevelRow(@"DEVIL_A_Lv4","DEVIL_A",@"4","3",@"16",@"240","5",@"12",@"8",@"180",@"DEVIL_2","HIDE,4",@"0",@"0",@"0",string.Empty,string.Empty,string.Empty,string.Empty));
			Rows.Add(new MFUnitLevelRow(@"DEVIL_A_Lv5","DEVIL_A",@"5","3",@"20",@"300","10",@"14",@"9",@"180",@"DEVIL_2","HIDE,4",@"0",@"0",@"0",string.Empty,string.Empty,string.Empty,string.Empty));
			// Lv6 of A rank: fifth 24, sixth 60 x 10 = 600, seventh 20.
			Rows.Add(new MFUnitLevelRow(@"DEVIL_A_Lv6","DEVIL_A",@"6","3",@"24",@"600","20",@"16",@"10",@"180",@"DEVIL_2","HIDE,4",@"0",@"0",@"0",string.Empty,string.Empty,string.Empty,string.Empty));
			Rows.Add(new MFUnitLevelRow(@"DEVIL_A_Lv7","DEVIL_A",@"7","3",@"48",@"900","30",@"18",@"11",@"180",@"DEVIL_2","HIDE,4",@"0",@"0",@"0",string.Empty,string.Empty,string.Empty,string.Empty));
			Rows.Add(new MFUnitLevelRow(@"DEVIL_A_Lv8","DEVIL_A",@"8","3",@"96",@"1200","40",@"20",@"12",@"180",@"DEVIL_2","HIDE,4",@"0",@"0",@"0",string.Empty,string.Empty,string.Empty,string.Empty));
			Rows.Add(new MFUnitLevelRow(@"DEVIL_A_Lv9","DEVIL_A",@"9","3",@"192",@"1500","50",@"22",@"13",@"180",@"DEVIL_2","HIDE,4",@"0",@"0",@"0",string.Empty,string.Empty,string.Empty,string.Empty));
			Rows.Add(new MFUnitLevelRow(@"DEVIL_A_Lv10","DEVIL_A",@"10","3","-1",@"3000","60",@"24",@"14",@"180",@"DEVIL_2","HIDE,4",@"0",@"0",@"0",string.Empty,string.Empty,string.Empty,string.Empty));
			// B rank uses the DEVIL_1 group token and HIDE,3. The sixth-argument base is 44, so
			// Lv6 holds 440 and Lv10 holds 2200. The fifth step is 3.
			Rows.Add(new MFUnitLevelRow(@"DEVIL_B_Lv1","DEVIL_B",@"1","3",@"3",@"44","-10",@"6",@"5",@"180",@"DEVIL_1","HIDE,3",@"0",@"0",@"0",string.Empty,string.Empty,string.Empty,string.Empty));
			Rows.Add(new MFUnitLevelRow(@"DEVIL_B_Lv2","DEVIL_B",@"2","3",@"6",@"88","-5",@"8",@"6",@"180",@"DEVIL_1","HIDE,3",@"0",@"0",@"0",string.Empty,string.Empty,string.Empty,string.Empty));
			Rows.Add(new MFUnitLevelRow(@"DEVIL_B_Lv3","DEVIL_B",@"3","3",@"9",@"132","0","10",@"7",@"180",@"DEVIL_1","HIDE,3",@"0",@"0",@"0",string.Empty,string.Empty,string.Empty,string.Empty));
			Rows.Add(new MFUnitLevelRow(@"DEVIL_B_Lv4","DEVIL_B",@"4","3",@"12",@"176","5",@"12",@"8",@"180",@"DEVIL_1","HIDE,3",@"0",@"0",@"0",string.Empty,string.Empty,string.Empty,string.Empty));
			Rows.Add(new MFUnitLevelRow(@"DEVIL_B_Lv5","DEVIL_B",@"5","3",@"15",@"220","10",@"14",@"9",@"180",@"DEVIL_1","HIDE,3",@"0",@"0",@"0",string.Empty,string.Empty,string.Empty,string.Empty));
			Rows.Add(new MFUnitLevelRow(@"DEVIL_B_Lv6","DEVIL_B",@"6","3",@"18",@"440","20",@"16",@"10",@"180",@"DEVIL_1","HIDE,3",@"0",@"0",@"0",string.Empty,string.Empty,string.Empty,string.Empty));
			Rows.Add(new MFUnitLevelRow(@"DEVIL_B_Lv7","DEVIL_B",@"7","3",@"36",@"660","30",@"18",@"11",@"180",@"DEVIL_1","HIDE,3",@"0",@"0",@"0",string.Empty,string.Empty,string.Empty,string.Empty));
			Rows.Add(new MFUnitLevelRow(@"DEVIL_B_Lv8","DEVIL_B",@"8","3",@"72",@"880","40",@"20",@"12",@"180",@"DEVIL_1","HIDE,3",@"0",@"0",@"0",string.Empty,string.Empty,string.Empty,string.Empty));
			Rows.Add(new MFUnitLevelRow(@"DEVIL_B_Lv9","DEVIL_B",@"9","3",@"144",@"1100","50",@"22",@"13",@"180",@"DEVIL_1","HIDE,3",@"0",@"0",@"0",string.Empty,string.Empty,string.Empty,string.Empty));
			Rows.Add(new MFUnitLevelRow(@"DEVIL_B_Lv10","DEVIL_B",@"10","3","-1",@"2200","60",@"24",@"14",@"180",@"DEVIL_1","HIDE,3",@"0",@"0",@"0",string.Empty,string.Empty,string.Empty,string.Empty));
			// C rank: sixth base 27 (270 at Lv6, 1350 at Lv10), fifth step 2 (12 at Lv6, then 24,
			// 48, 96), list HIDE,2.
			Rows.Add(new MFUnitLevelRow(@"DEVIL_C_Lv1","DEVIL_C",@"1","3",@"2",@"27","-10",@"6",@"5",@"180",@"DEVIL_1","HIDE,2",@"0",@"0",@"0",string.Empty,string.Empty,string.Empty,string.Empty));
			Rows.Add(new MFUnitLevelRow(@"DEVIL_C_Lv2","DEVIL_C",@"2","3",@"4",@"54","-5",@"8",@"6",@"180",@"DEVIL_1","HIDE,2",@"0",@"0",@"0",string.Empty,string.Empty,string.Empty,string.Empty));
			Rows.Add(new MFUnitLevelRow(@"DEVIL_C_Lv3","DEVIL_C",@"3","3",@"6",@"81","0","10",@"7",@"180",@"DEVIL_1","HIDE,2",@"0",@"0",@"0",string.Empty,string.Empty,string.Empty,string.Empty));
			Rows.Add(new MFUnitLevelRow(@"DEVIL_C_Lv4","DEVIL_C",@"4","3",@"8",@"108","5",@"12",@"8",@"180",@"DEVIL_1","HIDE,2",@"0",@"0",@"0",string.Empty,string.Empty,string.Empty,string.Empty));
			Rows.Add(new MFUnitLevelRow(@"DEVIL_C_Lv5","DEVIL_C",@"5","3",@"10",@"135","10",@"15",@"9",@"180",@"DEVIL_1","HIDE,2",@"0",@"0",@"0",string.Empty,string.Empty,string.Empty,string.Empty));
			Rows.Add(new MFUnitLevelRow(@"DEVIL_C_Lv6","DEVIL_C",@"6","3",@"12",@"270","20",@"16",@"10",@"180",@"DEVIL_1","HIDE,2",@"0",@"0",@"0",string.Empty,string.Empty,string.Empty,string.Empty));
			Rows.Add(new MFUnitLevelRow(@"DEVIL_C_Lv7","DEVIL_C",@"7","3",@"24",@"405","30",@"18",@"11",@"180",@"DEVIL_1","HIDE,2",@"0",@"0",@"0",string.Empty,string.Empty,string.Empty,string.Empty));
			Rows.Add(new MFUnitLevelRow(@"DEVIL_C_Lv8","DEVIL_C",@"8","3",@"48",@"540","40",@"20",@"12",@"180",@"DEVIL_1","HIDE,2",@"0",@"0",@"0",string.Empty,string.Empty,string.Empty,string.Empty));
			Rows.Add(new MFUnitLevelRow(@"DEVIL_C_Lv9","DEVIL_C",@"9","3",@"96",@"675","50",@"22",@"13",@"180",@"DEVIL_1","HIDE,2",@"0",@"0",@"0",string.Empty,string.Empty,string.Empty,string.Empty));
			Rows.Add(new MFUnitLevelRow(@"DEVIL_C_Lv10","DEVIL_C",@"10","3","-1",@"1350","60",@"24",@"14",@"180",@"DEVIL_1","HIDE,2",@"0",@"0",@"0",string.Empty,string.Empty,string.Empty,string.Empty));
			// D rank: sixth base 16 (160 at Lv6, 800 at Lv10), fifth step 1, list HIDE,1.
			Rows.Add(new MFUnitLevelRow(@"DEVIL_D_Lv1","DEVIL_D",@"1","3",@"1",@"16","-10",@"6",@"5",@"180",@"DEVIL_1","HIDE,1",@"0",@"0",@"0",string.Empty,string.Empty,string.Empty,string.Empty));
			Rows.Add(new MFUnitLevelRow(@"DEVIL_D_Lv2","DEVIL_D",@"2","3",@"2",@"32","-5",@"8",@"6",@"180",@"DEVIL_1","HIDE,1",@"0",@"0",@"0",string.Empty,string.Empty,string.Empty,string.Empty));
			Rows.Add(new MFUnitLevelRow(@"DEVIL_D_Lv3","DEVIL_D",@"3","3",@"3",@"48","0","10",@"7",@"180",@"DEVIL_1","HIDE,1",@"0",@"0",@"0",string.Empty,string.Empty,string.Empty,string.Empty));
			Rows.Add(new MFUnitLevelRow(@"DEVIL_D_Lv4","DEVIL_D",@"4","3",@"4",@"64","5",@"12",@"8",@"180",@"DEVIL_1","HIDE,1",@"0",@"0",@"0",string.Empty,string.Empty,string.Empty,string.Empty));
			Rows.Add(new MFUnitLevelRow(@"DEVIL_D_Lv5","DEVIL_D",@"5","3",@"5",@"80","10",@"15",@"9",@"180",@"DEVIL_1","HIDE,1",@"0",@"0",@"0",string.Empty,string.Empty,string.Empty,string.Empty));
			Rows.Add(new MFUnitLevelRow(@"DEVIL_D_Lv6","DEVIL_D",@"6","3",@"6",@"160","20",@"16",@"10",@"180",@"DEVIL_1","HIDE,1",@"0",@"0",@"0",string.Empty,string.Empty,string.Empty,string.Empty));
			Rows.Add(new MFUnitLevelRow(@"DEVIL_D_Lv7","DEVIL_D",@"7","3",@"12",@"240","30",@"18",@"11",@"180",@"DEVIL_1","HIDE,1",@"0",@"0",@"0",string.Empty,string.Empty,string.Empty,string.Empty));
			Rows.Add(new MFUnitLevelRow(@"DEVIL_D_Lv8","DEVIL_D",@"8","3",@"24",@"320","40",@"20",@"12",@"180",@"DEVIL_1","HIDE,1",@"0",@"0",@"0",string.Empty,string.Empty,string.Empty,string.Empty));
			Rows.Add(new MFUnitLevelRow(@"DEVIL_D_Lv9","DEVIL_D",@"9","3",@"48",@"400","50",@"22",@"13",@"180",@"DEVIL_1","HIDE,1",@"0",@"0",@"0",string.Empty,string.Empty,string.Empty,string.Empty));
			Rows.Add(new MFUnitLevelRow(@"DEVIL_D_Lv10","DEVIL_D",@"10","3","-1",@"800","60",@"24",@"14",@"180",@"DEVIL_1","HIDE,1",@"0",@"0",@"0",string.Empty,string.Empty,string.Empty,string.Empty));
			// DRAGON rows have their own series. The seventh argument runs 20, 25, 30, 35, 40,
			// then 50 to 90, and the eighth runs 3 to 12 and the ninth 2 to 11, both by 1 per
			// level. The S-rank list holds a fixed HELL_FIRE,5 and DRAGON_SOUL, whose count
			// follows the level up to 5.
			Rows.Add(new MFUnitLevelRow(@"DRAGON_S_Lv1","DRAGON_S",@"1","3",@"5",@"99","20","3","2",@"180",@"DRAGON_2","HELL_FIRE,5\nDRAGON_SOUL,1",@"0",@"0",@"0",string.Empty,string.Empty,string.Empty,string.Empty));
			Rows.Add(new MFUnitLevelRow(@"DRAGON_S_Lv2","DRAGON_S",@"2","3",@"10",@"198","25","4","3",@"180",@"DRAGON_2","HELL_FIRE,5\nDRAGON_SOUL,2",@"0",@"0",@"0",string.Empty,string.Empty,string.Empty,string.Empty));
			Rows.Add(new MFUnitLevelRow(@"DRAGON_S_Lv3","DRAGON_S",@"3","3",@"15",@"297","30","5","4",@"180",@"DRAGON_2","HELL_FIRE,5\nDRAGON_SOUL,3",@"0",@"0",@"0",string.Empty,string.Empty,string.Empty,string.Empty));
			Rows.Add(new MFUnitLevelRow(@"DRAGON_S_Lv4","DRAGON_S",@"4","3",@"20",@"396","35","6","5",@"180",@"DRAGON_2","HELL_FIRE,5\nDRAGON_SOUL,4",@"0",@"0",@"0",string.Empty,string.Empty,string.Empty,string.Empty));
			// Lv5 reaches DRAGON_SOUL,5, and the rows from Lv6 on repeat that count, so the
			// twelfth argument is the same for Lv5 to Lv10. The sixth argument here is 99 x 5 =
			// 495.
			Rows.Add(new MFUnitLevelRow(@"DRAGON_S_Lv5","DRAGON_S",@"5","3",@"25",@"495","40","7","6",@"180",@"DRAGON_2","HELL_FIRE,5\nDRAGON_SOUL,5",@"0",@"0",@"0",string.Empty,string.Empty,string.Empty,string.Empty));
			Rows.Add(new MFUnitLevelRow(@"DRAGON_S_Lv6","DRAGON_S",@"6","3",@"30",@"990","50","8","7",@"180",@"DRAGON_2","HELL_FIRE,5\nDRAGON_SOUL,5",@"0",@"0",@"0",string.Empty,string.Empty,string.Empty,string.Empty));
			Rows.Add(new MFUnitLevelRow(@"DRAGON_S_Lv7","DRAGON_S",@"7","3",@"60",@"1485","60","9","8",@"180",@"DRAGON_2","HELL_FIRE,5\nDRAGON_SOUL,5",@"0",@"0",@"0",string.Empty,string.Empty,string.Empty,string.Empty));
			Rows.Add(new MFUnitLevelRow(@"DRAGON_S_Lv8","DRAGON_S",@"8","3",@"120",@"1980","70","10","9",@"180",@"DRAGON_2","HELL_FIRE,5\nDRAGON_SOUL,5",@"0",@"0",@"0",string.Empty,string.Empty,string.Empty,string.Empty));
			Rows.Add(new MFUnitLevelRow(@"DRAGON_S_Lv9","DRAGON_S",@"9","3",@"240",@"2475","80","11","10",@"180",@"DRAGON_2","HELL_FIRE,5\nDRAGON_SOUL,5",@"0",@"0",@"0",string.Empty,string.Empty,string.Empty,string.Empty));
			// Lv10 worked values: sixth 99 x 50 = 4950, seventh 20 + 4 x 5 + 5 x 10 = 90, eighth
			// 12, ninth 11.
			Rows.Add(new MFUnitLevelRow(@"DRAGON_S_Lv10","DRAGON_S",@"10","3","-1",@"4950","90","12","11",@"180",@"DRAGON_2","HELL_FIRE,5\nDRAGON_SOUL,5",@"0",@"0",@"0",string.Empty,string.Empty,string.Empty,string.Empty));
			// A rank: sixth base 71 (710 at Lv6, 3550 at Lv10), with HELL_FIRE,4 as the only list
			// entry.
			Rows.Add(new MFUnitLevelRow(@"DRAGON_A_Lv1","DRAGON_A",@"1","3",@"4",@"71","20","3","2",@"180",@"DRAGON_2","HELL_FIRE,4",@"0",@"0",@"0",string.Empty,string.Empty,string.Empty,string.Empty));
			Rows.Add(new MFUnitLevelRow(@"DRAGON_A_Lv2","DRAGON_A",@"2","3",@"8",@"142","25","4","3",@"180",@"DRAGON_2","HELL_FIRE,4",@"0",@"0",@"0",string.Empty,string.Empty,string.Empty,string.Empty));
			Rows.Add(new MFUnitLevelRow(@"DRAGON_A_Lv3","DRAGON_A",@"3","3",@"12",@"213","30","5","4",@"180",@"DRAGON_2","HELL_FIRE,4",@"0",@"0",@"0",string.Empty,string.Empty,string.Empty,string.Empty));
			Rows.Add(new MFUnitLevelRow(@"DRAGON_A_Lv4","DRAGON_A",@"4","3",@"16",@"284","35","6","5",@"180",@"DRAGON_2","HELL_FIRE,4",@"0",@"0",@"0",string.Empty,string.Empty,string.Empty,string.Empty));
			Rows.Add(new MFUnitLevelRow(@"DRAGON_A_Lv5","DRAGON_A",@"5","3",@"20",@"355","40","7","6",@"180",@"DRAGON_2","HELL_FIRE,4",@"0",@"0",@"0",string.Empty,string.Empty,string.Empty,string.Empty));
			Rows.Add(new MFUnitLevelRow(@"DRAGON_A_Lv6","DRAGON_A",@"6","3",@"24",@"710","50","8","7",@"180",@"DRAGON_2","HELL_FIRE,4",@"0",@"0",@"0",string.Empty,string.Empty,string.Empty,string.Empty));
			Rows.Add(new MFUnitLevelRow(@"DRAGON_A_Lv7","DRAGON_A",@"7","3",@"48",@"1065","60","9","8",@"180",@"DRAGON_2","HELL_FIRE,4",@"0",@"0",@"0",string.Empty,string.Empty,string.Empty,string.Empty));
			Rows.Add(new MFUnitLevelRow(@"DRAGON_A_Lv8","DRAGON_A",@"8","3",@"96",@"1420","70","10","9",@"180",@"DRAGON_2","HELL_FIRE,4",@"0",@"0",@"0",string.Empty,string.Empty,string.Empty,string.Empty));
			Rows.Add(new MFUnitLevelRow(@"DRAGON_A_Lv9","DRAGON_A",@"9","3",@"192",@"1775","80","11","10",@"180",@"DRAGON_2","HELL_FIRE,4",@"0",@"0",@"0",string.Empty,string.Empty,string.Empty,string.Empty));
			Rows.Add(new MFUnitLevelRow(@"DRAGON_A_Lv10","DRAGON_A",@"10","3","-1",@"3550","90","12","11",@"180",@"DRAGON_2","HELL_FIRE,4",@"0",@"0",@"0",string.Empty,string.Empty,string.Empty,string.Empty));
			// B rank: DRAGON_1 token, sixth base 55 (550 at Lv6, 2750 at Lv10), list HELL_FIRE,3.
			Rows.Add(new MFUnitLevelRow(@"DRAGON_B_Lv1","DRAGON_B",@"1","3",@"3",@"55","20","3","2",@"180",@"DRAGON_1","HELL_FIRE,3",@"0",@"0",@"0",string.Empty,string.Empty,string.Empty,string.Empty));
			Rows.Add(new MFUnitLevelRow(@"DRAGON_B_Lv2","DRAGON_B",@"2","3",@"6",@"110","25","4","3",@"180",@"DRAGON_1","HELL_FIRE,3",@"0",@"0",@"0",string.Empty,string.Empty,string.Empty,string.Empty));
			Rows.Add(new MFUnitLevelRow(@"DRAGON_B_Lv3","DRAGON_B",@"3","3",@"9",@"165","30","5","4",@"180",@"DRAGON_1","HELL_FIRE,3",@"0",@"0",@"0",string.Empty,string.Empty,string.Empty,string.Empty));
			Rows.Add(new MFUnitLevelRow(@"DRAGON_B_Lv4","DRAGON_B",@"4","3",@"12",@"220","35","6","5",@"180",@"DRAGON_1","HELL_FIRE,3",@"0",@"0",@"0",string.Empty,string.Empty,string.Empty,string.Empty));
			Rows.Add(new MFUnitLevelRow(@"DRAGON_B_Lv5","DRAGON_B",@"5","3",@"15",@"275","40","7","6",@"180",@"DRAGON_1","HELL_FIRE,3",@"0",@"0",@"0",string.Empty,string.Empty,string.Empty,string.Empty));
			Rows.Add(new MFUnitLevelRow(@"DRAGON_B_Lv6","DRAGON_B",@"6","3",@"18",@"550","50","8","7",@"180",@"DRAGON_1","HELL_FIRE,3",@"0",@"0",@"0",string.Empty,string.Empty,string.Empty,string.Empty));
			Rows.Add(new MFUnitLevelRow(@"DRAGON_B_Lv7","DRAGON_B",@"7","3",@"36",@"825","60","9","8",@"180",@"DRAGON_1","HELL_FIRE,3",@"0",@"0",@"0",string.Empty,string.Empty,string.Empty,string.Empty));
			Rows.Add(new MFUnitLevelRow(@"DRAGON_B_Lv8","DRAGON_B",@"8","3",@"72",@"1100","70","10","9",@"180",@"DRAGON_1","HELL_FIRE,3",@"0",@"0",@"0",string.Empty,string.Empty,string.Empty,string.Empty));
			Rows.Add(new MFUnitLevelRow(@"DRAGON_B_Lv9","DRAGON_B",@"9","3",@"144",@"1375","80","11","10",@"180",@"DRAGON_1","HELL_FIRE,3",@"0",@"0",@"0",string.Empty,string.Empty,string.Empty,string.Empty));
			Rows.Add(new MFUnitLevelRow(@"DRAGON_B_Lv10","DRAGON_B",@"10","3","-1",@"2750","90","12","11",@"180",@"DRAGON_1","HELL_FIRE,3",@"0",@"0",@"0",string.Empty,string.Empty,string.Empty,string.Empty));
			// C rank: sixth base 38 (380 at Lv6, 1900 at Lv10), list HELL_FIRE,2.
			Rows.Add(new MFUnitLevelRow(@"DRAGON_C_Lv1","DRAGON_C",@"1","3",@"2",@"38","20","3","2",@"180",@"DRAGON_1","HELL_FIRE,2",@"0",@"0",@"0",string.Empty,string.Empty,string.Empty,string.Empty));
			Rows.Add(new MFUnitLevelRow(@"DRAGON_C_Lv2","DRAGON_C",@"2","3",@"4",@"76","25","4","3",@"180",@"DRAGON_1","HELL_FIRE,2",@"0",@"0",@"0",string.Empty,string.Empty,string.Empty,string.Empty));
			Rows.Add(new MFUnitLevelRow(@"DRAGON_C_Lv3","DRAGON_C",@"3","3",@"6",@"114","30","5","4",@"180",@"DRAGON_1","HELL_FIRE,2",@"0",@"0",@"0",string.Empty,string.Empty,string.Empty,string.Empty));
			Rows.Add(new MFUnitLevelRow(@"DRAGON_C_Lv4","DRAGON_C",@"4","3",@"8",@"152","35","6","5",@"180",@"DRAGON_1","HELL_FIRE,2",@"0",@"0",@"0",string.Empty,string.Empty,string.Empty,string.Empty));
			Rows.Add(new MFUnitLevelRow(@"DRAGON_C_Lv5","DRAGON_C",@"5","3",@"10",@"190","40","7","6",@"180",@"DRAGON_1","HELL_FIRE,2",@"0",@"0",@"0",string.Empty,string.Empty,string.Empty,string.Empty));
			Rows.Add(new MFUnitLevelRow(@"DRAGON_C_Lv6","DRAGON_C",@"6","3",@"12",@"380","50","8","7",@"180",@"DRAGON_1","HELL_FIRE,2",@"0",@"0",@"0",string.Empty,string.Empty,string.Empty,string.Empty));
			Rows.Add(new MFUnitLevelRow(@"DRAGON_C_Lv7","DRAGON_C",@"7","3",@"24",@"570","60","9","8",@"180",@"DRAGON_1","HELL_FIRE,2",@"0",@"0",@"0",string.Empty,string.Empty,string.Empty,string.Empty));
			Rows.Add(new MFUnitLevelRow(@"DRAGON_C_Lv8","DRAGON_C",@"8","3",@"48",@"760","70","10","9",@"180",@"DRAGON_1","HELL_FIRE,2",@"0",@"0",@"0",string.Empty,string.Empty,string.Empty,string.Empty));
			Rows.Add(new MFUnitLevelRow(@"DRAGON_C_Lv9","DRAGON_C",@"9","3",@"96",@"950","80","11","10",@"180",@"DRAGON_1","HELL_FIRE,2",@"0",@"0",@"0",string.Empty,string.Empty,string.Empty,string.Empty));
			Rows.Add(new MFUnitLevelRow(@"DRAGON_C_Lv10","DRAGON_C",@"10","3","-1",@"1900","90","12","11",@"180",@"DRAGON_1","HELL_FIRE,2",@"0",@"0",@"0",string.Empty,string.Empty,string.Empty,string.Empty));
			// D rank: sixth base 22 (220 at Lv6, 1100 at Lv10), list HELL_FIRE,1.
			Rows.Add(new MFUnitLevelRow(@"DRAGON_D_Lv1","DRAGON_D",@"1","3",@"1",@"22","20","3","2",@"180",@"DRAGON_1","HELL_FIRE,1",@"0",@"0",@"0",string.Empty,string.Empty,string.Empty,string.Empty));
			Rows.Add(new MFUnitLevelRow(@"DRAGON_D_Lv2","DRAGON_D",@"2","3",@"2",@"44","25","4","3",@"180",@"DRAGON_1","HELL_FIRE,1",@"0",@"0",@"0",string.Empty,string.Empty,string.Empty,string.Empty));
			Rows.Add(new MFUnitLevelRow(@"DRAGON_D_Lv3","DRAGON_D",@"3","3",@"3",@"66","30","5","4",@"180",@"DRAGON_1","HELL_FIRE,1",@"0",@"0",@"0",string.Empty,string.Empty,string.Empty,string.Empty));
			Rows.Add(new MFUnitLevelRow(@"DRAGON_D_Lv4","DRAGON_D",@"4","3",@"4",@"88","35","6","5",@"180",@"DRAGON_1","HELL_FIRE,1",@"0",@"0",@"0",string.Empty,string.Empty,string.Empty,string.Empty));
			Rows.Add(new MFUnitLevelRow(@"DRAGON_D_Lv5","DRAGON_D",@"5","3",@"5",@"110","40","7","6",@"180",@"DRAGON_1","HELL_FIRE,1",@"0",@"0",@"0",string.Empty,string.Empty,string.Empty,string.Empty));
			Rows.Add(new MFUnitLevelRow(@"DRAGON_D_Lv6","DRAGON_D",@"6","3",@"6",@"220","50","8","7",@"180",@"DRAGON_1","HELL_FIRE,1",@"0",@"0",@"0",string.Empty,string.Empty,string.Empty,string.Empty));
			Rows.Add(new MFUnitLevelRow(@"DRAGON_D_Lv7","DRAGON_D",@"7","3",@"12",@"330","60","9","8",@"180",@"DRAGON_1","HELL_FIRE,1",@"0",@"0",@"0",string.Empty,string.Empty,string.Empty,string.Empty));
			Rows.Add(new MFUnitLevelRow(@"DRAGON_D_Lv8","DRAGON_D",@"8","3",@"24",@"440","70","10","9",@"180",@"DRAGON_1","HELL_FIRE,1",@"0",@"0",@"0",string.Empty,string.Empty,string.Empty,string.Empty));
			Rows.Add(new MFUnitLevelRow(@"DRAGON_D_Lv9","DRAGON_D",@"9","3",@"48",@"550","80","11","10",@"180",@"DRAGON_1","HELL_FIRE,1",@"0",@"0",@"0",string.Empty,string.Empty,string.Empty,string.Empty));
			Rows.Add(new MFUnitLevelRow(@"DRAGON_D_Lv10","DRAGON_D",@"10","3","-1",@"1100","90","12","11",@"180",@"DRAGON_1","HELL_FIRE,1",@"0",@"0",@"0",string.Empty,string.Empty,string.Empty,string.Empty));
			// BLACK_DRAGON_A has only an A rank. It shares the DRAGON_2 token and lists
			// DRAGON_SOUL alone, with a count that follows the level up to 5, unlike the fixed
			// counts of the ranked DRAGON rows. The seventh argument runs 50 to 120, the eighth 1
			// to 10 and the ninth 2 to 11. The sixth base of 62 gives 620 at Lv6 and 3100 at Lv10.
			Rows.Add(new MFUnitLevelRow(@"BLACK_DRAGON_A_Lv1","BLACK_DRAGON_A",@"1","3",@"4",@"62","50","1","2",@"180",@"DRAGON_2","DRAGON_SOUL,1",@"0",@"0",@"0",string.Empty,string.Empty,string.Empty,string.Empty));
			Rows.Add(new MFUnitLevelRow(@"BLACK_DRAGON_A_Lv2","BLACK_DRAGON_A",@"2","3",@"8",@"124","55","2","3",@"180",@"DRAGON_2","DRAGON_SOUL,2",@"0",@"0",@"0",string.Empty,string.Empty,string.Empty,string.Empty));
			Rows.Add(new MFUnitLevelRow(@"BLACK_DRAGON_A_Lv3","BLACK_DRAGON_A",@"3","3",@"12",@"186","60","3","4",@"180",@"DRAGON_2","DRAGON_SOUL,3",@"0",@"0",@"0",string.Empty,string.Empty,string.Empty,string.Empty));
			Rows.Add(new MFUnitLevelRow(@"BLACK_DRAGON_A_Lv4","BLACK_DRAGON_A",@"4","3",@"16",@"248","65","4","5",@"180",@"DRAGON_2","DRAGON_SOUL,4",@"0",@"0",@"0",string.Empty,string.Empty,string.Empty,string.Empty));
			// Lv5 is the last count change, at DRAGON_SOUL,5; Lv6 to Lv10 repeat it.
			Rows.Add(new MFUnitLevelRow(@"BLACK_DRAGON_A_Lv5","BLACK_DRAGON_A",@"5","3",@"20",@"310","70","5","6",@"180",@"DRAGON_2","DRAGON_SOUL,5",@"0",@"0",@"0",string.Empty,string.Empty,string.Empty,string.Empty));
			Rows.Add(new MFUnitLevelRow(@"BLACK_DRAGON_A_Lv6","BLACK_DRAGON_A",@"6","3",@"24",@"620","80","6","7",@"180",@"DRAGON_2","DRAGON_SOUL,5",@"0",@"0",@"0",string.Empty,string.Empty,string.Empty,string.Empty));
			Rows.Add(new MFUnitLevelRow(@"BLACK_DRAGON_A_Lv7","BLACK_DRAGON_A",@"7","3",@"48",@"930","90","7","8",@"180",@"DRAGON_2","DRAGON_SOUL,5",@"0",@"0",@"0",string.Empty,string.Empty,string.Empty,string.Empty));
			Rows.Add(new MFUnitLevelRow(@"BLACK_DRAGON_A_Lv8","BLACK_DRAGON_A",@"8","3",@"96",@"1240","100","8","9",@"180",@"DRAGON_2","DRAGON_SOUL,5",@"0",@"0",@"0",string.Empty,string.Empty,string.Empty,string.Empty));
			Rows.Add(new MFUnitLevelRow(@"BLACK_DRAGON_A_Lv9","BLACK_DRAGON_A",@"9","3",@"192",@"1550","110","9","10",@"180",@"DRAGON_2","DRAGON_SOUL,5",@"0",@"0",@"0",string.Empty,string.Empty,string.Empty,string.Empty));
			Rows.Add(new MFUnitLevelRow(@"BLACK_DRAGON_A_Lv10","BLACK_DRAGON_A",@"10","3","-1",@"3100","120","10","11",@"180",@"DRAGON_2","DRAGON_SOUL,5",@"0",@"0",@"0",string.Empty,string.Empty,string.Empty,string.Empty));
			// ELF rows: the eighth argument starts at 4 and steps by 1.5 (4, 5.5, 7 ... 17.5), the
			// ninth runs 3 to 12 and the seventh 30 to 100. The S-rank list pairs a fixed
			// PUMPACTION_FIRE,5 with CRITICAL_ARROW, whose count follows the level up to 5.
			Rows.Add(new MFUnitLevelRow(@"ELF_S_Lv1","ELF_S",@"1","3",@"5",@"66",@"30","4","3",@"180",@"ELF_2","PUMPACTION_FIRE,5\nCRITICAL_ARROW,1",@"0",@"0",@"0",string.Empty,string.Empty,string.Empty,string.Empty));
			Rows.Add(new MFUnitLevelRow(@"ELF_S_Lv2","ELF_S",@"2","3",@"10",@"132","35","5.5","4",@"180",@"ELF_2","PUMPACTION_FIRE,5\nCRITICAL_ARROW,2",@"0",@"0",@"0",string.Empty,string.Empty,string.Empty,string.Empty));
			Rows.Add(new MFUnitLevelRow(@"ELF_S_Lv3","ELF_S",@"3","3",@"15",@"198","40","7","5",@"180",@"ELF_2","PUMPACTION_FIRE,5\nCRITICAL_ARROW,3",@"0",@"0",@"0",string.Empty,string.Empty,string.Empty,string.Empty));
			Rows.Add(new MFUnitLevelRow(@"ELF_S_Lv4","ELF_S",@"4","3",@"20",@"264","45","8.5","6",@"180",@"ELF_2","PUMPACTION_FIRE,5\nCRITICAL_ARROW,4",@"0",@"0",@"0",string.Empty,string.Empty,string.Empty,string.Empty));
			Rows.Add(new MFUnitLevelRow(@"ELF_S_Lv5","ELF_S",@"5","3",@"25",@"330","50","10","7",@"180",@"ELF_2","PUMPACTION_FIRE,5\nCRITICAL_ARROW,5",@"0",@"0",@"0",string.Empty,string.Empty,string.Empty,string.Empty));
			// Lv6 worked values: eighth 4 + 5 x 1.5 = 11.5, sixth 66 x 10 = 660. The
			// sixth-argument bases for ELF (66, 49, 33, 16, 11 from S to D) are the same as for
			// ANGEL.
			Rows.Add(new MFUnitLevelRow(@"ELF_S_Lv6","ELF_S",@"6","3",@"30",@"660","60","11.5","8",@"180",@"ELF_2","PUMPACTION_FIRE,5\nCRITICAL_ARROW,5",@"0",@"0",@"0",string.Empty,string.Empty,string.Empty,string.Empty));
			Rows.Add(new MFUnitLevelRow(@"ELF_S_Lv7","ELF_S",@"7","3",@"60",@"990","70","13","9",@"180",@"ELF_2","PUMPACTION_FIRE,5\nCRITICAL_ARROW,5",@"0",@"0",@"0",string.Empty,string.Empty,string.Empty,string.Empty));
			Rows.Add(new MFUnitLevelRow(@"ELF_S_Lv8","ELF_S",@"8","3",@"120",@"1320","80","14.5","10",@"180",@"ELF_2","PUMPACTION_FIRE,5\nCRITICAL_ARROW,5",@"0",@"0",@"0",string.Empty,string.Empty,string.Empty,string.Empty));
			Rows.Add(new MFUnitLevelRow(@"ELF_S_Lv9","ELF_S",@"9","3",@"240",@"1650","90","16","11",@"180",@"ELF_2","PUMPACTION_FIRE,5\nCRITICAL_ARROW,5",@"0",@"0",@"0",string.Empty,string.Empty,string.Empty,string.Empty));
			Rows.Add(new MFUnitLevelRow(@"ELF_S_Lv10","ELF_S",@"10","3","-1",@"3300","100","17.5","12",@"180",@"ELF_2","PUMPACTION_FIRE,5\nCRITICAL_ARROW,5",@"0",@"0",@"0",string.Empty,string.Empty,string.Empty,string.Empty));
			// A rank: sixth base 49, list PUMPACTION_FIRE,4 only.
			Rows.Add(new MFUnitLevelRow(@"ELF_A_Lv1","ELF_A",@"1","3",@"4",@"49","30","4","3",@"180",@"ELF_2","PUMPACTION_FIRE,4",@"0",@"0",@"0",string.Empty,string.Empty,string.Empty,string.Empty));
			Rows.Add(new MFUnitLevelRow(@"ELF_A_Lv2","ELF_A",@"2","3",@"8",@"98","35","5.5","4",@"180",@"ELF_2","PUMPACTION_FIRE,4",@"0",@"0",@"0",string.Empty,string.Empty,string.Empty,string.Empty));
			Rows.Add(new MFUnitLevelRow(@"ELF_A_Lv3","ELF_A",@"3","3",@"12",@"147","40","7","5",@"180",@"ELF_2","PUMPACTION_FIRE,4",@"0",@"0",@"0",string.Empty,string.Empty,string.Empty,string.Empty));
			Rows.Add(new MFUnitLevelRow(@"ELF_A_Lv4","ELF_A",@"4","3",@"16",@"196","45","8.5","6",@"180",@"ELF_2","PUMPACTION_FIRE,4",@"0",@"0",@"0",string.Empty,string.Empty,string.Empty,string.Empty));
			Rows.Add(new MFUnitLevelRow(@"ELF_A_Lv5","ELF_A",@"5","3",@"20",@"245","50","10","7",@"180",@"ELF_2","PUMPACTION_FIRE,4",@"0",@"0",@"0",string.Empty,string.Empty,string.Empty,string.Empty));
			Rows.Add(new MFUnitLevelRow(@"ELF_A_Lv6","ELF_A",@"6","3",@"24",@"490","60","11.5","8",@"180",@"ELF_2","PUMPACTION_FIRE,4",@"0",@"0",@"0",string.Empty,string.Empty,string.Empty,string.Empty));
			Rows.Add(new MFUnitLevelRow(@"ELF_A_Lv7","ELF_A",@"7","3",@"48",@"735","70","13","9",@"180",@"ELF_2","PUMPACTION_FIRE,4",@"0",@"0",@"0",string.Empty,string.Empty,string.Empty,string.Empty));
			Rows.Add(new MFUnitLevelRow(@"ELF_A_Lv8","ELF_A",@"8","3",@"96",@"980","80","14.5","10",@"180",@"ELF_2","PUMPACTION_FIRE,4",@"0",@"0",@"0",string.Empty,string.Empty,string.Empty,string.Empty));
			Rows.Add(new MFUnitLevelRow(@"ELF_A_Lv9","ELF_A",@"9","3",@"192",@"1225","90","16","11",@"180",@"ELF_2","PUMPACTION_FIRE,4",@"0",@"0",@"0",string.Empty,string.Empty,string.Empty,string.Empty));
			Rows.Add(new MFUnitLevelRow(@"ELF_A_Lv10","ELF_A",@"10","3","-1",@"2450","100","17.5","12",@"180",@"ELF_2","PUMPACTION_FIRE,4",@"0",@"0",@"0",string.Empty,string.Empty,string.Empty,string.Empty));
			// B rank: ELF_1 token, sixth base 33, list PUMPACTION_FIRE,3.
			Rows.Add(new MFUnitLevelRow(@"ELF_B_Lv1","ELF_B",@"1","3",@"3",@"33","30","4","3",@"180",@"ELF_1","PUMPACTION_FIRE,3",@"0",@"0",@"0",string.Empty,string.Empty,string.Empty,string.Empty));
			Rows.Add(new MFUnitLevelRow(@"ELF_B_Lv2","ELF_B",@"2","3",@"6",@"66","35","5.5","4",@"180",@"ELF_1","PUMPACTION_FIRE,3",@"0",@"0",@"0",string.Empty,string.Empty,string.Empty,string.Empty));
			Rows.Add(new MFUnitLevelRow(@"ELF_B_Lv3","ELF_B",@"3","3",@"9",@"99","40","7","5",@"180",@"ELF_1","PUMPACTION_FIRE,3",@"0",@"0",@"0",string.Empty,string.Empty,string.Empty,string.Empty));
			Rows.Add(new MFUnitLevelRow(@"ELF_B_Lv4","ELF_B",@"4","3",@"12",@"132","45","8.5","6",@"180",@"ELF_1","PUMPACTION_FIRE,3",@"0",@"0",@"0",string.Empty,string.Empty,string.Empty,string.Empty));
			Rows.Add(new MFUnitLevelRow(@"ELF_B_Lv5","ELF_B",@"5","3",@"15",@"165","50","10","7",@"180",@"ELF_1","PUMPACTION_FIRE,3",@"0",@"0",@"0",string.Empty,string.Empty,string.Empty,string.Empty));
			Rows.Add(new MFUnitLevelRow(@"ELF_B_Lv6","ELF_B",@"6","3",@"18",@"330","60","11.5","8",@"180",@"ELF_1","PUMPACTION_FIRE,3",@"0",@"0",@"0",string.Empty,string.Empty,string.Empty,string.Empty));
			Rows.Add(new MFUnitLevelRow(@"ELF_B_Lv7","ELF_B",@"7","3",@"36",@"495","70","13","9",@"180",@"ELF_1","PUMPACTION_FIRE,3",@"0",@"0",@"0",string.Empty,string.Empty,string.Empty,string.Empty));
			Rows.Add(new MFUnitLevelRow(@"ELF_B_Lv8","ELF_B",@"8","3",@"72",@"660","80","14.5","10",@"180",@"ELF_1","PUMPACTION_FIRE,3",@"0",@"0",@"0",string.Empty,string.Empty,string.Empty,string.Empty));
			Rows.Add(new MFUnitLevelRow(@"ELF_B_Lv9","ELF_B",@"9","3",@"144",@"825","90","16","11",@"180",@"ELF_1","PUMPACTION_FIRE,3",@"0",@"0",@"0",string.Empty,string.Empty,string.Empty,string.Empty));
			Rows.Add(new MFUnitLevelRow(@"ELF_B_Lv10","ELF_B",@"10","3","-1",@"1650","100","17.5","12",@"180",@"ELF_1","PUMPACTION_FIRE,3",@"0",@"0",@"0",string.Empty,string.Empty,string.Empty,string.Empty));
			// C rank: sixth base 16, list PUMPACTION_FIRE,2.
			Rows.Add(new MFUnitLevelRow(@"ELF_C_Lv1","ELF_C",@"1","3",@"2",@"16","30","4","3",@"180",@"ELF_1","PUMPACTION_FIRE,2",@"0",@"0",@"0",string.Empty,string.Empty,string.Empty,string.Empty));
			Rows.Add(new MFUnitLevelRow(@"ELF_C_Lv2","ELF_C",@"2","3",@"4",@"32","35","5.5","4",@"180",@"ELF_1","PUMPACTION_FIRE,2",@"0",@"0",@"0",string.Empty,string.Empty,string.Empty,string.Empty));
			Rows.Add(new MFUnitLevelRow(@"ELF_C_Lv3","ELF_C",@"3","3",@"6",@"48","40","7","5",@"180",@"ELF_1","PUMPACTION_FIRE,2",@"0",@"0",@"0",string.Empty,string.Empty,string.Empty,string.Empty));
			Rows.Add(new MFUnitLevelRow(@"ELF_C_Lv4","ELF_C",@"4","3",@"8",@"64","45","8.5","6",@"180",@"ELF_1","PUMPACTION_FIRE,2",@"0",@"0",@"0",string.Empty,string.Empty,string.Empty,string.Empty));
			Rows.Add(new MFUnitLevelRow(@"ELF_C_Lv5","ELF_C",@"5","3",@"10",@"80","50","10","7",@"180",@"ELF_1","PUMPACTION_FIRE,2",@"0",@"0",@"0",string.Empty,string.Empty,string.Empty,string.Empty));
			Rows.Add(new MFUnitLevelRow(@"ELF_C_Lv6","ELF_C",@"6","3",@"12",@"160","60","11.5","8",@"180",@"ELF_1","PUMPACTION_FIRE,2",@"0",@"0",@"0",string.Empty,string.Empty,string.Empty,string.Empty));
			Rows.Add(new MFUnitLevelRow(@"ELF_C_Lv7","ELF_C",@"7","3",@"24",@"240","70","13","9",@"180",@"ELF_1","PUMPACTION_FIRE,2",@"0",@"0",@"0",string.Empty,string.Empty,string.Empty,string.Empty));
			Rows.Add(new MFUnitLevelRow(@"ELF_C_Lv8","ELF_C",@"8","3",@"48",@"320","80","14.5","10",@"180",@"ELF_1","PUMPACTION_FIRE,2",@"0",@"0",@"0",string.Empty,string.Empty,string.Empty,string.Empty));
			Rows.Add(new MFUnitLevelRow(@"ELF_C_Lv9","ELF_C",@"9","3",@"96",@"400","90","16","11",@"180",@"ELF_1","PUMPACTION_FIRE,2",@"0",@"0",@"0",string.Empty,string.Empty,string.Empty,string.Empty));
			Rows.Add(new MFUnitLevelRow(@"ELF_C_Lv10","ELF_C",@"10","3","-1",@"800","100","17.5","12",@"180",@"ELF_1","PUMPACTION_FIRE,2",@"0",@"0",@"0",string.Empty,string.Empty,string.Empty,string.Empty));
			// D rank: sixth base 11, list PUMPACTION_FIRE,1.
			Rows.Add(new MFUnitLevelRow(@"ELF_D_Lv1","ELF_D",@"1","3",@"1",@"11","30","4","3",@"180",@"ELF_1","PUMPACTION_FIRE,1",@"0",@"0",@"0",string.Empty,string.Empty,string.Empty,string.Empty));
			Rows.Add(new MFUnitLevelRow(@"ELF_D_Lv2","ELF_D",@"2","3",@"2",@"22","35","5.5","4",@"180",@"ELF_1","PUMPACTION_FIRE,1",@"0",@"0",@"0",string.Empty,string.Empty,string.Empty,string.Empty));
			Rows.Add(new MFUnitLevelRow(@"ELF_D_Lv3","ELF_D",@"3","3",@"3",@"33","40","7","5",@"180",@"ELF_1","PUMPACTION_FIRE,1",@"0",@"0",@"0",string.Empty,string.Empty,string.Empty,string.Empty));
			Rows.Add(new MFUnitLevelRow(@"ELF_D_Lv4","ELF_D",@"4","3",@"4",@"44","45","8.5","6",@"180",@"ELF_1","PUMPACTION_FIRE,1",@"0",@"0",@"0",string.Empty,string.Empty,string.Empty,string.Empty));
			Rows.Add(new MFUnitLevelRow(@"ELF_D_Lv5","ELF_D",@"5","3",@"5",@"55","50","10","7",@"180",@"ELF_1","PUMPACTION_FIRE,1",@"0",@"0",@"0",string.Empty,string.Empty,string.Empty,string.Empty));
			Rows.Add(new MFUnitLevelRow(@"ELF_D_Lv6","ELF_D",@"6","3",@"6",@"110","60","11.5","8",@"180",@"ELF_1","PUMPACTION_FIRE,1",@"0",@"0",@"0",string.Empty,string.Empty,string.Empty,string.Empty));
			Rows.Add(new MFUnitLevelRow(@"ELF_D_Lv7","ELF_D",@"7","3",@"12",@"165","70","13","9",@"180",@"ELF_1","PUMPACTION_FIRE,1",@"0",@"0",@"0",string.Empty,string.Empty,string.Empty,string.Empty));
			Rows.Add(new MFUnitLevelRow(@"ELF_D_Lv8","ELF_D",@"8","3",@"24",@"220","80","14.5","10",@"180",@"ELF_1","PUMPACTION_FIRE,1",@"0",@"0",@"0",string.Empty,string.Empty,string.Empty,string.Empty));
			Rows.Add(new MFUnitLevelRow(@"ELF_D_Lv9","ELF_D",@"9","3",@"48",@"275","90","16","11",@"180",@"ELF_1","PUMPACTION_FIRE,1",@"0",@"0",@"0",string.Empty,string.Empty,string.Empty,string.Empty));
			Rows.Add(new MFUnitLevelRow(@"ELF_D_Lv10","ELF_D",@"10","3","-1",@"550","100","17.5","12",@"180",@"ELF_1","PUMPACTION_FIRE,1",@"0",@"0",@"0",string.Empty,string.Empty,string.Empty,string.Empty));
			// The PHOENIX S rank lists the level-following entry first: ASSERT with a count that
			// follows the level up to 5, then a fixed FEATHER_BUFF,5. The seventh argument runs 0
			// to 70. The eighth and ninth both start at 3 and rise by 0.5 to 7.5. The sixth bases
			// by rank are 99, 71, 55, 38, 22, the same as DRAGON.
			Rows.Add(new MFUnitLevelRow(@"PHOENIX_S_Lv1","PHOENIX_S",@"1","3",@"5",@"99","0","3","3",@"180",@"PHOENIX_2","ASSERT,1\nFEATHER_BUFF,5",@"0",@"0",@"0",string.Empty,string.Empty,string.Empty,string.Empty));
			Rows.Add(new MFUnitLevelRow(@"PHOENIX_S_Lv2","PHOENIX_S",@"2","3",@"10",@"198","5","3.5","3.5",@"180",@"PHOENIX_2","ASSERT,2\nFEATHER_BUFF,5",@"0",@"0",@"0",string.Empty,string.Empty,string.Empty,string.Empty));
			Rows.Add(new MFUnitLevelRow(@"PHOENIX_S_Lv3","PHOENIX_S",@"3","3",@"15",@"297","10","4","4",@"180",@"PHOENIX_2","ASSERT,3\nFEATHER_BUFF,5",@"0",@"0",@"0",string.Empty,string.Empty,string.Empty,string.Empty));
			Rows.Add(new MFUnitLevelRow(@"PHOENIX_S_Lv4","PHOENIX_S",@"4","3",@"20",@"396","15","4.5","4.5",@"180",@"PHOENIX_2","ASSERT,4\nFEATHER_BUFF,5",@"0",@"0",@"0",string.Empty,string.Empty,string.Empty,string.Empty));
			Rows.Add(new MFUnitLevelRow(@"PHOENIX_S_Lv5","PHOENIX_S",@"5","3",@"25",@"495","20","5","5",@"180",@"PHOENIX_2","ASSERT,5\nFEATHER_BUFF,5",@"0",@"0",@"0",string.Empty,string.Empty,string.Empty,string.Empty));
			Rows.Add(new MFUnitLevelRow(@"PHOENIX_S_Lv6","PHOENIX_S",@"6","3",@"30",@"990","30","5.5","5.5",@"180",@"PHOENIX_2","ASSERT,5\nFEATHER_BUFF,5",@"0",@"0",@"0",string.Empty,string.Empty,string.Empty,string.Empty));
			Rows.Add(new MFUnitLevelRow(@"PHOENIX_S_Lv7","PHOENIX_S",@"7","3",@"60",@"1485","40","6","6",@"180",@"PHOENIX_2","ASSERT,5\nFEATHER_BUFF,5",@"0",@"0",@"0",string.Empty,string.Empty,string.Empty,string.Empty));
			Rows.Add(new MFUnitLevelRow(@"PHOENIX_S_Lv8","PHOENIX_S",@"8","3",@"120",@"1980","50","6.5","6.5",@"180",@"PHOENIX_2","ASSERT,5\nFEATHER_BUFF,5",@"0",@"0",@"0",string.Empty,string.Empty,string.Empty,string.Empty));
			Rows.Add(new MFUnitLevelRow(@"PHOENIX_S_Lv9","PHOENIX_S",@"9","3",@"240",@"2475","60","7","7",@"180",@"PHOENIX_2","ASSERT,5\nFEATHER_BUFF,5",@"0",@"0",@"0",string.Empty,string.Empty,string.Empty,string.Empty));
			Rows.Add(new MFUnitLevelRow(@"PHOENIX_S_Lv10","PHOENIX_S",@"10","3","-1",@"4950","70","7.5","7.5",@"180",@"PHOENIX_2","ASSERT,5\nFEATHER_BUFF,5",@"0",@"0",@"0",string.Empty,string.Empty,string.Empty,string.Empty));
			// A rank: FEATHER_BUFF,4 alone, with the sixth argument at 71 x 10 = 710 by Lv6.
			Rows.Add(new MFUnitLevelRow(@"PHOENIX_A_Lv1","PHOENIX_A",@"1","3",@"4",@"71","0","3","3",@"180",@"PHOENIX_2","FEATHER_BUFF,4",@"0",@"0",@"0",string.Empty,string.Empty,string.Empty,string.Empty));
			Rows.Add(new MFUnitLevelRow(@"PHOENIX_A_Lv2","PHOENIX_A",@"2","3",@"8",@"142","5","3.5","3.5",@"180",@"PHOENIX_2","FEATHER_BUFF,4",@"0",@"0",@"0",string.Empty,string.Empty,string.Empty,string.Empty));
			Rows.Add(new MFUnitLevelRow(@"PHOENIX_A_Lv3","PHOENIX_A",@"3","3",@"12",@"213","10","4","4",@"180",@"PHOENIX_2","FEATHER_BUFF,4",@"0",@"0",@"0",string.Empty,string.Empty,string.Empty,string.Empty));
			Rows.Add(new MFUnitLevelRow(@"PHOENIX_A_Lv4","PHOENIX_A",@"4","3",@"16",@"284","15","4.5","4.5",@"180",@"PHOENIX_2","FEATHER_BUFF,4",@"0",@"0",@"0",string.Empty,string.Empty,string.Empty,string.Empty));
			Rows.Add(new MFUnitLevelRow(@"PHOENIX_A_Lv5","PHOENIX_A",@"5","3",@"20",@"355","20","5","5",@"180",@"PHOENIX_2","FEATHER_BUFF,4",@"0",@"0",@"0",string.Empty,string.Empty,string.Empty,string.Empty));
			Rows.Add(new MFUnitLevelRow(@"PHOENIX_A_Lv6","PHOENIX_A",@"6","3",@"24",@"710","30","5.5","5.5",@"180",@"PHOENIX_2","FEATHER_BUFF,4",@"0",@"0",@"0",string.Empty,string.Empty,string.Empty,string.Empty));
			Rows.Add(new MFUnitLevelRow(@"PHOENIX_A_Lv7","PHOENIX_A",@"7","3",@"48",@"1065","40","6","6",@"180",@"PHOENIX_2","FEATHER_BUFF,4",@"0",@"0",@"0",string.Empty,string.Empty,string.Empty,string.Empty));
			Rows.Add(new MFUnitLevelRow(@"PHOENIX_A_Lv8","PHOENIX_A",@"8","3",@"96",@"1420","50","6.5","6.5",@"180",@"PHOENIX_2","FEATHER_BUFF,4",@"0",@"0",@"0",string.Empty,string.Empty,string.Empty,string.Empty));
			Rows.Add(new MFUnitLevelRow(@"PHOENIX_A_Lv9","PHOENIX_A",@"9","3",@"192",@"1775","60","7","7",@"180",@"PHOENIX_2","FEATHER_BUFF,4",@"0",@"0",@"0",string.Empty,string.Empty,string.Empty,string.Empty));
			Rows.Add(new MFUnitLevelRow(@"PHOENIX_A_Lv10","PHOENIX_A",@"10","3","-1",@"3550","70","7.5","7.5",@"180",@"PHOENIX_2","FEATHER_BUFF,4",@"0",@"0",@"0",string.Empty,string.Empty,string.Empty,string.Empty));
			// B rank: PHOENIX_1 token, list FEATHER_BUFF,3.
			Rows.Add(new MFUnitLevelRow(@"PHOENIX_B_Lv1","PHOENIX_B",@"1","3",@"3",@"55","0","3","3",@"180",@"PHOENIX_1","FEATHER_BUFF,3",@"0",@"0",@"0",string.Empty,string.Empty,string.Empty,string.Empty));
			Rows.Add(new MFUnitLevelRow(@"PHOENIX_B_Lv2","PHOENIX_B",@"2","3",@"6",@"110","5","3.5","3.5",@"180",@"PHOENIX_1","FEATHER_BUFF,3",@"0",@"0",@"0",string.Empty,string.Empty,string.Empty,string.Empty));
			Rows.Add(new MFUnitLevelRow(@"PHOENIX_B_Lv3","PHOENIX_B",@"3","3",@"9",@"165","10","4","4",@"180",@"PHOENIX_1","FEATHER_BUFF,3",@"0",@"0",@"0",string.Empty,string.Empty,string.Empty,string.Empty));
			Rows.Add(new MFUnitLevelRow(@"PHOENIX_B_Lv4","PHOENIX_B",@"4","3",@"12",@"220","15","4.5","4.5",@"180",@"PHOENIX_1","FEATHER_BUFF,3",@"0",@"0",@"0",string.Empty,string.Empty,string.Empty,string.Empty));
			Rows.Add(new MFUnitLevelRow(@"PHOENIX_B_Lv5","PHOENIX_B",@"5","3",@"15",@"275","20","5","5",@"180",@"PHOENIX_1","FEATHER_BUFF,3",@"0",@"0",@"0",string.Empty,string.Empty,string.Empty,string.Empty));
			Rows.Add(new MFUnitLevelRow(@"PHOENIX_B_Lv6","PHOENIX_B",@"6","3",@"18",@"550","30","5.5","5.5",@"180",@"PHOENIX_1","FEATHER_BUFF,3",@"0",@"0",@"0",string.Empty,string.Empty,string.Empty,string.Empty));
			Rows.Add(new MFUnitLevelRow(@"PHOENIX_B_Lv7","PHOENIX_B",@"7","3",@"36",@"825","40","6","6",@"180",@"PHOENIX_1","FEATHER_BUFF,3",@"0",@"0",@"0",string.Empty,string.Empty,string.Empty,string.Empty));
			Rows.Add(new MFUnitLevelRow(@"PHOENIX_B_Lv8","PHOENIX_B",@"8","3",@"72",@"1100","50","6.5","6.5",@"180",@"PHOENIX_1","FEATHER_BUFF,3",@"0",@"0",@"0",string.Empty,string.Empty,string.Empty,string.Empty));
			Rows.Add(new MFUnitLevelRow(@"PHOENIX_B_Lv9","PHOENIX_B",@"9","3",@"144",@"1375","60","7","7",@"180",@"PHOENIX_1","FEATHER_BUFF,3",@"0",@"0",@"0",string.Empty,string.Empty,string.Empty,string.Empty));
			Rows.Add(new MFUnitLevelRow(@"PHOENIX_B_Lv10","PHOENIX_B",@"10","3","-1",@"2750","70","7.5","7.5",@"180",@"PHOENIX_1","FEATHER_BUFF,3",@"0",@"0",@"0",string.Empty,string.Empty,string.Empty,string.Empty));
			// C rank: list FEATHER_BUFF,2, sixth argument at 38 x 50 = 1900 by Lv10.
			Rows.Add(new MFUnitLevelRow(@"PHOENIX_C_Lv1","PHOENIX_C",@"1","3",@"2",@"38","0","3","3",@"180",@"PHOENIX_1","FEATHER_BUFF,2",@"0",@"0",@"0",string.Empty,string.Empty,string.Empty,string.Empty));
			Rows.Add(new MFUnitLevelRow(@"PHOENIX_C_Lv2","PHOENIX_C",@"2","3",@"4",@"76","5","3.5","3.5",@"180",@"PHOENIX_1","FEATHER_BUFF,2",@"0",@"0",@"0",string.Empty,string.Empty,string.Empty,string.Empty));
			Rows.Add(new MFUnitLevelRow(@"PHOENIX_C_Lv3","PHOENIX_C",@"3","3",@"6",@"114","10","4","4",@"180",@"PHOENIX_1","FEATHER_BUFF,2",@"0",@"0",@"0",string.Empty,string.Empty,string.Empty,string.Empty));
			Rows.Add(new MFUnitLevelRow(@"PHOENIX_C_Lv4","PHOENIX_C",@"4","3",@"8",@"152","15","4.5","4.5",@"180",@"PHOENIX_1","FEATHER_BUFF,2",@"0",@"0",@"0",string.Empty,string.Empty,string.Empty,string.Empty));
			Rows.Add(new MFUnitLevelRow(@"PHOENIX_C_Lv5","PHOENIX_C",@"5","3",@"10",@"190","20","5","5",@"180",@"PHOENIX_1","FEATHER_BUFF,2",@"0",@"0",@"0",string.Empty,string.Empty,string.Empty,string.Empty));
			Rows.Add(new MFUnitLevelRow(@"PHOENIX_C_Lv6","PHOENIX_C",@"6","3",@"12",@"380","30","5.5","5.5",@"180",@"PHOENIX_1","FEATHER_BUFF,2",@"0",@"0",@"0",string.Empty,string.Empty,string.Empty,string.Empty));
			Rows.Add(new MFUnitLevelRow(@"PHOENIX_C_Lv7","PHOENIX_C",@"7","3",@"24",@"570","40","6","6",@"180",@"PHOENIX_1","FEATHER_BUFF,2",@"0",@"0",@"0",string.Empty,string.Empty,string.Empty,string.Empty));
			Rows.Add(new MFUnitLevelRow(@"PHOENIX_C_Lv8","PHOENIX_C",@"8","3",@"48",@"760","50","6.5","6.5",@"180",@"PHOENIX_1","FEATHER_BUFF,2",@"0",@"0",@"0",string.Empty,string.Empty,string.Empty,string.Empty));
			Rows.Add(new MFUnitLevelRow(@"PHOENIX_C_Lv9","PHOENIX_C",@"9","3",@"96",@"950","60","7","7",@"180",@"PHOENIX_1","FEATHER_BUFF,2",@"0",@"0",@"0",string.Empty,string.Empty,string.Empty,string.Empty));
			Rows.Add(new MFUnitLevelRow(@"PHOENIX_C_Lv10","PHOENIX_C",@"10","3","-1",@"1900","70","7.5","7.5",@"180",@"PHOENIX_1","FEATHER_BUFF,2",@"0",@"0",@"0",string.Empty,string.Empty,string.Empty,string.Empty));
			// D rank: list FEATHER_BUFF,1, sixth argument at 22 x 50 = 1100 by Lv10.
			Rows.Add(new MFUnitLevelRow(@"PHOENIX_D_Lv1","PHOENIX_D",@"1","3",@"1",@"22","0","3","3",@"180",@"PHOENIX_1","FEATHER_BUFF,1",@"0",@"0",@"0",string.Empty,string.Empty,string.Empty,string.Empty));
			Rows.Add(new MFUnitLevelRow(@"PHOENIX_D_Lv2","PHOENIX_D",@"2","3",@"2",@"44","5","3.5","3.5",@"180",@"PHOENIX_1","FEATHER_BUFF,1",@"0",@"0",@"0",string.Empty,string.Empty,string.Empty,string.Empty));
			Rows.Add(new MFUnitLevelRow(@"PHOENIX_D_Lv3","PHOENIX_D",@"3","3",@"3",@"66","10","4","4",@"180",@"PHOENIX_1","FEATHER_BUFF,1",@"0",@"0",@"0",string.Empty,string.Empty,string.Empty,string.Empty));
			Rows.Add(new MFUnitLevelRow(@"PHOENIX_D_Lv4","PHOENIX_D",@"4","3",@"4",@"88","15","4.5","4.5",@"180",@"PHOENIX_1","FEATHER_BUFF,1",@"0",@"0",@"0",string.Empty,string.Empty,string.Empty,string.Empty));
			Rows.Add(new MFUnitLevelRow(@"PHOENIX_D_Lv5","PHOENIX_D",@"5","3",@"5",@"110","20","5","5",@"180",@"PHOENIX_1","FEATHER_BUFF,1",@"0",@"0",@"0",string.Empty,string.Empty,string.Empty,string.Empty));
			Rows.Add(new MFUnitLevelRow(@"PHOENIX_D_Lv6","PHOENIX_D",@"6","3",@"6",@"220","30","5.5","5.5",@"180",@"PHOENIX_1","FEATHER_BUFF,1",@"0",@"0",@"0",string.Empty,string.Empty,string.Empty,string.Empty));
			Rows.Add(new MFUnitLevelRow(@"PHOENIX_D_Lv7","PHOENIX_D",@"7","3",@"12",@"330","40","6","6",@"180",@"PHOENIX_1","FEATHER_BUFF,1",@"0",@"0",@"0",string.Empty,string.Empty,string.Empty,string.Empty));
			Rows.Add(new MFUnitLevelRow(@"PHOENIX_D_Lv8","PHOENIX_D",@"8","3",@"24",@"440","50","6.5","6.5",@"180",@"PHOENIX_1","FEATHER_BUFF,1",@"0",@"0",@"0",string.Empty,string.Empty,string.Empty,string.Empty));
			Rows.Add(new MFUnitLevelRow(@"PHOENIX_D_Lv9","PHOENIX_D",@"9","3",@"48",@"550","60","7","7",@"180",@"PHOENIX_1","FEATHER_BUFF,1",@"0",@"0",@"0",string.Empty,string.Empty,string.Empty,string.Empty));
			Rows.Add(new MFUnitLevelRow(@"PHOENIX_D_Lv10","PHOENIX_D",@"10","3","-1",@"1100","70","7.5","7.5",@"180",@"PHOENIX_1","FEATHER_BUFF,1",@"0",@"0",@"0",string.Empty,string.Empty,string.Empty,string.Empty));
			// SPIRIT rows have their own series. The seventh argument runs -50 to 20, as in ANGEL.
			// The eighth runs 1, 1.2, 1.4, 1.6, 2, 2.2, 2.4, 2.6, 2.8, 3, and the ninth starts at
			// 1 and rises by 0.5 to 5.5. The S-rank list is a fixed IGNORE_BARRIER,5 plus
			// WATER_CONNON, whose count follows the level up to 5.
			Rows.Add(new MFUnitLevelRow(@"SPIRIT_S_Lv1","SPIRIT_S",@"1","3",@"5",@"171","-50","1","1",@"180",@"SPIRIT_2","IGNORE_BARRIER,5\nWATER_CONNON,1",@"0",@"0",@"0",string.Empty,string.Empty,string.Empty,string.Empty));
			Rows.Add(new MFUnitLevelRow(@"SPIRIT_S_Lv2","SPIRIT_S",@"2","3",@"10",@"342","-45","1.2","1.5",@"180",@"SPIRIT_2","IGNORE_BARRIER,5\nWATER_CONNON,2",@"0",@"0",@"0",string.Empty,string.Empty,string.Empty,string.Empty));
			Rows.Add(new MFUnitLevelRow(@"SPIRIT_S_Lv3","SPIRIT_S",@"3","3",@"15",@"513","-40","1.4","2",@"180",@"SPIRIT_2","IGNORE_BARRIER,5\nWATER_CONNON,3",@"0",@"0",@"0",string.Empty,string.Empty,string.Empty,string.Empty));
			Rows.Add(new MFUnitLevelRow(@"SPIRIT_S_Lv4","SPIRIT_S",@"4","3",@"20",@"684","-35","1.6","2.5",@"180",@"SPIRIT_2","IGNORE_BARRIER,5\nWATER_CONNON,4",@"0",@"0",@"0",string.Empty,string.Empty,string.Empty,string.Empty));
			Rows.Add(new MFUnitLevelRow(@"SPIRIT_S_Lv5","SPIRIT_S",@"5","3",@"25",@"855","-30","2","3",@"180",@"SPIRIT_2","IGNORE_BARRIER,5\nWATER_CONNON,5",@"0",@"0",@"0",string.Empty,string.Empty,string.Empty,string.Empty));
			Rows.Add(new MFUnitLevelRow(@"SPIRIT_S_Lv6","SPIRIT_S",@"6","3",@"30",@"1710","-20","2.2","3.5",@"180",@"SPIRIT_2","IGNORE_BARRIER,5\nWATER_CONNON,5",@"0",@"0",@"0",string.Empty,string.Empty,string.Empty,string.Empty));
			Rows.Add(new MFUnitLevelRow(@"SPIRIT_S_Lv7","SPIRIT_S",@"7","3",@"60",@"2565","-10","2.4","4",@"180",@"SPIRIT_2","IGNORE_BARRIER,5\nWATER_CONNON,5",@"0",@"0",@"0",string.Empty,string.Empty,string.Empty,string.Empty));
			Rows.Add(new MFUnitLevelRow(@"SPIRIT_S_Lv8","SPIRIT_S",@"8","3",@"120",@"3420","0","2.6","4.5",@"180",@"SPIRIT_2","IGNORE_BARRIER,5\nWATER_CONNON,5",@"0",@"0",@"0",string.Empty,string.Empty,string.Empty,string.Empty));
			Rows.Add(new MFUnitLevelRow(@"SPIRIT_S_Lv9","SPIRIT_S",@"9","3",@"240",@"4275","10","2.8","5",@"180",@"SPIRIT_2","IGNORE_BARRIER,5\nWATER_CONNON,5",@"0",@"0",@"0",string.Empty,string.Empty,string.Empty,string.Empty));
			// Lv10 worked values: sixth 171 x 50 = 8550, seventh -50 + 20 + 50 = 20, eighth 3,
			// ninth 5.5.
			Rows.Add(new MFUnitLevelRow(@"SPIRIT_S_Lv10","SPIRIT_S",@"10","3","-1",@"8550","20","3","5.5",@"180",@"SPIRIT_2","IGNORE_BARRIER,5\nWATER_CONNON,5",@"0",@"0",@"0",string.Empty,string.Empty,string.Empty,string.Empty));
			// A rank: sixth base 121 (1210 at Lv6, 6050 at Lv10), list IGNORE_BARRIER,4.
			Rows.Add(new MFUnitLevelRow(@"SPIRIT_A_Lv1","SPIRIT_A",@"1","3",@"4",@"121","-50","1","1",@"180",@"SPIRIT_2","IGNORE_BARRIER,4",@"0",@"0",@"0",string.Empty,string.Empty,string.Empty,string.Empty));
			Rows.Add(new MFUnitLevelRow(@"SPIRIT_A_Lv2","SPIRIT_A",@"2","3",@"8",@"242","-45","1.2","1.5",@"180",@"SPIRIT_2","IGNORE_BARRIER,4",@"0",@"0",@"0",string.Empty,string.Empty,string.Empty,string.Empty));
			Rows.Add(new MFUnitLevelRow(@"SPIRIT_A_Lv3","SPIRIT_A",@"3","3",@"12",@"363","-40","1.4","2",@"180",@"SPIRIT_2","IGNORE_BARRIER,4",@"0",@"0",@"0",string.Empty,string.Empty,string.Empty,string.Empty));
			Rows.Add(new MFUnitLevelRow(@"SPIRIT_A_Lv4","SPIRIT_A",@"4","3",@"16",@"484","-35","1.6","2.5",@"180",@"SPIRIT_2","IGNORE_BARRIER,4",@"0",@"0",@"0",string.Empty,string.Empty,string.Empty,string.Empty));
			Rows.Add(new MFUnitLevelRow(@"SPIRIT_A_Lv5","SPIRIT_A",@"5","3",@"20",@"605","-30","2","3",@"180",@"SPIRIT_2","IGNORE_BARRIER,4",@"0",@"0",@"0",string.Empty,string.Empty,string.Empty,string.Empty));
			Rows.Add(new MFUnitLevelRow(@"SPIRIT_A_Lv6","SPIRIT_A",@"6","3",@"24",@"1210","-20","2.2","3.5",@"180",@"SPIRIT_2","IGNORE_BARRIER,4",@"0",@"0",@"0",string.Empty,string.Empty,string.Empty,string.Empty));
			Rows.Add(new MFUnitLevelRow(@"SPIRIT_A_Lv7","SPIRIT_A",@"7","3",@"48",@"1815","-10","2.4","4",@"180",@"SPIRIT_2","IGNORE_BARRIER,4",@"0",@"0",@"0",string.Empty,string.Empty,string.Empty,string.Empty));
			Rows.Add(new MFUnitLevelRow(@"SPIRIT_A_Lv8","SPIRIT_A",@"8","3",@"96",@"2420","0","2.6","4.5",@"180",@"SPIRIT_2","IGNORE_BARRIER,4",@"0",@"0",@"0",string.Empty,string.Empty,string.Empty,string.Empty));
			Rows.Add(new MFUnitLevelRow(@"SPIRIT_A_Lv9","SPIRIT_A",@"9","3",@"192",@"3025","10","2.8","5",@"180",@"SPIRIT_2","IGNORE_BARRIER,4",@"0",@"0",@"0",string.Empty,string.Empty,string.Empty,string.Empty));
			Rows.Add(new MFUnitLevelRow(@"SPIRIT_A_Lv10","SPIRIT_A",@"10","3","-1",@"6050","20","3","5.5",@"180",@"SPIRIT_2","IGNORE_BARRIER,4",@"0",@"0",@"0",string.Empty,string.Empty,string.Empty,string.Empty));
			// B rank: SPIRIT_1 token, sixth base 100 (1000 at Lv6, 5000 at Lv10), list
			// IGNORE_BARRIER,3.
			Rows.Add(new MFUnitLevelRow(@"SPIRIT_B_Lv1","SPIRIT_B",@"1","3",@"3",@"100","-50","1","1",@"180",@"SPIRIT_1","IGNORE_BARRIER,3",@"0",@"0",@"0",string.Empty,string.Empty,string.Empty,string.Empty));
			Rows.Add(new MFUnitLevelRow(@"SPIRIT_B_Lv2","SPIRIT_B",@"2","3",@"6",@"200","-45","1.2","1.5",@"180",@"SPIRIT_1","IGNORE_BARRIER,3",@"0",@"0",@"0",string.Empty,string.Empty,string.Empty,string.Empty));
			Rows.Add(new MFUnitLevelRow(@"SPIRIT_B_Lv3","SPIRIT_B",@"3","3",@"9",@"300","-40","1.4","2",@"180",@"SPIRIT_1","IGNORE_BARRIER,3",@"0",@"0",@"0",string.Empty,string.Empty,string.Empty,string.Empty));
			Rows.Add(new MFUnitLevelRow(@"SPIRIT_B_Lv4","SPIRIT_B",@"4","3",@"12",@"400","-35","1.6","2.5",@"180",@"SPIRIT_1","IGNORE_BARRIER,3",@"0",@"0",@"0",string.Empty,string.Empty,string.Empty,string.Empty));
			Rows.Add(new MFUnitLevelRow(@"SPIRIT_B_Lv5","SPIRIT_B",@"5","3",@"15",@"500","-30","2","3",@"180",@"SPIRIT_1","IGNORE_BARRIER,3",@"0",@"0",@"0",string.Empty,string.Empty,string.Empty,string.Empty));
			Rows.Add(new MFUnitLevelRow(@"SPIRIT_B_Lv6","SPIRIT_B",@"6","3",@"18",@"1000","-20","2.2","3.5",@"180",@"SPIRIT_1","IGNORE_BARRIER,3",@"0",@"0",@"0",string.Empty,string.Empty,string.Empty,string.Empty));
			Rows.Add(new MFUnitLevelRow(@"SPIRIT_B_Lv7","SPIRIT_B",@"7","3",@"36",@"1500","-10","2.4","4",@"180",@"SPIRIT_1","IGNORE_BARRIER,3",@"0",@"0",@"0",string.Empty,string.Empty,string.Empty,string.Empty));
			Rows.Add(new MFUnitLevelRow(@"SPIRIT_B_Lv8","SPIRIT_B",@"8","3",@"72",@"2000","0","2.6","4.5",@"180",@"SPIRIT_1","IGNORE_BARRIER,3",@"0",@"0",@"0",string.Empty,string.Empty,string.Empty,string.Empty));
			Rows.Add(new MFUnitLevelRow(@"SPIRIT_B_Lv9","SPIRIT_B",@"9","3",@"144",@"2500","10","2.8","5",@"180",@"SPIRIT_1","IGNORE_BARRIER,3",@"0",@"0",@"0",string.Empty,string.Empty,string.Empty,string.Empty));
			Rows.Add(new MFUnitLevelRow(@"SPIRIT_B_Lv10","SPIRIT_B",@"10","3","-1",@"5000","20","3","5.5",@"180",@"SPIRIT_1","IGNORE_BARRIER,3",@"0",@"0",@"0",string.Empty,string.Empty,string.Empty,string.Empty));
			// C rank: sixth base 64 (640 at Lv6, 3200 at Lv10), list IGNORE_BARRIER,2.
			Rows.Add(new MFUnitLevelRow(@"SPIRIT_C_Lv1","SPIRIT_C",@"1","3",@"2",@"64","-50","1","1",@"180",@"SPIRIT_1","IGNORE_BARRIER,2",@"0",@"0",@"0",string.Empty,string.Empty,string.Empty,string.Empty));
			Rows.Add(new MFUnitLevelRow(@"SPIRIT_C_Lv2","SPIRIT_C",@"2","3",@"4",@"128","-45","1.2","1.5",@"180",@"SPIRIT_1","IGNORE_BARRIER,2",@"0",@"0",@"0",string.Empty,string.Empty,string.Empty,string.Empty));
			Rows.Add(new MFUnitLevelRow(@"SPIRIT_C_Lv3","SPIRIT_C",@"3","3",@"6",@"192","-40","1.4","2",@"180",@"SPIRIT_1","IGNORE_BARRIER,2",@"0",@"0",@"0",string.Empty,string.Empty,string.Empty,string.Empty));
			Rows.Add(new MFUnitLevelRow(@"SPIRIT_C_Lv4","SPIRIT_C",@"4","3",@"8",@"256","-35","1.6","2.5",@"180",@"SPIRIT_1","IGNORE_BARRIER,2",@"0",@"0",@"0",string.Empty,string.Empty,string.Empty,string.Empty));
			Rows.Add(new MFUnitLevelRow(@"SPIRIT_C_Lv5","SPIRIT_C",@"5","3",@"10",@"320","-30","2","3",@"180",@"SPIRIT_1","IGNORE_BARRIER,2",@"0",@"0",@"0",string.Empty,string.Empty,string.Empty,string.Empty));
			Rows.Add(new MFUnitLevelRow(@"SPIRIT_C_Lv6","SPIRIT_C",@"6","3",@"12",@"640","-20","2.2","3.5",@"180",@"SPIRIT_1","IGNORE_BARRIER,2",@"0",@"0",@"0",string.Empty,string.Empty,string.Empty,string.Empty));
			Rows.Add(new MFUnitLevelRow(@"SPIRIT_C_Lv7","SPIRIT_C",@"7","3",@"24",@"960","-10","2.4","4",@"180",@"SPIRIT_1","IGNORE_BARRIER,2",@"0",@"0",@"0",string.Empty,string.Empty,string.Empty,string.Empty));
			Rows.Add(new MFUnitLevelRow(@"SPIRIT_C_Lv8","SPIRIT_C",@"8","3",@"48",@"1280","0","2.6","4.5",@"180",@"SPIRIT_1","IGNORE_BARRIER,2",@"0",@"0",@"0",string.Empty,string.Empty,string.Empty,string.Empty));
			Rows.Add(new MFUnitLevelRow(@"SPIRIT_C_Lv9","SPIRIT_C",@"9","3",@"96",@"1600","10","2.8","5",@"180",@"SPIRIT_1","IGNORE_BARRIER,2",@"0",@"0",@"0",string.Empty,string.Empty,string.Empty,string.Empty));
			Rows.Add(new MFUnitLevelRow(@"SPIRIT_C_Lv10","SPIRIT_C",@"10","3","-1",@"3200","20","3","5.5",@"180",@"SPIRIT_1","IGNORE_BARRIER,2",@"0",@"0",@"0",string.Empty,string.Empty,string.Empty,string.Empty));
			// D rank: sixth base 42 (420 at Lv6, 2100 at Lv10), list IGNORE_BARRIER,1.
			Rows.Add(new MFUnitLevelRow(@"SPIRIT_D_Lv1","SPIRIT_D",@"1","3",@"1",@"42","-50","1","1",@"180",@"SPIRIT_1","IGNORE_BARRIER,1",@"0",@"0",@"0",string.Empty,string.Empty,string.Empty,string.Empty));
			Rows.Add(new MFUnitLevelRow(@"SPIRIT_D_Lv2","SPIRIT_D",@"2","3",@"2",@"84","-45","1.2","1.5",@"180",@"SPIRIT_1","IGNORE_BARRIER,1",@"0",@"0",@"0",string.Empty,string.Empty,string.Empty,string.Empty));
			Rows.Add(new MFUnitLevelRow(@"SPIRIT_D_Lv3","SPIRIT_D",@"3","3",@"3",@"126","-40","1.4","2",@"180",@"SPIRIT_1","IGNORE_BARRIER,1",@"0",@"0",@"0",string.Empty,string.Empty,string.Empty,string.Empty));
			Rows.Add(new MFUnitLevelRow(@"SPIRIT_D_Lv4","SPIRIT_D",@"4","3",@"4",@"168","-35","1.6","2.5",@"180",@"SPIRIT_1","IGNORE_BARRIER,1",@"0",@"0",@"0",string.Empty,string.Empty,string.Empty,string.Empty));
			Rows.Add(new MFUnitLevelRow(@"SPIRIT_D_Lv5","SPIRIT_D",@"5","3",@"5",@"210","-30","2","3",@"180",@"SPIRIT_1","IGNORE_BARRIER,1",@"0",@"0",@"0",string.Empty,string.Empty,string.Empty,string.Empty));
			Rows.Add(new MFUnitLevelRow(@"SPIRIT_D_Lv6","SPIRIT_D",@"6","3",@"6",@"420","-20","2.2","3.5",@"180",@"SPIRIT_1","IGNORE_BARRIER,1",@"0",@"0",@"0",string.Empty,string.Empty,string.Empty,string.Empty));
			Rows.Add(new MFUnitLevelRow(@"SPIRIT_D_Lv7","SPIRIT_D",@"7","3",@"12",@"630","-10","2.4","4",@"180",@"SPIRIT_1","IGNORE_BARRIER,1",@"0",@"0",@"0",string.Empty,string.Empty,string.Empty,string.Empty));
			Rows.Add(new MFUnitLevelRow(@"SPIRIT_D_Lv8","SPIRIT_D",@"8","3",@"24",@"840","0","2.6","4.5",@"180",@"SPIRIT_1","IGNORE_BARRIER,1",@"0",@"0",@"0",string.Empty,string.Empty,string.Empty,string.Empty));
			Rows.Add(new MFUnitLevelRow(@"SPIRIT_D_Lv9","SPIRIT_D",@"9","3",@"48",@"1050","10","2.8","5",@"180",@"SPIRIT_1","IGNORE_BARRIER,1",@"0",@"0",@"0",string.Empty,string.Empty,string.Empty,string.Empty));
			Rows.Add(new MFUnitLevelRow(@"SPIRIT_D_Lv10","SPIRIT_D",@"10","3","-1",@"2100","20","3","5.5",@"180",@"SPIRIT_1","IGNORE_BARRIER,1",@"0",@"0",@"0",string.Empty,string.Empty,string.Empty,string.Empty));
			// CROW_A is a single A rank with the CROW token and CROW_CRASH, whose count follows
			// the level up to 5. The seventh argument runs -5 to 65. The eighth and ninth both run
			// 3 to 7.5 in 0.5 steps. The sixth base of 60 gives 600 at Lv6 and 3000 at Lv10.
			Rows.Add(new MFUnitLevelRow(@"CROW_A_Lv1","CROW_A",@"1","3",@"4",@"60","-5","3","3",@"180",@"CROW","CROW_CRASH,1",@"0",@"0",@"0",string.Empty,string.Empty,string.Empty,string.Empty));
			Rows.Add(new MFUnitLevelRow(@"CROW_A_Lv2","CROW_A",@"2","3",@"8",@"120","0","3.5","3.5",@"180",@"CROW","CROW_CRASH,2",@"0",@"0",@"0",string.Empty,string.Empty,string.Empty,string.Empty));
			Rows.Add(new MFUnitLevelRow(@"CROW_A_Lv3","CROW_A",@"3","3",@"12",@"180","5","4","4",@"180",@"CROW","CROW_CRASH,3",@"0",@"0",@"0",string.Empty,string.Empty,string.Empty,string.Empty));
			Rows.Add(new MFUnitLevelRow(@"CROW_A_Lv4","CROW_A",@"4","3",@"16",@"240","10","4.5","4.5",@"180",@"CROW","CROW_CRASH,4",@"0",@"0",@"0",string.Empty,string.Empty,string.Empty,string.Empty));
			Rows.Add(new MFUnitLevelRow(@"CROW_A_Lv5","CROW_A",@"5","3",@"20",@"300","15","5","5",@"180",@"CROW","CROW_CRASH,5",@"0",@"0",@"0",string.Empty,string.Empty,string.Empty,string.Empty));
			Rows.Add(new MFUnitLevelRow(@"CROW_A_Lv6","CROW_A",@"6","3",@"24",@"600","25","5.5","5.5",@"180",@"CROW","CROW_CRASH,5",@"0",@"0",@"0",string.Empty,string.Empty,string.Empty,string.Empty));
			Rows.Add(new MFUnitLevelRow(@"CROW_A_Lv7","CROW_A",@"7","3",@"48",@"900","35","6","6",@"180",@"CROW","CROW_CRASH,5",@"0",@"0",@"0",string.Empty,string.Empty,string.Empty,string.Empty));
			Rows.Add(new MFUnitLevelRow(@"CROW_A_Lv8","CROW_A",@"8","3",@"96",@"1200","45","6.5","6.5",@"180",@"CROW","CROW_CRASH,5",@"0",@"0",@"0",string.Empty,string.Empty,string.Empty,string.Empty));
			Rows.Add(new MFUnitLevelRow(@"CROW_A_Lv9","CROW_A",@"9","3",@"192",@"1500","55","7","7",@"180",@"CROW","CROW_CRASH,5",@"0",@"0",@"0",string.Empty,string.Empty,string.Empty,string.Empty));
			Rows.Add(new MFUnitLevelRow(@"CROW_A_Lv10","CROW_A",@"10","3","-1",@"3000","65","7.5","7.5",@"180",@"CROW","CROW_CRASH,5",@"0",@"0",@"0",string.Empty,string.Empty,string.Empty,string.Empty));
			// DRAGON_ANGEL_A uses its own family id as the group token. Its list is
			// REFLECTION_BARRIER, with a count that follows the level up to 5. The seventh
			// argument runs 30 to 100, the eighth 3 to 7.5 by 0.5 and the ninth 3 to 12 by 1. The
			// sixth base is 49.
			Rows.Add(new MFUnitLevelRow(@"DRAGON_ANGEL_A_Lv1","DRAGON_ANGEL_A",@"1","3",@"4",@"49","30","3","3",@"180",@"DRAGON_ANGEL_A","REFLECTION_BARRIER,1",@"0",@"0",@"0",string.Empty,string.Empty,string.Empty,string.Empty));
			Rows.Add(new MFUnitLevelRow(@"DRAGON_ANGEL_A_Lv2","DRAGON_ANGEL_A",@"2","3",@"8",@"98","35","3.5","4",@"180",@"DRAGON_ANGEL_A","REFLECTION_BARRIER,2",@"0",@"0",@"0",string.Empty,string.Empty,string.Empty,string.Empty));
			Rows.Add(new MFUnitLevelRow(@"DRAGON_ANGEL_A_Lv3","DRAGON_ANGEL_A",@"3","3",@"12",@"147","40","4","5",@"180",@"DRAGON_ANGEL_A","REFLECTION_BARRIER,3",@"0",@"0",@"0",string.Empty,string.Empty,string.Empty,string.Empty));
			Rows.Add(new MFUnitLevelRow(@"DRAGON_ANGEL_A_Lv4","DRAGON_ANGEL_A",@"4","3",@"16",@"196","45","4.5","6",@"180",@"DRAGON_ANGEL_A","REFLECTION_BARRIER,4",@"0",@"0",@"0",string.Empty,string.Empty,string.Empty,string.Empty));
			Rows.Add(new MFUnitLevelRow(@"DRAGON_ANGEL_A_Lv5","DRAGON_ANGEL_A",@"5","3",@"20",@"245","50","5","7",@"180",@"DRAGON_ANGEL_A","REFLECTION_BARRIER,5",@"0",@"0",@"0",string.Empty,string.Empty,string.Empty,string.Empty));
			Rows.Add(new MFUnitLevelRow(@"DRAGON_ANGEL_A_Lv6","DRAGON_ANGEL_A",@"6","3",@"24",@"490","60","5.5","8",@"180",@"DRAGON_ANGEL_A","REFLECTION_BARRIER,5",@"0",@"0",@"0",string.Empty,string.Empty,string.Empty,string.Empty));
			Rows.Add(new MFUnitLevelRow(@"DRAGON_ANGEL_A_Lv7","DRAGON_ANGEL_A",@"7","3",@"48",@"735","70","6","9",@"180",@"DRAGON_ANGEL_A","REFLECTION_BARRIER,5",@"0",@"0",@"0",string.Empty,string.Empty,string.Empty,string.Empty));
			Rows.Add(new MFUnitLevelRow(@"DRAGON_ANGEL_A_Lv8","DRAGON_ANGEL_A",@"8","3",@"96",@"980","80","6.5","10",@"180",@"DRAGON_ANGEL_A","REFLECTION_BARRIER,5",@"0",@"0",@"0",string.Empty,string.Empty,string.Empty,string.Empty));
			Rows.Add(new MFUnitLevelRow(@"DRAGON_ANGEL_A_Lv9","DRAGON_ANGEL_A",@"9","3",@"192",@"1225","90","7","11",@"180",@"DRAGON_ANGEL_A","REFLECTION_BARRIER,5",@"0",@"0",@"0",string.Empty,string.Empty,string.Empty,string.Empty));
			Rows.Add(new MFUnitLevelRow(@"DRAGON_ANGEL_A_Lv10","DRAGON_ANGEL_A",@"10","3","-1",@"2450","100","7.5","12",@"180",@"DRAGON_ANGEL_A","REFLECTION_BARRIER,5",@"0",@"0",@"0",string.Empty,string.Empty,string.Empty,string.Empty));
			// DRAGON_ELF_A reuses the ELF_2 token and lists CRITICAL_ARROW alone, with a count
			// that follows the level up to 5. The seventh argument runs 50 to 120, the eighth 3 to
			// 12 and the ninth 6 to 15. The sixth base is 49 (490 at Lv6, 2450 at Lv10).
			Rows.Add(new MFUnitLevelRow(@"DRAGON_ELF_A_Lv1","DRAGON_ELF_A",@"1","3",@"4",@"49","50","3","6",@"180",@"ELF_2","CRITICAL_ARROW,1",@"0",@"0",@"0",string.Empty,string.Empty,string.Empty,string.Empty));
			Rows.Add(new MFUnitLevelRow(@"DRAGON_ELF_A_Lv2","DRAGON_ELF_A",@"2","3",@"8",@"98","55","4","7",@"180",@"ELF_2","CRITICAL_ARROW,2",@"0",@"0",@"0",string.Empty,string.Empty,string.Empty,string.Empty));
			Rows.Add(new MFUnitLevelRow(@"DRAGON_ELF_A_Lv3","DRAGON_ELF_A",@"3","3",@"12",@"147","60","5","8",@"180",@"ELF_2","CRITICAL_ARROW,3",@"0",@"0",@"0",string.Empty,string.Empty,string.Empty,string.Empty));
			Rows.Add(new MFUnitLevelRow(@"DRAGON_ELF_A_Lv4","DRAGON_ELF_A",@"4","3",@"16",@"196","65","6","9",@"180",@"ELF_2","CRITICAL_ARROW,4",@"0",@"0",@"0",string.Empty,string.Empty,string.Empty,string.Empty));
			Rows.Add(new MFUnitLevelRow(@"DRAGON_ELF_A_Lv5","DRAGON_ELF_A",@"5","3",@"20",@"245","70","7","10",@"180",@"ELF_2","CRITICAL_ARROW,5",@"0",@"0",@"0",string.Empty,string.Empty,string.Empty,string.Empty));
			Rows.Add(new MFUnitLevelRow(@"DRAGON_ELF_A_Lv6","DRAGON_ELF_A",@"6","3",@"24",@"490","80","8","11",@"180",@"ELF_2","CRITICAL_ARROW,5",@"0",@"0",@"0",string.Empty,string.Empty,string.Empty,string.Empty));
			Rows.Add(new MFUnitLevelRow(@"DRAGON_ELF_A_Lv7","DRAGON_ELF_A",@"7","3",@"48",@"735","90","9","12",@"180",@"ELF_2","CRITICAL_ARROW,5",@"0",@"0",@"0",string.Empty,string.Empty,string.Empty,string.Empty));
			Rows.Add(new MFUnitLevelRow(@"DRAGON_ELF_A_Lv8","DRAGON_ELF_A",@"8","3",@"96",@"980","100","10","13",@"180",@"ELF_2","CRITICAL_ARROW,5",@"0",@"0",@"0",string.Empty,string.Empty,string.Empty,string.Empty));
			Rows.Add(new MFUnitLevelRow(@"DRAGON_ELF_A_Lv9","DRAGON_ELF_A",@"9","3",@"192",@"1225","110","11","14",@"180",@"ELF_2","CRITICAL_ARROW,5",@"0",@"0",@"0",string.Empty,string.Empty,string.Empty,string.Empty));
			Rows.Add(new MFUnitLevelRow(@"DRAGON_ELF_A_Lv10","DRAGON_ELF_A",@"10","3","-1",@"2450","120","12","15",@"180",@"ELF_2","CRITICAL_ARROW,5",@"0",@"0",@"0",string.Empty,string.Empty,string.Empty,string.Empty));
			// GOLDEN_KING_S starts its KNIGHT_ATTACK count one above the level: 2 at Lv1 and 3 at
			// Lv2, reaching 5 at Lv4 and staying there. The fifth-argument step is 5, as for the
			// other S ranks. The sixth base is 132 (1320 at Lv6, 6600 at Lv10), and the seventh
			// runs 0 to 70.
			Rows.Add(new MFUnitLevelRow(@"GOLDEN_KING_S_Lv1","GOLDEN_KING_S",@"1","3",@"5",@"132","0","3","3",@"180",@"GOLDEN_KNIGHT","KNIGHT_ATTACK,2",@"0",@"0",@"0",string.Empty,string.Empty,string.Empty,string.Empty));
			Rows.Add(new MFUnitLevelRow(@"GOLDEN_KING_S_Lv2","GOLDEN_KING_S",@"2","3",@"10",@"264","5","3.5","4",@"180",@"GOLDEN_KNIGHT","KNIGHT_ATTACK,3",@"0",@"0",@"0",string.Empty,string.Empty,string.Empty,string.Empty));
			Rows.Add(new MFUnitLevelRow(@"GOLDEN_KING_S_Lv3","GOLDEN_KING_S",@"3","3",@"15",@"396","10","4","5",@"180",@"GOLDEN_KNIGHT","KNIGHT_ATTACK,4",@"0",@"0",@"0",string.Empty,string.Empty,string.Empty,string.Empty));
			Rows.Add(new MFUnitLevelRow(@"GOLDEN_KING_S_Lv4","GOLDEN_KING_S",@"4","3",@"20",@"528","15","4.5","6",@"180",@"GOLDEN_KNIGHT","KNIGHT_ATTACK,5",@"0",@"0",@"0",string.Empty,string.Empty,string.Empty,string.Empty));
			Rows.Add(new MFUnitLevelRow(@"GOLDEN_KING_S_Lv5","GOLDEN_KING_S",@"5","3",@"25",@"660","20","5","7",@"180",@"GOLDEN_KNIGHT","KNIGHT_ATTACK,5",@"0",@"0",@"0",string.Empty,string.Empty,string.Empty,string.Empty));
			Rows.Add(new MFUnitLevelRow(@"GOLDEN_KING_S_Lv6","GOLDEN_KING_S",@"6","3",@"30",@"1320","30","5.5","8",@"180",@"GOLDEN_KNIGHT","KNIGHT_ATTACK,5",@"0",@"0",@"0",string.Empty,string.Empty,string.Empty,string.Empty));
			Rows.Add(new MFUnitLevelRow(@"GOLDEN_KING_S_Lv7","GOLDEN_KING_S",@"7","3",@"60",@"1980","40","6","9",@"180",@"GOLDEN_KNIGHT","KNIGHT_ATTACK,5",@"0",@"0",@"0",string.Empty,string.Empty,string.Empty,string.Empty));
			Rows.Add(new MFUnitLevelRow(@"GOLDEN_KING_S_Lv8","GOLDEN_KING_S",@"8","3",@"120",@"2640","50","6.5","10",@"180",@"GOLDEN_KNIGHT","KNIGHT_ATTACK,5",@"0",@"0",@"0",string.Empty,string.Empty,string.Empty,string.Empty));
			Rows.Add(new MFUnitLevelRow(@"GOLDEN_KING_S_Lv9","GOLDEN_KING_S",@"9","3",@"240",@"3300","60","7","11",@"180",@"GOLDEN_KNIGHT","KNIGHT_ATTACK,5",@"0",@"0",@"0",string.Empty,string.Empty,string.Empty,string.Empty));
			Rows.Add(new MFUnitLevelRow(@"GOLDEN_KING_S_Lv10","GOLDEN_KING_S",@"10","3","-1",@"6600","70","7.5","12",@"180",@"GOLDEN_KNIGHT","KNIGHT_ATTACK,5",@"0",@"0",@"0",string.Empty,string.Empty,string.Empty,string.Empty));
			// GOLDEN_KNIGHT_A shares the GOLDEN_KNIGHT token. Its KNIGHT_ATTACK count equals the
			// level up to 5, so at Lv1 it is one lower than GOLDEN_KING_S. The sixth base is 93.
			Rows.Add(new MFUnitLevelRow(@"GOLDEN_KNIGHT_A_Lv1","GOLDEN_KNIGHT_A",@"1","3",@"4",@"93","0","3","3",@"180",@"GOLDEN_KNIGHT","KNIGHT_ATTACK,1",@"0",@"0",@"0",string.Empty,string.Empty,string.Empty,string.Empty));
			Rows.Add(new MFUnitLevelRow(@"GOLDEN_KNIGHT_A_Lv2","GOLDEN_KNIGHT_A",@"2","3",@"8",@"186","5","3.5","4",@"180",@"GOLDEN_KNIGHT","KNIGHT_ATTACK,2",@"0",@"0",@"0",string.Empty,string.Empty,string.Empty,string.Empty));
			Rows.Add(new MFUnitLevelRow(@"GOLDEN_KNIGHT_A_Lv3","GOLDEN_KNIGHT_A",@"3","3",@"12",@"279","10","4","5",@"180",@"GOLDEN_KNIGHT","KNIGHT_ATTACK,3",@"0",@"0",@"0",string.Empty,string.Empty,string.Empty,string.Empty));
			Rows.Add(new MFUnitLevelRow(@"GOLDEN_KNIGHT_A_Lv4","GOLDEN_KNIGHT_A",@"4","3",@"16",@"372","15","4.5","6",@"180",@"GOLDEN_KNIGHT","KNIGHT_ATTACK,4",@"0",@"0",@"0",string.Empty,string.Empty,string.Empty,string.Empty));
			Rows.Add(new MFUnitLevelRow(@"GOLDEN_KNIGHT_A_Lv5","GOLDEN_KNIGHT_A",@"5","3",@"20",@"465","20","5","7",@"180",@"GOLDEN_KNIGHT","KNIGHT_ATTACK,5",@"0",@"0",@"0",string.Empty,string.Empty,string.Empty,string.Empty));
			Rows.Add(new MFUnitLevelRow(@"GOLDEN_KNIGHT_A_Lv6","GOLDEN_KNIGHT_A",@"6","3",@"24",@"930","30","5.5","8",@"180",@"GOLDEN_KNIGHT","KNIGHT_ATTACK,5",@"0",@"0",@"0",string.Empty,string.Empty,string.Empty,string.Empty));
			Rows.Add(new MFUnitLevelRow(@"GOLDEN_KNIGHT_A_Lv7","GOLDEN_KNIGHT_A",@"7","3",@"48",@"1395","40","6","9",@"180",@"GOLDEN_KNIGHT","KNIGHT_ATTACK,5",@"0",@"0",@"0",string.Empty,string.Empty,string.Empty,string.Empty));
			Rows.Add(new MFUnitLevelRow(@"GOLDEN_KNIGHT_A_Lv8","GOLDEN_KNIGHT_A",@"8","3",@"96",@"1860","50","6.5","10",@"180",@"GOLDEN_KNIGHT","KNIGHT_ATTACK,5",@"0",@"0",@"0",string.Empty,string.Empty,string.Empty,string.Empty));
			Rows.Add(new MFUnitLevelRow(@"GOLDEN_KNIGHT_A_Lv9","GOLDEN_KNIGHT_A",@"9","3",@"192",@"2325","60","7","11",@"180",@"GOLDEN_KNIGHT","KNIGHT_ATTACK,5",@"0",@"0",@"0",string.Empty,string.Empty,string.Empty,string.Empty));
			Rows.Add(new MFUnitLevelRow(@"GOLDEN_KNIGHT_A_Lv10","GOLDEN_KNIGHT_A",@"10","3","-1",@"4650","70","7.5","12",@"180",@"GOLDEN_KNIGHT","KNIGHT_ATTACK,5",@"0",@"0",@"0",string.Empty,string.Empty,string.Empty,string.Empty));
			// GRIFFON_A reuses the PHOENIX_2 token and lists ASSERT alone, with a count that
			// follows the level up to 5. The seventh argument runs 5 to 75, and the eighth and
			// ninth both run 3 to 12 by 1. The sixth base is 71 (710 at Lv6, 3550 at Lv10).
			Rows.Add(new MFUnitLevelRow(@"GRIFFON_A_Lv1","GRIFFON_A",@"1","3",@"4",@"71","5","3","3",@"180",@"PHOENIX_2","ASSERT,1",@"0",@"0",@"0",string.Empty,string.Empty,string.Empty,string.Empty));
			Rows.Add(new MFUnitLevelRow(@"GRIFFON_A_Lv2","GRIFFON_A",@"2","3",@"8",@"142","10","4","4",@"180",@"PHOENIX_2","ASSERT,2",@"0",@"0",@"0",string.Empty,string.Empty,string.Empty,string.Empty));
			Rows.Add(new MFUnitLevelRow(@"GRIFFON_A_Lv3","GRIFFON_A",@"3","3",@"12",@"213","15","5","5",@"180",@"PHOENIX_2","ASSERT,3",@"0",@"0",@"0",string.Empty,string.Empty,string.Empty,string.Empty));
			Rows.Add(new MFUnitLevelRow(@"GRIFFON_A_Lv4","GRIFFON_A",@"4","3",@"16",@"284","20","6","6",@"180",@"PHOENIX_2","ASSERT,4",@"0",@"0",@"0",string.Empty,string.Empty,string.Empty,string.Empty));
			Rows.Add(new MFUnitLevelRow(@"GRIFFON_A_Lv5","GRIFFON_A",@"5","3",@"20",@"355","25","7","7",@"180",@"PHOENIX_2","ASSERT,5",@"0",@"0",@"0",string.Empty,string.Empty,string.Empty,string.Empty));
			Rows.Add(new MFUnitLevelRow(@"GRIFFON_A_Lv6","GRIFFON_A",@"6","3",@"24",@"710","35","8","8",@"180",@"PHOENIX_2","ASSERT,5",@"0",@"0",@"0",string.Empty,string.Empty,string.Empty,string.Empty));
			Rows.Add(new MFUnitLevelRow(@"GRIFFON_A_Lv7","GRIFFON_A",@"7","3",@"48",@"1065","45","9","9",@"180",@"PHOENIX_2","ASSERT,5",@"0",@"0",@"0",string.Empty,string.Empty,string.Empty,string.Empty));
			Rows.Add(new MFUnitLevelRow(@"GRIFFON_A_Lv8","GRIFFON_A",@"8","3",@"96",@"1420","55","10","10",@"180",@"PHOENIX_2","ASSERT,5",@"0",@"0",@"0",string.Empty,string.Empty,string.Empty,string.Empty));
			Rows.Add(new MFUnitLevelRow(@"GRIFFON_A_Lv9","GRIFFON_A",@"9","3",@"192",@"1775","65","11","11",@"180",@"PHOENIX_2","ASSERT,5",@"0",@"0",@"0",string.Empty,string.Empty,string.Empty,string.Empty));
			Rows.Add(new MFUnitLevelRow(@"GRIFFON_A_Lv10","GRIFFON_A",@"10","3","-1",@"3550","75","12","12",@"180",@"PHOENIX_2","ASSERT,5",@"0",@"0",@"0",string.Empty,string.Empty,string.Empty,string.Empty));
			// UNDINE_A reuses the SPIRIT_2 token and lists WATER_CONNON alone. The seventh
			// argument runs 45 to 115, the eighth and ninth both 2 to 11, and the sixth base is
			// 71.
			Rows.Add(new MFUnitLevelRow(@"UNDINE_A_Lv1","UNDINE_A",@"1","3",@"4",@"71","45","2","2",@"180",@"SPIRIT_2","WATER_CONNON,1",@"0",@"0",@"0",string.Empty,string.Empty,string.Empty,string.Empty));
			Rows.Add(new MFUnitLevelRow(@"UNDINE_A_Lv2","UNDINE_A",@"2","3",@"8",@"142","50","3","3",@"180",@"SPIRIT_2","WATER_CONNON,2",@"0",@"0",@"0",string.Empty,string.Empty,string.Empty,string.Empty));
			Rows.Add(new MFUnitLevelRow(@"UNDINE_A_Lv3","UNDINE_A",@"3","3",@"12",@"213","55","4","4",@"180",@"SPIRIT_2","WATER_CONNON,3",@"0",@"0",@"0",string.Empty,string.Empty,string.Empty,string.Empty));
			Rows.Add(new MFUnitLevelRow(@"UNDINE_A_Lv4","UNDINE_A",@"4","3",@"16",@"284","60","5","5",@"180",@"SPIRIT_2","WATER_CONNON,4",@"0",@"0",@"0",string.Empty,string.Empty,string.Empty,string.Empty));
			Rows.Add(new MFUnitLevelRow(@"UNDINE_A_Lv5","UNDINE_A",@"5","3",@"20",@"355","65","6","6",@"180",@"SPIRIT_2","WATER_CONNON,5",@"0",@"0",@"0",string.Empty,string.Empty,string.Empty,string.Empty));
			Rows.Add(new MFUnitLevelRow(@"UNDINE_A_Lv6","UNDINE_A",@"6","3",@"24",@"710","75","7","7",@"180",@"SPIRIT_2","WATER_CONNON,5",@"0",@"0",@"0",string.Empty,string.Empty,string.Empty,string.Empty));
			Rows.Add(new MFUnitLevelRow(@"UNDINE_A_Lv7","UNDINE_A",@"7","3",@"48",@"1065","85","8","8",@"180",@"SPIRIT_2","WATER_CONNON,5",@"0",@"0",@"0",string.Empty,string.Empty,string.Empty,string.Empty));
			Rows.Add(new MFUnitLevelRow(@"UNDINE_A_Lv8","UNDINE_A",@"8","3",@"96",@"1420","95","9","9",@"180",@"SPIRIT_2","WATER_CONNON,5",@"0",@"0",@"0",string.Empty,string.Empty,string.Empty,string.Empty));
			Rows.Add(new MFUnitLevelRow(@"UNDINE_A_Lv9","UNDINE_A",@"9","3",@"192",@"1775","105","10","10",@"180",@"SPIRIT_2","WATER_CONNON,5",@"0",@"0",@"0",string.Empty,string.Empty,string.Empty,string.Empty));
			Rows.Add(new MFUnitLevelRow(@"UNDINE_A_Lv10","UNDINE_A",@"10","3","-1",@"3550","115","11","11",@"180",@"SPIRIT_2","WATER_CONNON,5",@"0",@"0",@"0",string.Empty,string.Empty,string.Empty,string.Empty));
			// UNICORN_A also uses SPIRIT_2, with ROTATE_HEAL following the level up to 5. The
			// seventh argument runs 0 to 70, the eighth and ninth both 1 to 5.5 by 0.5, and the
			// sixth base is 93.
			Rows.Add(new MFUnitLevelRow(@"UNICORN_A_Lv1","UNICORN_A",@"1","3",@"4",@"93","0","1","1",@"180",@"SPIRIT_2","ROTATE_HEAL,1",@"0",@"0",@"0",string.Empty,string.Empty,string.Empty,string.Empty));
			Rows.Add(new MFUnitLevelRow(@"UNICORN_A_Lv2","UNICORN_A",@"2","3",@"8",@"186","5","1.5","1.5",@"180",@"SPIRIT_2","ROTATE_HEAL,2",@"0",@"0",@"0",string.Empty,string.Empty,string.Empty,string.Empty));
			Rows.Add(new MFUnitLevelRow(@"UNICORN_A_Lv3","UNICORN_A",@"3","3",@"12",@"279","10","2","2",@"180",@"SPIRIT_2","ROTATE_HEAL,3",@"0",@"0",@"0",string.Empty,string.Empty,string.Empty,string.Empty));
			Rows.Add(new MFUnitLevelRow(@"UNICORN_A_Lv4","UNICORN_A",@"4","3",@"16",@"372","15","2.5","2.5",@"180",@"SPIRIT_2","ROTATE_HEAL,4",@"0",@"0",@"0",string.Empty,string.Empty,string.Empty,string.Empty));
			Rows.Add(new MFUnitLevelRow(@"UNICORN_A_Lv5","UNICORN_A",@"5","3",@"20",@"465","20","3","3",@"180",@"SPIRIT_2","ROTATE_HEAL,5",@"0",@"0",@"0",string.Empty,string.Empty,string.Empty,string.Empty));
			Rows.Add(new MFUnitLevelRow(@"UNICORN_A_Lv6","UNICORN_A",@"6","3",@"24",@"930","30","3.5","3.5",@"180",@"SPIRIT_2","ROTATE_HEAL,5",@"0",@"0",@"0",string.Empty,string.Empty,string.Empty,string.Empty));
			Rows.Add(new MFUnitLevelRow(@"UNICORN_A_Lv7","UNICORN_A",@"7","3",@"48",@"1395","40","4","4",@"180",@"SPIRIT_2","ROTATE_HEAL,5",@"0",@"0",@"0",string.Empty,string.Empty,string.Empty,string.Empty));
			Rows.Add(new MFUnitLevelRow(@"UNICORN_A_Lv8","UNICORN_A",@"8","3",@"96",@"1860","50","4.5","4.5",@"180",@"SPIRIT_2","ROTATE_HEAL,5",@"0",@"0",@"0",string.Empty,string.Empty,string.Empty,string.Empty));
			Rows.Add(new MFUnitLevelRow(@"UNICORN_A_Lv9","UNICORN_A",@"9","3",@"192",@"2325","60","5","5",@"180",@"SPIRIT_2","ROTATE_HEAL,5",@"0",@"0",@"0",string.Empty,string.Empty,string.Empty,string.Empty));
			Rows.Add(new MFUnitLevelRow(@"UNICORN_A_Lv10","UNICORN_A",@"10","3","-1",@"4650","70","5.5","5.5",@"180",@"SPIRIT_2","ROTATE_HEAL,5",@"0",@"0",@"0",string.Empty,string.Empty,string.Empty,string.Empty));
			// DARK_MAGE_S lists two entries whose counts both start one above the level, COPY,2
			// and ROTATE_HEAL,2 at Lv1, and both reach 5 at Lv4. Its eighth argument starts at 25
			// and steps by 2 to 43. The ninth runs 3 to 12, and the sixth base is 71.
			Rows.Add(new MFUnitLevelRow(@"DARK_MAGE_S_Lv1","DARK_MAGE_S",@"1","3",@"5",@"71","30","25","3",@"180",@"HIDDEN_MAGE","COPY,2\nROTATE_HEAL,2",@"0",@"0",@"0",string.Empty,string.Empty,string.Empty,string.Empty));
			Rows.Add(new MFUnitLevelRow(@"DARK_MAGE_S_Lv2","DARK_MAGE_S",@"2","3",@"10",@"142","35","27","4",@"180",@"HIDDEN_MAGE","COPY,3\nROTATE_HEAL,3",@"0",@"0",@"0",string.Empty,string.Empty,string.Empty,string.Empty));
			Rows.Add(new MFUnitLevelRow(@"DARK_MAGE_S_Lv3","DARK_MAGE_S",@"3","3",@"15",@"213","40","29","5",@"180",@"HIDDEN_MAGE","COPY,4\nROTATE_HEAL,4",@"0",@"0",@"0",string.Empty,string.Empty,string.Empty,string.Empty));
			Rows.Add(new MFUnitLevelRow(@"DARK_MAGE_S_Lv4","DARK_MAGE_S",@"4","3",@"20",@"284","45","31","6",@"180",@"HIDDEN_MAGE","COPY,5\nROTATE_HEAL,5",@"0",@"0",@"0",string.Empty,string.Empty,string.Empty,string.Empty));
			Rows.Add(new MFUnitLevelRow(@"DARK_MAGE_S_Lv5","DARK_MAGE_S",@"5","3",@"25",@"355","50","33","7",@"180",@"HIDDEN_MAGE","COPY,5\nROTATE_HEAL,5",@"0",@"0",@"0",string.Empty,string.Empty,string.Empty,string.Empty));
			Rows.Add(new MFUnitLevelRow(@"DARK_MAGE_S_Lv6","DARK_MAGE_S",@"6","3",@"30",@"710","60","35","8",@"180",@"HIDDEN_MAGE","COPY,5\nROTATE_HEAL,5",@"0",@"0",@"0",string.Empty,string.Empty,string.Empty,string.Empty));
			Rows.Add(new MFUnitLevelRow(@"DARK_MAGE_S_Lv7","DARK_MAGE_S",@"7","3",@"60",@"1065","70","37","9",@"180",@"HIDDEN_MAGE","COPY,5\nROTATE_HEAL,5",@"0",@"0",@"0",string.Empty,string.Empty,string.Empty,string.Empty));
			Rows.Add(new MFUnitLevelRow(@"DARK_MAGE_S_Lv8","DARK_MAGE_S",@"8","3",@"120",@"1420","80","39","10",@"180",@"HIDDEN_MAGE","COPY,5\nROTATE_HEAL,5",@"0",@"0",@"0",string.Empty,string.Empty,string.Empty,string.Empty));
			Rows.Add(new MFUnitLevelRow(@"DARK_MAGE_S_Lv9","DARK_MAGE_S",@"9","3",@"240",@"1775","90","41","11",@"180",@"HIDDEN_MAGE","COPY,5\nROTATE_HEAL,5",@"0",@"0",@"0",string.Empty,string.Empty,string.Empty,string.Empty));
			Rows.Add(new MFUnitLevelRow(@"DARK_MAGE_S_Lv10","DARK_MAGE_S",@"10","3","-1",@"3550","100","43","12",@"180",@"HIDDEN_MAGE","COPY,5\nROTATE_HEAL,5",@"0",@"0",@"0",string.Empty,string.Empty,string.Empty,string.Empty));
			// HIDDEN_MAGE_A writes its list with an @ prefix, which gives the same text because
			// the string holds no escapes. COPY follows the level up to 5. The eighth argument
			// runs 17 to 35 by 2 and the ninth 2 to 11. The sixth base is 51 (510 at Lv6, 2550 at
			// Lv10).
			Rows.Add(new MFUnitLevelRow(@"HIDDEN_MAGE_A_Lv1","HIDDEN_MAGE_A",@"1","3",@"4",@"51","30","17","2",@"180",@"HIDDEN_MAGE",@"COPY,1",@"0",@"0",@"0",string.Empty,string.Empty,string.Empty,string.Empty));
			Rows.Add(new MFUnitLevelRow(@"HIDDEN_MAGE_A_Lv2","HIDDEN_MAGE_A",@"2","3",@"8",@"102","35","19","3",@"180",@"HIDDEN_MAGE",@"COPY,2",@"0",@"0",@"0",string.Empty,string.Empty,string.Empty,string.Empty));
			Rows.Add(new MFUnitLevelRow(@"HIDDEN_MAGE_A_Lv3","HIDDEN_MAGE_A",@"3","3",@"12",@"153","40","21","4",@"180",@"HIDDEN_MAGE",@"COPY,3",@"0",@"0",@"0",string.Empty,string.Empty,string.Empty,string.Empty));
			Rows.Add(new MFUnitLevelRow(@"HIDDEN_MAGE_A_Lv4","HIDDEN_MAGE_A",@"4","3",@"16",@"204","45","23","5",@"180",@"HIDDEN_MAGE",@"COPY,4",@"0",@"0",@"0",string.Empty,string.Empty,string.Empty,string.Empty));
			Rows.Add(new MFUnitLevelRow(@"HIDDEN_MAGE_A_Lv5","HIDDEN_MAGE_A",@"5","3",@"20",@"255","50","25","6",@"180",@"HIDDEN_MAGE",@"COPY,5",@"0",@"0",@"0",string.Empty,string.Empty,string.Empty,string.Empty));
			Rows.Add(new MFUnitLevelRow(@"HIDDEN_MAGE_A_Lv6","HIDDEN_MAGE_A",@"6","3",@"24",@"510","60","27","7",@"180",@"HIDDEN_MAGE",@"COPY,5",@"0",@"0",@"0",string.Empty,string.Empty,string.Empty,string.Empty));
			Rows.Add(new MFUnitLevelRow(@"HIDDEN_MAGE_A_Lv7","HIDDEN_MAGE_A",@"7","3",@"48",@"765","70","29","8",@"180",@"HIDDEN_MAGE",@"COPY,5",@"0",@"0",@"0",string.Empty,string.Empty,string.Empty,string.Empty));
			Rows.Add(new MFUnitLevelRow(@"HIDDEN_MAGE_A_Lv8","HIDDEN_MAGE_A",@"8","3",@"96",@"1020","80","31","9",@"180",@"HIDDEN_MAGE",@"COPY,5",@"0",@"0",@"0",string.Empty,string.Empty,string.Empty,string.Empty));
			Rows.Add(new MFUnitLevelRow(@"HIDDEN_MAGE_A_Lv9","HIDDEN_MAGE_A",@"9","3",@"192",@"1275","90","33","10",@"180",@"HIDDEN_MAGE",@"COPY,5",@"0",@"0",@"0",string.Empty,string.Empty,string.Empty,string.Empty));
			Rows.Add(new MFUnitLevelRow(@"HIDDEN_MAGE_A_Lv10","HIDDEN_MAGE_A",@"10","3","-1",@"2550","100","35","11",@"180",@"HIDDEN_MAGE",@"COPY,5",@"0",@"0",@"0",string.Empty,string.Empty,string.Empty,string.Empty));
			// SS-rank families step the fifth argument by 10 (10 to 60), then double it (120, 240,
			// 480) before the -1 at Lv10. GOLDEN_GOD_SS starts KNIGHT_ATTACK two above the level,
			// at 3 on Lv1, and reaches 5 at Lv3. The sixth base is 171, so Lv10 holds 8550.
			Rows.Add(new MFUnitLevelRow(@"GOLDEN_GOD_SS_Lv1","GOLDEN_GOD_SS",@"1","3",@"10",@"171","0","1","3",@"180",@"GOLDEN_KNIGHT","KNIGHT_ATTACK,3",@"0",@"0",@"0",string.Empty,string.Empty,string.Empty,string.Empty));
			Rows.Add(new MFUnitLevelRow(@"GOLDEN_GOD_SS_Lv2","GOLDEN_GOD_SS",@"2","3",@"20",@"342","5","1.5","4",@"180",@"GOLDEN_KNIGHT","KNIGHT_ATTACK,4",@"0",@"0",@"0",string.Empty,string.Empty,string.Empty,string.Empty));
			Rows.Add(new MFUnitLevelRow(@"GOLDEN_GOD_SS_Lv3","GOLDEN_GOD_SS",@"3","3",@"30",@"513","10","2","5",@"180",@"GOLDEN_KNIGHT","KNIGHT_ATTACK,5",@"0",@"0",@"0",string.Empty,string.Empty,string.Empty,string.Empty));
			Rows.Add(new MFUnitLevelRow(@"GOLDEN_GOD_SS_Lv4","GOLDEN_GOD_SS",@"4","3",@"40",@"684","15","2.5","6",@"180",@"GOLDEN_KNIGHT","KNIGHT_ATTACK,5",@"0",@"0",@"0",string.Empty,string.Empty,string.Empty,string.Empty));
			// Lv5 worked values: fifth 10 x 5 = 50, sixth 171 x 5 = 855, with KNIGHT_ATTACK
			// already at 5.
			Rows.Add(new MFUnitLevelRow(@"GOLDEN_GOD_SS_Lv5","GOLDEN_GOD_SS",@"5","3",@"50",@"855","20","3","7",@"180",@"GOLDEN_KNIGHT","KNIGHT_ATTACK,5",@"0",@"0",@"0",string.Empty,string.Empty,string.Empty,string.Empty));
			Rows.Add(new MFUnitLevelRow(@"GOLDEN_GOD_SS_Lv6","GOLDEN_GOD_SS",@"6","3",@"60",@"1710","30","3.5","8",@"180",@"GOLDEN_KNIGHT","KNIGHT_ATTACK,5",@"0",@"0",@"0",string.Empty,string.Empty,string.Empty,string.Empty));
			Rows.Add(new MFUnitLevelRow(@"GOLDEN_GOD_SS_Lv7","GOLDEN_GOD_SS",@"7","3",@"120",@"2565","40","4","9",@"180",@"GOLDEN_KNIGHT","KNIGHT_ATTACK,5",@"0",@"0",@"0",string.Empty,string.Empty,string.Empty,string.Empty));
			Rows.Add(new MFUnitLevelRow(@"GOLDEN_GOD_SS_Lv8","GOLDEN_GOD_SS",@"8","3",@"240",@"3420","50","4.5","10",@"180",@"GOLDEN_KNIGHT","KNIGHT_ATTACK,5",@"0",@"0",@"0",string.Empty,string.Empty,string.Empty,string.Empty));
			// Lv9: the doubling tail gives 60, 120, 240, 480 for the fifth argument, and the sixth
			// is 171 x 25 = 4275.
			Rows.Add(new MFUnitLevelRow(@"GOLDEN_GOD_SS_Lv9","GOLDEN_GOD_SS",@"9","3",@"480",@"4275","60","5","11",@"180",@"GOLDEN_KNIGHT","KNIGHT_ATTACK,5",@"0",@"0",@"0",string.Empty,string.Empty,string.Empty,string.Empty));
			Rows.Add(new MFUnitLevelRow(@"GOLDEN_GOD_SS_Lv10","GOLDEN_GOD_SS",@"10","3","-1",@"8550","70","5.5","12",@"180",@"GOLDEN_KNIGHT","KNIGHT_ATTACK,5",@"0",@"0",@"0",string.Empty,string.Empty,string.Empty,string.Empty));
			// ENTROPY_SS uses the HIDDEN_MAGE token, with GRAVITY_CONTROL following the level up
			// to 5. The eighth argument runs 20 to 38 by 2 and the ninth 3 to 12. The sixth base
			// is 138 (1380 at Lv6, 6900 at Lv10).
			Rows.Add(new MFUnitLevelRow(@"ENTROPY_SS_Lv1","ENTROPY_SS",@"1","3",@"10",@"138","0","20","3",@"180",@"HIDDEN_MAGE","GRAVITY_CONTROL,1",@"0",@"0",@"0",string.Empty,string.Empty,string.Empty,string.Empty));
			Rows.Add(new MFUnitLevelRow(@"ENTROPY_SS_Lv2","ENTROPY_SS",@"2","3",@"20",@"276","5","22","4",@"180",@"HIDDEN_MAGE","GRAVITY_CONTROL,2",@"0",@"0",@"0",string.Empty,string.Empty,string.Empty,string.Empty));
			Rows.Add(new MFUnitLevelRow(@"ENTROPY_SS_Lv3","ENTROPY_SS",@"3","3",@"30",@"414","10","24","5",@"180",@"HIDDEN_MAGE","GRAVITY_CONTROL,3",@"0",@"0",@"0",string.Empty,string.Empty,string.Empty,string.Empty));
			Rows.Add(new MFUnitLevelRow(@"ENTROPY_SS_Lv4","ENTROPY_SS",@"4","3",@"40",@"552","15","26","6",@"180",@"HIDDEN_MAGE","GRAVITY_CONTROL,4",@"0",@"0",@"0",string.Empty,string.Empty,string.Empty,string.Empty));
			Rows.Add(new MFUnitLevelRow(@"ENTROPY_SS_Lv5","ENTROPY_SS",@"5","3",@"50",@"690","20","28","7",@"180",@"HIDDEN_MAGE","GRAVITY_CONTROL,5",@"0",@"0",@"0",string.Empty,string.Empty,string.Empty,string.Empty));
			Rows.Add(new MFUnitLevelRow(@"ENTROPY_SS_Lv6","ENTROPY_SS",@"6","3",@"60",@"1380","30","30","8",@"180",@"HIDDEN_MAGE","GRAVITY_CONTROL,5",@"0",@"0",@"0",string.Empty,string.Empty,string.Empty,string.Empty));
			Rows.Add(new MFUnitLevelRow(@"ENTROPY_SS_Lv7","ENTROPY_SS",@"7","3",@"120",@"2070","40","32","9",@"180",@"HIDDEN_MAGE","GRAVITY_CONTROL,5",@"0",@"0",@"0",string.Empty,string.Empty,string.Empty,string.Empty));
			Rows.Add(new MFUnitLevelRow(@"ENTROPY_SS_Lv8","ENTROPY_SS",@"8","3",@"240",@"2760","50","34","10",@"180",@"HIDDEN_MAGE","GRAVITY_CONTROL,5",@"0",@"0",@"0",string.Empty,string.Empty,string.Empty,string.Empty));
			Rows.Add(new MFUnitLevelRow(@"ENTROPY_SS_Lv9","ENTROPY_SS",@"9","3",@"480",@"3450","60","36","11",@"180",@"HIDDEN_MAGE","GRAVITY_CONTROL,5",@"0",@"0",@"0",string.Empty,string.Empty,string.Empty,string.Empty));
			Rows.Add(new MFUnitLevelRow(@"ENTROPY_SS_Lv10","ENTROPY_SS",@"10","3","-1",@"6900","70","38","12",@"180",@"HIDDEN_MAGE","GRAVITY_CONTROL,5",@"0",@"0",@"0",string.Empty,string.Empty,string.Empty,string.Empty));
			// FRACTAL_SS uses the FRACTAL token and ICE_METEO, whose count follows the level up to
			// 5. The seventh argument runs 40 to 110, the eighth 6 to 15 and the ninth 5 to 14.
			// The sixth base is 105 (1050 at Lv6, 5250 at Lv10).
			Rows.Add(new MFUnitLevelRow(@"FRACTAL_SS_Lv1","FRACTAL_SS",@"1","3",@"10",@"105","40","6","5",@"180",@"FRACTAL","ICE_METEO,1",@"0",@"0",@"0",string.Empty,string.Empty,string.Empty,string.Empty));
			Rows.Add(new MFUnitLevelRow(@"FRACTAL_SS_Lv2","FRACTAL_SS",@"2","3",@"20",@"210","45","7","6",@"180",@"FRACTAL","ICE_METEO,2",@"0",@"0",@"0",string.Empty,string.Empty,string.Empty,string.Empty));
			Rows.Add(new MFUnitLevelRow(@"FRACTAL_SS_Lv3","FRACTAL_SS",@"3","3",@"30",@"315","50","8","7",@"180",@"FRACTAL","ICE_METEO,3",@"0",@"0",@"0",string.Empty,string.Empty,string.Empty,string.Empty));
			Rows.Add(new MFUnitLevelRow(@"FRACTAL_SS_Lv4","FRACTAL_SS",@"4","3",@"40",@"420","55","9","8",@"180",@"FRACTAL","ICE_METEO,4",@"0",@"0",@"0",string.Empty,string.Empty,string.Empty,string.Empty));
			Rows.Add(new MFUnitLevelRow(@"FRACTAL_SS_Lv5","FRACTAL_SS",@"5","3",@"50",@"525","60","10","9",@"180",@"FRACTAL","ICE_METEO,5",@"0",@"0",@"0",string.Empty,string.Empty,string.Empty,string.Empty));
			Rows.Add(new MFUnitLevelRow(@"FRACTAL_SS_Lv6","FRACTAL_SS",@"6","3",@"60",@"1050","70","11","10",@"180",@"FRACTAL","ICE_METEO,5",@"0",@"0",@"0",string.Empty,string.Empty,string.Empty,string.Empty));
			Rows.Add(new MFUnitLevelRow(@"FRACTAL_SS_Lv7","FRACTAL_SS",@"7","3",@"120",@"1575","80","12","11",@"180",@"FRACTAL","ICE_METEO,5",@"0",@"0",@"0",string.Empty,string.Empty,string.Empty,string.Empty));
			Rows.Add(new MFUnitLevelRow(@"FRACTAL_SS_Lv8","FRACTAL_SS",@"8","3",@"240",@"2100","90","13","12",@"180",@"FRACTAL","ICE_METEO,5",@"0",@"0",@"0",string.Empty,string.Empty,string.Empty,string.Empty));
			Rows.Add(new MFUnitLevelRow(@"FRACTAL_SS_Lv9","FRACTAL_SS",@"9","3",@"480",@"2625","100","14","13",@"180",@"FRACTAL","ICE_METEO,5",@"0",@"0",@"0",string.Empty,string.Empty,string.Empty,string.Empty));
			Rows.Add(new MFUnitLevelRow(@"FRACTAL_SS_Lv10","FRACTAL_SS",@"10","3","-1",@"5250","110","15","14",@"180",@"FRACTAL","ICE_METEO,5",@"0",@"0",@"0",string.Empty,string.Empty,string.Empty,string.Empty));
			// VOLTEX_SS reuses the ANGEL_2 token, with GROUP_REBIRTH following the level up to 5.
			// The seventh argument runs -50 to 20, as in ANGEL, the eighth 3 to 7.5 by 0.5 and the
			// ninth 1 to 10. The sixth base is 127 (1270 at Lv6, 6350 at Lv10).
			Rows.Add(new MFUnitLevelRow(@"VOLTEX_SS_Lv1","VOLTEX_SS",@"1","3",@"10",@"127","-50","3","1",@"180",@"ANGEL_2","GROUP_REBIRTH,1",@"0",@"0",@"0",string.Empty,string.Empty,string.Empty,string.Empty));
			Rows.Add(new MFUnitLevelRow(@"VOLTEX_SS_Lv2","VOLTEX_SS",@"2","3",@"20",@"254","-45","3.5","2",@"180",@"ANGEL_2","GROUP_REBIRTH,2",@"0",@"0",@"0",string.Empty,string.Empty,string.Empty,string.Empty));
			Rows.Add(new MFUnitLevelRow(@"VOLTEX_SS_Lv3","VOLTEX_SS",@"3","3",@"30",@"381","-40","4","3",@"180",@"ANGEL_2","GROUP_REBIRTH,3",@"0",@"0",@"0",string.Empty,string.Empty,string.Empty,string.Empty));
			Rows.Add(new MFUnitLevelRow(@"VOLTEX_SS_Lv4","VOLTEX_SS",@"4","3",@"40",@"508","-35","4.5","4",@"180",@"ANGEL_2","GROUP_REBIRTH,4",@"0",@"0",@"0",string.Empty,string.Empty,string.Empty,string.Empty));
			Rows.Add(new MFUnitLevelRow(@"VOLTEX_SS_Lv5","VOLTEX_SS",@"5","3",@"50",@"635","-30","5","5",@"180",@"ANGEL_2","GROUP_REBIRTH,5",@"0",@"0",@"0",string.Empty,string.Empty,string.Empty,string.Empty));
			Rows.Add(new MFUnitLevelRow(@"VOLTEX_SS_Lv6","VOLTEX_SS",@"6","3",@"60",@"1270","-20","5.5","6",@"180",@"ANGEL_2","GROUP_REBIRTH,5",@"0",@"0",@"0",string.Empty,string.Empty,string.Empty,string.Empty));
			Rows.Add(new MFUnitLevelRow(@"VOLTEX_SS_Lv7","VOLTEX_SS",@"7","3",@"120",@"1905","-10","6","7",@"180",@"ANGEL_2","GROUP_REBIRTH,5",@"0",@"0",@"0",string.Empty,string.Empty,string.Empty,string.Empty));
			Rows.Add(new MFUnitLevelRow(@"VOLTEX_SS_Lv8","VOLTEX_SS",@"8","3",@"240",@"2540","0","6.5","8",@"180",@"ANGEL_2","GROUP_REBIRTH,5",@"0",@"0",@"0",string.Empty,string.Empty,string.Empty,string.Empty));
			Rows.Add(new MFUnitLevelRow(@"VOLTEX_SS_Lv9","VOLTEX_SS",@"9","3",@"480",@"3175","10","7","9",@"180",@"ANGEL_2","GROUP_REBIRTH,5",@"0",@"0",@"0",string.Empty,string.Empty,string.Empty,string.Empty));
			Rows.Add(new MFUnitLevelRow(@"VOLTEX_SS_Lv10","VOLTEX_SS",@"10","3","-1",@"6350","20","7.5","10",@"180",@"ANGEL_2","GROUP_REBIRTH,5",@"0",@"0",@"0",string.Empty,string.Empty,string.Empty,string.Empty));
			// BEHEMOTH_SS uses the BEHEMOTH token, with CYCLOPS following the level up to 5. The
			// seventh argument runs 15 to 85, the eighth 1 to 5.5 by 0.5 and the ninth 1 to 10.
			// The sixth base is 150 (1500 at Lv6, 7500 at Lv10). Its keys differ from the
			// BEHEMOTH_LIGHT and BEHEMOTH_DARK rows at the end of the table.
			Rows.Add(new MFUnitLevelRow(@"BEHEMOTH_SS_Lv1","BEHEMOTH_SS",@"1","3",@"10",@"150","15","1","1",@"180",@"BEHEMOTH","CYCLOPS,1",@"0",@"0",@"0",string.Empty,string.Empty,string.Empty,string.Empty));
			Rows.Add(new MFUnitLevelRow(@"BEHEMOTH_SS_Lv2","BEHEMOTH_SS",@"2","3",@"20",@"300","20","1.5","2",@"180",@"BEHEMOTH","CYCLOPS,2",@"0",@"0",@"0",string.Empty,string.Empty,string.Empty,string.Empty));
			Rows.Add(new MFUnitLevelRow(@"BEHEMOTH_SS_Lv3","BEHEMOTH_SS",@"3","3",@"30",@"450","25","2","3",@"180",@"BEHEMOTH","CYCLOPS,3",@"0",@"0",@"0",string.Empty,string.Empty,string.Empty,string.Empty));
			Rows.Add(new MFUnitLevelRow(@"BEHEMOTH_SS_Lv4","BEHEMOTH_SS",@"4","3",@"40",@"600","30","2.5","4",@"180",@"BEHEMOTH","CYCLOPS,4",@"0",@"0",@"0",string.Empty,string.Empty,string.Empty,string.Empty));
			Rows.Add(new MFUnitLevelRow(@"BEHEMOTH_SS_Lv5","BEHEMOTH_SS",@"5","3",@"50",@"750","35","3","5",@"180",@"BEHEMOTH","CYCLOPS,5",@"0",@"0",@"0",string.Empty,string.Empty,string.Empty,string.Empty));
			Rows.Add(new MFUnitLevelRow(@"BEHEMOTH_SS_Lv6","BEHEMOTH_SS",@"6","3",@"60",@"1500","45","3.5","6",@"180",@"BEHEMOTH","CYCLOPS,5",@"0",@"0",@"0",string.Empty,string.Empty,string.Empty,string.Empty));
			Rows.Add(new MFUnitLevelRow(@"BEHEMOTH_SS_Lv7","BEHEMOTH_SS",@"7","3",@"120",@"2250","55","4","7",@"180",@"BEHEMOTH","CYCLOPS,5",@"0",@"0",@"0",string.Empty,string.Empty,string.Empty,string.Empty));
			Rows.Add(new MFUnitLevelRow(@"BEHEMOTH_SS_Lv8","BEHEMOTH_SS",@"8","3",@"240",@"3000","65","4.5","8",@"180",@"BEHEMOTH","CYCLOPS,5",@"0",@"0",@"0",string.Empty,string.Empty,string.Empty,string.Empty));
			Rows.Add(new MFUnitLevelRow(@"BEHEMOTH_SS_Lv9","BEHEMOTH_SS",@"9","3",@"480",@"3750","75","5","9",@"180",@"BEHEMOTH","CYCLOPS,5",@"0",@"0",@"0",string.Empty,string.Empty,string.Empty,string.Empty));
			Rows.Add(new MFUnitLevelRow(@"BEHEMOTH_SS_Lv10","BEHEMOTH_SS",@"10","3","-1",@"7500","85","5.5","10",@"180",@"BEHEMOTH","CYCLOPS,5",@"0",@"0",@"0",string.Empty,string.Empty,string.Empty,string.Empty));
			// HERO rows have one level each, one row per rank in the order D, C, B, A, S, SS, and
			// every key ends in _Lv1. Across the six rows the fifth argument is 2, 10, 20, 40, 80,
			// -1 and the sixth runs 80 to 400 in steps of 80, then 500. The eighth doubles through
			// 1, 2, 4, 8, 16, 32, the ninth runs 1, 3, 5, 7, 9, 12, the group tokens run WING1 to
			// WING6 and the seventh stays 0.
			Rows.Add(new MFUnitLevelRow(@"HERO_D_Lv1","HERO_D",@"1","3",@"2",@"80","0","1","1",@"180",@"WING1","HERO_POTION,1",@"0",@"0",@"0",string.Empty,string.Empty,string.Empty,string.Empty));
			// From C rank the list gains a second line. HERO_POTION carries a count one above the
			// BUTTERFLY count, here 2 and 1.
			Rows.Add(new MFUnitLevelRow(@"HERO_C_Lv1","HERO_C",@"1","3",@"10",@"160","0","2","3",@"180",@"WING2","HERO_POTION,2\nBUTTERFLY,1",@"0",@"0",@"0",string.Empty,string.Empty,string.Empty,string.Empty));
			Rows.Add(new MFUnitLevelRow(@"HERO_B_Lv1","HERO_B",@"1","3",@"20",@"240","0","4","5",@"180",@"WING3","HERO_POTION,3\nBUTTERFLY,2",@"0",@"0",@"0",string.Empty,string.Empty,string.Empty,string.Empty));
			Rows.Add(new MFUnitLevelRow(@"HERO_A_Lv1","HERO_A",@"1","3",@"40",@"320","0","8","7",@"180",@"WING4","HERO_POTION,4\nBUTTERFLY,3",@"0",@"0",@"0",string.Empty,string.Empty,string.Empty,string.Empty));
			Rows.Add(new MFUnitLevelRow(@"HERO_S_Lv1","HERO_S",@"1","3",@"80",@"400","0","16","9",@"180",@"WING5","HERO_POTION,5\nBUTTERFLY,4",@"0",@"0",@"0",string.Empty,string.Empty,string.Empty,string.Empty));
			// HERO_SS keeps HERO_POTION at 5, the same as S, and raises BUTTERFLY to 5. As the
			// last row of its family, it holds -1 in the fifth argument like the _Lv10 rows.
			Rows.Add(new MFUnitLevelRow(@"HERO_SS_Lv1","HERO_SS",@"1","3","-1",@"500","0","32","12",@"180",@"WING6","HERO_POTION,5\nBUTTERFLY,5",@"0",@"0",@"0",string.Empty,string.Empty,string.Empty,string.Empty));
			// DEVELOPER rows set the eighth and ninth arguments both equal to the level (1 to 10).
			// The seventh runs -70, -65, -60, -55, -50, then -40 to 0. SPREAD_GOLD has a count
			// fixed by rank, from 1 for D up to 4 for A. The fifth-argument step is 2 for D rank,
			// so Lv6 holds 12 and the tail 24, 48, 96. The sixth base is 11 (110 at Lv6, 550 at
			// Lv10).
			Rows.Add(new MFUnitLevelRow(@"DEVELOPER_KO_D_Lv1","DEVELOPER_KO_D",@"1","3",@"2",@"11","-70","1","1",@"180",@"DEVELOPER_KO","SPREAD_GOLD,1",@"0",@"0",@"0",string.Empty,string.Empty,string.Empty,string.Empty));
			Rows.Add(new MFUnitLevelRow(@"DEVELOPER_KO_D_Lv2","DEVELOPER_KO_D",@"2","3",@"4",@"22","-65","2","2",@"180",@"DEVELOPER_KO","SPREAD_GOLD,1",@"0",@"0",@"0",string.Empty,string.Empty,string.Empty,string.Empty));
			Rows.Add(new MFUnitLevelRow(@"DEVELOPER_KO_D_Lv3","DEVELOPER_KO_D",@"3","3",@"6",@"33","-60","3","3",@"180",@"DEVELOPER_KO","SPREAD_GOLD,1",@"0",@"0",@"0",string.Empty,string.Empty,string.Empty,string.Empty));
			Rows.Add(new MFUnitLevelRow(@"DEVELOPER_KO_D_Lv4","DEVELOPER_KO_D",@"4","3",@"8",@"44","-55","4","4",@"180",@"DEVELOPER_KO","SPREAD_GOLD,1",@"0",@"0",@"0",string.Empty,string.Empty,string.Empty,string.Empty));
			Rows.Add(new MFUnitLevelRow(@"DEVELOPER_KO_D_Lv5","DEVELOPER_KO_D",@"5","3",@"10",@"55","-50","5","5",@"180",@"DEVELOPER_KO","SPREAD_GOLD,1",@"0",@"0",@"0",string.Empty,string.Empty,string.Empty,string.Empty));
			// Lv6 worked values: fifth 2 x 6 = 12, sixth 11 x 10 = 110, seventh -50 + 10 = -40.
			Rows.Add(new MFUnitLevelRow(@"DEVELOPER_KO_D_Lv6","DEVELOPER_KO_D",@"6","3",@"12",@"110","-40","6","6",@"180",@"DEVELOPER_KO","SPREAD_GOLD,1",@"0",@"0",@"0",string.Empty,string.Empty,string.Empty,string.Empty));
			Rows.Add(new MFUnitLevelRow(@"DEVELOPER_KO_D_Lv7","DEVELOPER_KO_D",@"7","3",@"24",@"165","-30","7","7",@"180",@"DEVELOPER_KO","SPREAD_GOLD,1",@"0",@"0",@"0",string.Empty,string.Empty,string.Empty,string.Empty));
			Rows.Add(new MFUnitLevelRow(@"DEVELOPER_KO_D_Lv8","DEVELOPER_KO_D",@"8","3",@"48",@"220","-20","8","8",@"180",@"DEVELOPER_KO","SPREAD_GOLD,1",@"0",@"0",@"0",string.Empty,string.Empty,string.Empty,string.Empty));
			Rows.Add(new MFUnitLevelRow(@"DEVELOPER_KO_D_Lv9","DEVELOPER_KO_D",@"9","3",@"96",@"275","-10","9","9",@"180",@"DEVELOPER_KO","SPREAD_GOLD,1",@"0",@"0",@"0",string.Empty,string.Empty,string.Empty,string.Empty));
			// Lv10 worked values: fifth -1, sixth 11 x 50 = 550, seventh -50 + 5 x 10 = 0, eighth
			// and ninth 10.
			Rows.Add(new MFUnitLevelRow(@"DEVELOPER_KO_D_Lv10","DEVELOPER_KO_D",@"10","3","-1",@"550","0","10","10",@"180",@"DEVELOPER_KO","SPREAD_GOLD,1",@"0",@"0",@"0",string.Empty,string.Empty,string.Empty,string.Empty));
			// C rank: fifth step 3 (18 at Lv6, then 36, 72, 144), sixth base 16 (160 at Lv6, 800
			// at Lv10), list SPREAD_GOLD,2.
			Rows.Add(new MFUnitLevelRow(@"DEVELOPER_KO_C_Lv1","DEVELOPER_KO_C",@"1","3",@"3",@"16","-70","1","1",@"180",@"DEVELOPER_KO","SPREAD_GOLD,2",@"0",@"0",@"0",string.Empty,string.Empty,string.Empty,string.Empty));
			Rows.Add(new MFUnitLevelRow(@"DEVELOPER_KO_C_Lv2","DEVELOPER_KO_C",@"2","3",@"6",@"32","-65","2","2",@"180",@"DEVELOPER_KO","SPREAD_GOLD,2",@"0",@"0",@"0",string.Empty,string.Empty,string.Empty,string.Empty));
			Rows.Add(new MFUnitLevelRow(@"DEVELOPER_KO_C_Lv3","DEVELOPER_KO_C",@"3","3",@"9",@"48","-60","3","3",@"180",@"DEVELOPER_KO","SPREAD_GOLD,2",@"0",@"0",@"0",string.Empty,string.Empty,string.Empty,string.Empty));
			Rows.Add(new MFUnitLevelRow(@"DEVELOPER_KO_C_Lv4","DEVELOPER_KO_C",@"4","3",@"12",@"64","-55","4","4",@"180",@"DEVELOPER_KO","SPREAD_GOLD,2",@"0",@"0",@"0",string.Empty,string.Empty,string.Empty,string.Empty));
			Rows.Add(new MFUnitLevelRow(@"DEVELOPER_KO_C_Lv5","DEVELOPER_KO_C",@"5","3",@"15",@"80","-50","5","5",@"180",@"DEVELOPER_KO","SPREAD_GOLD,2",@"0",@"0",@"0",string.Empty,string.Empty,string.Empty,string.Empty));
			Rows.Add(new MFUnitLevelRow(@"DEVELOPER_KO_C_Lv6","DEVELOPER_KO_C",@"6","3",@"18",@"160","-40","6","6",@"180",@"DEVELOPER_KO","SPREAD_GOLD,2",@"0",@"0",@"0",string.Empty,string.Empty,string.Empty,string.Empty));
			Rows.Add(new MFUnitLevelRow(@"DEVELOPER_KO_C_Lv7","DEVELOPER_KO_C",@"7","3",@"36",@"240","-30","7","7",@"180",@"DEVELOPER_KO","SPREAD_GOLD,2",@"0",@"0",@"0",string.Empty,string.Empty,string.Empty,string.Empty));
			Rows.Add(new MFUnitLevelRow(@"DEVELOPER_KO_C_Lv8","DEVELOPER_KO_C",@"8","3",@"72",@"320","-20","8","8",@"180",@"DEVELOPER_KO","SPREAD_GOLD,2",@"0",@"0",@"0",string.Empty,string.Empty,string.Empty,string.Empty));
			Rows.Add(new MFUnitLevelRow(@"DEVELOPER_KO_C_Lv9","DEVELOPER_KO_C",@"9","3",@"144",@"400","-10","9","9",@"180",@"DEVELOPER_KO","SPREAD_GOLD,2",@"0",@"0",@"0",string.Empty,string.Empty,string.Empty,string.Empty));
			Rows.Add(new MFUnitLevelRow(@"DEVELOPER_KO_C_Lv10","DEVELOPER_KO_C",@"10","3","-1",@"800","0","10","10",@"180",@"DEVELOPER_KO","SPREAD_GOLD,2",@"0",@"0",@"0",string.Empty,string.Empty,string.Empty,string.Empty));
			// B rank: fifth step 4 (24 at Lv6, then 48, 96, 192), sixth base 33 (330 at Lv6, 1650
			// at Lv10), list SPREAD_GOLD,3.
			Rows.Add(new MFUnitLevelRow(@"DEVELOPER_KO_B_Lv1","DEVELOPER_KO_B",@"1","3",@"4",@"33","-70","1","1",@"180",@"DEVELOPER_KO","SPREAD_GOLD,3",@"0",@"0",@"0",string.Empty,string.Empty,string.Empty,string.Empty));
			Rows.Add(new MFUnitLevelRow(@"DEVELOPER_KO_B_Lv2","DEVELOPER_KO_B",@"2","3",@"8",@"66","-65","2","2",@"180",@"DEVELOPER_KO","SPREAD_GOLD,3",@"0",@"0",@"0",string.Empty,string.Empty,string.Empty,string.Empty));
			Rows.Add(new MFUnitLevelRow(@"DEVELOPER_KO_B_Lv3","DEVELOPER_KO_B",@"3","3",@"12",@"99","-60","3","3",@"180",@"DEVELOPER_KO","SPREAD_GOLD,3",@"0",@"0",@"0",string.Empty,string.Empty,string.Empty,string.Empty));
			Rows.Add(new MFUnitLevelRow(@"DEVELOPER_KO_B_Lv4","DEVELOPER_KO_B",@"4","3",@"16",@"132","-55","4","4",@"180",@"DEVELOPER_KO","SPREAD_GOLD,3",@"0",@"0",@"0",string.Empty,string.Empty,string.Empty,string.Empty));
			Rows.Add(new MFUnitLevelRow(@"DEVELOPER_KO_B_Lv5","DEVELOPER_KO_B",@"5","3",@"20",@"165","-50","5","5",@"180",@"DEVELOPER_KO","SPREAD_GOLD,3",@"0",@"0",@"0",string.Empty,string.Empty,string.Empty,string.Empty));
			Rows.Add(new MFUnitLevelRow(@"DEVELOPER_KO_B_Lv6","DEVELOPER_KO_B",@"6","3",@"24",@"330","-40","6","6",@"180",@"DEVELOPER_KO","SPREAD_GOLD,3",@"0",@"0",@"0",string.Empty,string.Empty,string.Empty,string.Empty));
			Rows.Add(new MFUnitLevelRow(@"DEVELOPER_KO_B_Lv7","DEVELOPER_KO_B",@"7","3",@"48",@"495","-30","7","7",@"180",@"DEVELOPER_KO","SPREAD_GOLD,3",@"0",@"0",@"0",string.Empty,string.Empty,string.Empty,string.Empty));
			Rows.Add(new MFUnitLevelRow(@"DEVELOPER_KO_B_Lv8","DEVELOPER_KO_B",@"8","3",@"96",@"660","-20","8","8",@"180",@"DEVELOPER_KO","SPREAD_GOLD,3",@"0",@"0",@"0",string.Empty,string.Empty,string.Empty,string.Empty));
			Rows.Add(new MFUnitLevelRow(@"DEVELOPER_KO_B_Lv9","DEVELOPER_KO_B",@"9","3",@"192",@"825","-10","9","9",@"180",@"DEVELOPER_KO","SPREAD_GOLD,3",@"0",@"0",@"0",string.Empty,string.Empty,string.Empty,string.Empty));
			Rows.Add(new MFUnitLevelRow(@"DEVELOPER_KO_B_Lv10","DEVELOPER_KO_B",@"10","3","-1",@"1650","0","10","10",@"180",@"DEVELOPER_KO","SPREAD_GOLD,3",@"0",@"0",@"0",string.Empty,string.Empty,string.Empty,string.Empty));
			// A rank: fifth step 5 (30 at Lv6, then 60, 120, 240), sixth base 49 (490 at Lv6, 2450
			// at Lv10), list SPREAD_GOLD,4.
			Rows.Add(new MFUnitLevelRow(@"DEVELOPER_KO_A_Lv1","DEVELOPER_KO_A",@"1","3",@"5",@"49","-70","1","1",@"180",@"DEVELOPER_KO","SPREAD_GOLD,4",@"0",@"0",@"0",string.Empty,string.Empty,string.Empty,string.Empty));
			Rows.Add(new MFUnitLevelRow(@"DEVELOPER_KO_A_Lv2","DEVELOPER_KO_A",@"2","3",@"10",@"98","-65","2","2",@"180",@"DEVELOPER_KO","SPREAD_GOLD,4",@"0",@"0",@"0",string.Empty,string.Empty,string.Empty,string.Empty));
			Rows.Add(new MFUnitLevelRow(@"DEVELOPER_KO_A_Lv3","DEVELOPER_KO_A",@"3","3",@"15",@"147","-60","3","3",@"180",@"DEVELOPER_KO","SPREAD_GOLD,4",@"0",@"0",@"0",string.Empty,string.Empty,string.Empty,string.Empty));
			Rows.Add(new MFUnitLevelRow(@"DEVELOPER_KO_A_Lv4","DEVELOPER_KO_A",@"4","3",@"20",@"196","-55","4","4",@"180",@"DEVELOPER_KO","SPREAD_GOLD,4",@"0",@"0",@"0",string.Empty,string.Empty,string.Empty,string.Empty));
			Rows.Add(new MFUnitLevelRow(@"DEVELOPER_KO_A_Lv5","DEVELOPER_KO_A",@"5","3",@"25",@"245","-50","5","5",@"180",@"DEVELOPER_KO","SPREAD_GOLD,4",@"0",@"0",@"0",string.Empty,string.Empty,string.Empty,string.Empty));
			Rows.Add(new MFUnitLevelRow(@"DEVELOPER_KO_A_Lv6","DEVELOPER_KO_A",@"6","3",@"30",@"490","-40","6","6",@"180",@"DEVELOPER_KO","SPREAD_GOLD,4",@"0",@"0",@"0",string.Empty,string.Empty,string.Empty,string.Empty));
			Rows.Add(new MFUnitLevelRow(@"DEVELOPER_KO_A_Lv7","DEVELOPER_KO_A",@"7","3",@"60",@"735","-30","7","7",@"180",@"DEVELOPER_KO","SPREAD_GOLD,4",@"0",@"0",@"0",string.Empty,string.Empty,string.Empty,string.Empty));
			Rows.Add(new MFUnitLevelRow(@"DEVELOPER_KO_A_Lv8","DEVELOPER_KO_A",@"8","3",@"120",@"980","-20","8","8",@"180",@"DEVELOPER_KO","SPREAD_GOLD,4",@"0",@"0",@"0",string.Empty,string.Empty,string.Empty,string.Empty));
			Rows.Add(new MFUnitLevelRow(@"DEVELOPER_KO_A_Lv9","DEVELOPER_KO_A",@"9","3",@"240",@"1225","-10","9","9",@"180",@"DEVELOPER_KO","SPREAD_GOLD,4",@"0",@"0",@"0",string.Empty,string.Empty,string.Empty,string.Empty));
			Rows.Add(new MFUnitLevelRow(@"DEVELOPER_KO_A_Lv10","DEVELOPER_KO_A",@"10","3","-1",@"2450","0","10","10",@"180",@"DEVELOPER_KO","SPREAD_GOLD,4",@"0",@"0",@"0",string.Empty,string.Empty,string.Empty,string.Empty));
			// The second DEVELOPER family repeats the first family's numbers rank for rank. The D
			// rank has fifth step 2, sixth base 11, seventh -70 to 0 and SPREAD_GOLD,1.
			Rows.Add(new MFUnitLevelRow(@"DEVELOPER_LEE_D_Lv1","DEVELOPER_LEE_D",@"1","3",@"2",@"11","-70","1","1",@"180",@"DEVELOPER_KO","SPREAD_GOLD,1",@"0",@"0",@"0",string.Empty,string.Empty,string.Empty,string.Empty));
			Rows.Add(new MFUnitLevelRow(@"DEVELOPER_LEE_D_Lv2","DEVELOPER_LEE_D",@"2","3",@"4",@"22","-65","2","2",@"180",@"DEVELOPER_KO","SPREAD_GOLD,1",@"0",@"0",@"0",string.Empty,string.Empty,string.Empty,string.Empty));
			Rows.Add(new MFUnitLevelRow(@"DEVELOPER_LEE_D_Lv3","DEVELOPER_LEE_D",@"3","3",@"6",@"33","-60","3","3",@"180",@"DEVELOPER_KO","SPREAD_GOLD,1",@"0",@"0",@"0",string.Empty,string.Empty,string.Empty,string.Empty));
			Rows.Add(new MFUnitLevelRow(@"DEVELOPER_LEE_D_Lv4","DEVELOPER_LEE_D",@"4","3",@"8",@"44","-55","4","4",@"180",@"DEVELOPER_KO","SPREAD_GOLD,1",@"0",@"0",@"0",string.Empty,string.Empty,string.Empty,string.Empty));
			Rows.Add(new MFUnitLevelRow(@"DEVELOPER_LEE_D_Lv5","DEVELOPER_LEE_D",@"5","3",@"10",@"55","-50","5","5",@"180",@"DEVELOPER_KO","SPREAD_GOLD,1",@"0",@"0",@"0",string.Empty,string.Empty,string.Empty,string.Empty));
			Rows.Add(new MFUnitLevelRow(@"DEVELOPER_LEE_D_Lv6","DEVELOPER_LEE_D",@"6","3",@"12",@"110","-40","6","6",@"180",@"DEVELOPER_KO","SPREAD_GOLD,1",@"0",@"0",@"0",string.Empty,string.Empty,string.Empty,string.Empty));
			Rows.Add(new MFUnitLevelRow(@"DEVELOPER_LEE_D_Lv7","DEVELOPER_LEE_D",@"7","3",@"24",@"165","-30","7","7",@"180",@"DEVELOPER_KO","SPREAD_GOLD,1",@"0",@"0",@"0",string.Empty,string.Empty,string.Empty,string.Empty));
			Rows.Add(new MFUnitLevelRow(@"DEVELOPER_LEE_D_Lv8","DEVELOPER_LEE_D",@"8","3",@"48",@"220","-20","8","8",@"180",@"DEVELOPER_KO","SPREAD_GOLD,1",@"0",@"0",@"0",string.Empty,string.Empty,string.Empty,string.Empty));
			Rows.Add(new MFUnitLevelRow(@"DEVELOPER_LEE_D_Lv9","DEVELOPER_LEE_D",@"9","3",@"96",@"275","-10","9","9",@"180",@"DEVELOPER_KO","SPREAD_GOLD,1",@"0",@"0",@"0",string.Empty,string.Empty,string.Empty,string.Empty));
			Rows.Add(new MFUnitLevelRow(@"DEVELOPER_LEE_D_Lv10","DEVELOPER_LEE_D",@"10","3","-1",@"550","0","10","10",@"180",@"DEVELOPER_KO","SPREAD_GOLD,1",@"0",@"0",@"0",string.Empty,string.Empty,string.Empty,string.Empty));
			// C rank: the same fifth, sixth and seventh series as the first family's C rank, with
			// SPREAD_GOLD,2.
			Rows.Add(new MFUnitLevelRow(@"DEVELOPER_LEE_C_Lv1","DEVELOPER_LEE_C",@"1","3",@"3",@"16","-70","1","1",@"180",@"DEVELOPER_LEE","SPREAD_GOLD,2",@"0",@"0",@"0",string.Empty,string.Empty,string.Empty,string.Empty));
			Rows.Add(new MFUnitLevelRow(@"DEVELOPER_LEE_C_Lv2","DEVELOPER_LEE_C",@"2","3",@"6",@"32","-65","2","2",@"180",@"DEVELOPER_LEE","SPREAD_GOLD,2",@"0",@"0",@"0",string.Empty,string.Empty,string.Empty,string.Empty));
			Rows.Add(new MFUnitLevelRow(@"DEVELOPER_LEE_C_Lv3","DEVELOPER_LEE_C",@"3","3",@"9",@"48","-60","3","3",@"180",@"DEVELOPER_LEE","SPREAD_GOLD,2",@"0",@"0",@"0",string.Empty,string.Empty,string.Empty,string.Empty));
			Rows.Add(new MFUnitLevelRow(@"DEVELOPER_LEE_C_Lv4","DEVELOPER_LEE_C",@"4","3",@"12",@"64","-55","4","4",@"180",@"DEVELOPER_LEE","SPREAD_GOLD,2",@"0",@"0",@"0",string.Empty,string.Empty,string.Empty,string.Empty));
			Rows.Add(new MFUnitLevelRow(@"DEVELOPER_LEE_C_Lv5","DEVELOPER_LEE_C",@"5","3",@"15",@"80","-50","5","5",@"180",@"DEVELOPER_LEE","SPREAD_GOLD,2",@"0",@"0",@"0",string.Empty,string.Empty,string.Empty,string.Empty));
			Rows.Add(new MFUnitLevelRow(@"DEVELOPER_LEE_C_Lv6","DEVELOPER_LEE_C",@"6","3",@"18",@"160","-40","6","6",@"180",@"DEVELOPER_LEE","SPREAD_GOLD,2",@"0",@"0",@"0",string.Empty,string.Empty,string.Empty,string.Empty));
			Rows.Add(new MFUnitLevelRow(@"DEVELOPER_LEE_C_Lv7","DEVELOPER_LEE_C",@"7","3",@"36",@"240","-30","7","7",@"180",@"DEVELOPER_LEE","SPREAD_GOLD,2",@"0",@"0",@"0",string.Empty,string.Empty,string.Empty,string.Empty));
			Rows.Add(new MFUnitLevelRow(@"DEVELOPER_LEE_C_Lv8","DEVELOPER_LEE_C",@"8","3",@"72",@"320","-20","8","8",@"180",@"DEVELOPER_LEE","SPREAD_GOLD,2",@"0",@"0",@"0",string.Empty,string.Empty,string.Empty,string.Empty));
			Rows.Add(new MFUnitLevelRow(@"DEVELOPER_LEE_C_Lv9","DEVELOPER_LEE_C",@"9","3",@"144",@"400","-10","9","9",@"180",@"DEVELOPER_LEE","SPREAD_GOLD,2",@"0",@"0",@"0",string.Empty,string.Empty,string.Empty,string.Empty));
			Rows.Add(new MFUnitLevelRow(@"DEVELOPER_LEE_C_Lv10","DEVELOPER_LEE_C",@"10","3","-1",@"800","0","10","10",@"180",@"DEVELOPER_LEE","SPREAD_GOLD,2",@"0",@"0",@"0",string.Empty,string.Empty,string.Empty,string.Empty));
			// B rank: fifth step 4, sixth base 33, SPREAD_GOLD,3, matching the first family's B
			// rank.
			Rows.Add(new MFUnitLevelRow(@"DEVELOPER_LEE_B_Lv1","DEVELOPER_LEE_B",@"1","3",@"4",@"33","-70","1","1",@"180",@"DEVELOPER_LEE","SPREAD_GOLD,3",@"0",@"0",@"0",string.Empty,string.Empty,string.Empty,string.Empty));
			Rows.Add(new MFUnitLevelRow(@"DEVELOPER_LEE_B_Lv2","DEVELOPER_LEE_B",@"2","3",@"8",@"66","-65","2","2",@"180",@"DEVELOPER_LEE","SPREAD_GOLD,3",@"0",@"0",@"0",string.Empty,string.Empty,string.Empty,string.Empty));
			Rows.Add(new MFUnitLevelRow(@"DEVELOPER_LEE_B_Lv3","DEVELOPER_LEE_B",@"3","3",@"12",@"99","-60","3","3",@"180",@"DEVELOPER_LEE","SPREAD_GOLD,3",@"0",@"0",@"0",string.Empty,string.Empty,string.Empty,string.Empty));
			Rows.Add(new MFUnitLevelRow(@"DEVELOPER_LEE_B_Lv4","DEVELOPER_LEE_B",@"4","3",@"16",@"132","-55","4","4",@"180",@"DEVELOPER_LEE","SPREAD_GOLD,3",@"0",@"0",@"0",string.Empty,string.Empty,string.Empty,string.Empty));
			Rows.Add(new MFUnitLevelRow(@"DEVELOPER_LEE_B_Lv5","DEVELOPER_LEE_B",@"5","3",@"20",@"165","-50","5","5",@"180",@"DEVELOPER_LEE","SPREAD_GOLD,3",@"0",@"0",@"0",string.Empty,string.Empty,string.Empty,string.Empty));
			Rows.Add(new MFUnitLevelRow(@"DEVELOPER_LEE_B_Lv6","DEVELOPER_LEE_B",@"6","3",@"24",@"330","-40","6","6",@"180",@"DEVELOPER_LEE","SPREAD_GOLD,3",@"0",@"0",@"0",string.Empty,string.Empty,string.Empty,string.Empty));
			Rows.Add(new MFUnitLevelRow(@"DEVELOPER_LEE_B_Lv7","DEVELOPER_LEE_B",@"7","3",@"48",@"495","-30","7","7",@"180",@"DEVELOPER_LEE","SPREAD_GOLD,3",@"0",@"0",@"0",string.Empty,string.Empty,string.Empty,string.Empty));
			Rows.Add(new MFUnitLevelRow(@"DEVELOPER_LEE_B_Lv8","DEVELOPER_LEE_B",@"8","3",@"96",@"660","-20","8","8",@"180",@"DEVELOPER_LEE","SPREAD_GOLD,3",@"0",@"0",@"0",string.Empty,string.Empty,string.Empty,string.Empty));
			Rows.Add(new MFUnitLevelRow(@"DEVELOPER_LEE_B_Lv9","DEVELOPER_LEE_B",@"9","3",@"192",@"825","-10","9","9",@"180",@"DEVELOPER_LEE","SPREAD_GOLD,3",@"0",@"0",@"0",string.Empty,string.Empty,string.Empty,string.Empty));
			Rows.Add(new MFUnitLevelRow(@"DEVELOPER_LEE_B_Lv10","DEVELOPER_LEE_B",@"10","3","-1",@"1650","0","10","10",@"180",@"DEVELOPER_LEE","SPREAD_GOLD,3",@"0",@"0",@"0",string.Empty,string.Empty,string.Empty,string.Empty));
			// A rank: fifth step 5, sixth base 49, SPREAD_GOLD,4, matching the first family's A
			// rank.
			Rows.Add(new MFUnitLevelRow(@"DEVELOPER_LEE_A_Lv1","DEVELOPER_LEE_A",@"1","3",@"5",@"49","-70","1","1",@"180",@"DEVELOPER_LEE","SPREAD_GOLD,4",@"0",@"0",@"0",string.Empty,string.Empty,string.Empty,string.Empty));
			Rows.Add(new MFUnitLevelRow(@"DEVELOPER_LEE_A_Lv2","DEVELOPER_LEE_A",@"2","3",@"10",@"98","-65","2","2",@"180",@"DEVELOPER_LEE","SPREAD_GOLD,4",@"0",@"0",@"0",string.Empty,string.Empty,string.Empty,string.Empty));
			Rows.Add(new MFUnitLevelRow(@"DEVELOPER_LEE_A_Lv3","DEVELOPER_LEE_A",@"3","3",@"15",@"147","-60","3","3",@"180",@"DEVELOPER_LEE","SPREAD_GOLD,4",@"0",@"0",@"0",string.Empty,string.Empty,string.Empty,string.Empty));
			Rows.Add(new MFUnitLevelRow(@"DEVELOPER_LEE_A_Lv4","DEVELOPER_LEE_A",@"4","3",@"20",@"196","-55","4","4",@"180",@"DEVELOPER_LEE","SPREAD_GOLD,4",@"0",@"0",@"0",string.Empty,string.Empty,string.Empty,string.Empty));
			Rows.Add(new MFUnitLevelRow(@"DEVELOPER_LEE_A_Lv5","DEVELOPER_LEE_A",@"5","3",@"25",@"245","-50","5","5",@"180",@"DEVELOPER_LEE","SPREAD_GOLD,4",@"0",@"0",@"0",string.Empty,string.Empty,string.Empty,string.Empty));
			Rows.Add(new MFUnitLevelRow(@"DEVELOPER_LEE_A_Lv6","DEVELOPER_LEE_A",@"6","3",@"30",@"490","-40","6","6",@"180",@"DEVELOPER_LEE","SPREAD_GOLD,4",@"0",@"0",@"0",string.Empty,string.Empty,string.Empty,string.Empty));
			Rows.Add(new MFUnitLevelRow(@"DEVELOPER_LEE_A_Lv7","DEVELOPER_LEE_A",@"7","3",@"60",@"735","-30","7","7",@"180",@"DEVELOPER_LEE","SPREAD_GOLD,4",@"0",@"0",@"0",string.Empty,string.Empty,string.Empty,string.Empty));
			Rows.Add(new MFUnitLevelRow(@"DEVELOPER_LEE_A_Lv8","DEVELOPER_LEE_A",@"8","3",@"120",@"980","-20","8","8",@"180",@"DEVELOPER_LEE","SPREAD_GOLD,4",@"0",@"0",@"0",string.Empty,string.Empty,string.Empty,string.Empty));
			Rows.Add(new MFUnitLevelRow(@"DEVELOPER_LEE_A_Lv9","DEVELOPER_LEE_A",@"9","3",@"240",@"1225","-10","9","9",@"180",@"DEVELOPER_LEE","SPREAD_GOLD,4",@"0",@"0",@"0",string.Empty,string.Empty,string.Empty,string.Empty));
			Rows.Add(new MFUnitLevelRow(@"DEVELOPER_LEE_A_Lv10","DEVELOPER_LEE_A",@"10","3","-1",@"2450","0","10","10",@"180",@"DEVELOPER_LEE","SPREAD_GOLD,4",@"0",@"0",@"0",string.Empty,string.Empty,string.Empty,string.Empty));
			// SSS-rank rows step the fifth argument by 15 (15 to 90), then double it (180, 360,
			// 720). SUN_GOD_SSS uses METEO, whose count follows the level up to 5, sets the eighth
			// and ninth equal to the level and runs the seventh from 30 to 100. The sixth base of
			// 200 gives 2000 at Lv6 and 10000 at Lv10 through the same 1, 2, 3, 4, 5, 10, 15, 20,
			// 25, 50 multipliers.
			Rows.Add(new MFUnitLevelRow(@"SUN_GOD_SSS_Lv1","SUN_GOD_SSS",@"1","3",@"15",@"200","30","1","1",@"180",@"SUN_GOD","METEO,1",@"0",@"0",@"0",string.Empty,string.Empty,string.Empty,string.Empty));
			Rows.Add(new MFUnitLevelRow(@"SUN_GOD_SSS_Lv2","SUN_GOD_SSS",@"2","3",@"30",@"400","35","2","2",@"180",@"SUN_GOD","METEO,2",@"0",@"0",@"0",string.Empty,string.Empty,string.Empty,string.Empty));
			Rows.Add(new MFUnitLevelRow(@"SUN_GOD_SSS_Lv3","SUN_GOD_SSS",@"3","3",@"45",@"600","40","3","3",@"180",@"SUN_GOD","METEO,3",@"0",@"0",@"0",string.Empty,string.Empty,string.Empty,string.Empty));
			Rows.Add(new MFUnitLevelRow(@"SUN_GOD_SSS_Lv4","SUN_GOD_SSS",@"4","3",@"60",@"800","45","4","4",@"180",@"SUN_GOD","METEO,4",@"0",@"0",@"0",string.Empty,string.Empty,string.Empty,string.Empty));
			Rows.Add(new MFUnitLevelRow(@"SUN_GOD_SSS_Lv5","SUN_GOD_SSS",@"5","3",@"75",@"1000","50","5","5",@"180",@"SUN_GOD","METEO,5",@"0",@"0",@"0",string.Empty,string.Empty,string.Empty,string.Empty));
			// Lv6 worked values: fifth 15 x 6 = 90, sixth 200 x 10 = 2000, seventh 50 + 10 = 60.
			Rows.Add(new MFUnitLevelRow(@"SUN_GOD_SSS_Lv6","SUN_GOD_SSS",@"6","3",@"90",@"2000","60","6","6",@"180",@"SUN_GOD","METEO,5",@"0",@"0",@"0",string.Empty,string.Empty,string.Empty,string.Empty));
			Rows.Add(new MFUnitLevelRow(@"SUN_GOD_SSS_Lv7","SUN_GOD_SSS",@"7","3",@"180",@"3000","70","7","7",@"180",@"SUN_GOD","METEO,5",@"0",@"0",@"0",string.Empty,string.Empty,string.Empty,string.Empty));
			Rows.Add(new MFUnitLevelRow(@"SUN_GOD_SSS_Lv8","SUN_GOD_SSS",@"8","3",@"360",@"4000","80","8","8",@"180",@"SUN_GOD","METEO,5",@"0",@"0",@"0",string.Empty,string.Empty,string.Empty,string.Empty));
			Rows.Add(new MFUnitLevelRow(@"SUN_GOD_SSS_Lv9","SUN_GOD_SSS",@"9","3",@"720",@"5000","90","9","9",@"180",@"SUN_GOD","METEO,5",@"0",@"0",@"0",string.Empty,string.Empty,string.Empty,string.Empty));
			Rows.Add(new MFUnitLevelRow(@"SUN_GOD_SSS_Lv10","SUN_GOD_SSS",@"10","3","-1",@"10000","100","10","10",@"180",@"SUN_GOD","METEO,5",@"0",@"0",@"0",string.Empty,string.Empty,string.Empty,string.Empty));
			// MOON_GOD_SSS lists PERFECT_CURE_ALL, whose count follows the level up to 5. The
			// seventh argument runs -30 to 40. The sixth base is 250 (2500 at Lv6, 12500 at Lv10).
			Rows.Add(new MFUnitLevelRow(@"MOON_GOD_SSS_Lv1","MOON_GOD_SSS",@"1","3",@"15",@"250","-30","1","1",@"180",@"MOON_GOD","PERFECT_CURE_ALL,1",@"0",@"0",@"0",string.Empty,string.Empty,string.Empty,string.Empty));
			Rows.Add(new MFUnitLevelRow(@"MOON_GOD_SSS_Lv2","MOON_GOD_SSS",@"2","3",@"30",@"500","-25","2","2",@"180",@"MOON_GOD","PERFECT_CURE_ALL,2",@"0",@"0",@"0",string.Empty,string.Empty,string.Empty,string.Empty));
			Rows.Add(new MFUnitLevelRow(@"MOON_GOD_SSS_Lv3","MOON_GOD_SSS",@"3","3",@"45",@"750","-20","3","3",@"180",@"MOON_GOD","PERFECT_CURE_ALL,3",@"0",@"0",@"0",string.Empty,string.Empty,string.Empty,string.Empty));
			Rows.Add(new MFUnitLevelRow(@"MOON_GOD_SSS_Lv4","MOON_GOD_SSS",@"4","3",@"60",@"1000","-15","4","4",@"180",@"MOON_GOD","PERFECT_CURE_ALL,4",@"0",@"0",@"0",string.Empty,string.Empty,string.Empty,string.Empty));
			Rows.Add(new MFUnitLevelRow(@"MOON_GOD_SSS_Lv5","MOON_GOD_SSS",@"5","3",@"75",@"1250","-10","5","5",@"180",@"MOON_GOD","PERFECT_CURE_ALL,5",@"0",@"0",@"0",string.Empty,string.Empty,string.Empty,string.Empty));
			Rows.Add(new MFUnitLevelRow(@"MOON_GOD_SSS_Lv6","MOON_GOD_SSS",@"6","3",@"90",@"2500","0","6","6",@"180",@"MOON_GOD","PERFECT_CURE_ALL,5",@"0",@"0",@"0",string.Empty,string.Empty,string.Empty,string.Empty));
			Rows.Add(new MFUnitLevelRow(@"MOON_GOD_SSS_Lv7","MOON_GOD_SSS",@"7","3",@"180",@"3750","10","7","7",@"180",@"MOON_GOD","PERFECT_CURE_ALL,5",@"0",@"0",@"0",string.Empty,string.Empty,string.Empty,string.Empty));
			Rows.Add(new MFUnitLevelRow(@"MOON_GOD_SSS_Lv8","MOON_GOD_SSS",@"8","3",@"360",@"5000","20","8","8",@"180",@"MOON_GOD","PERFECT_CURE_ALL,5",@"0",@"0",@"0",string.Empty,string.Empty,string.Empty,string.Empty));
			Rows.Add(new MFUnitLevelRow(@"MOON_GOD_SSS_Lv9","MOON_GOD_SSS",@"9","3",@"720",@"6250","30","9","9",@"180",@"MOON_GOD","PERFECT_CURE_ALL,5",@"0",@"0",@"0",string.Empty,string.Empty,string.Empty,string.Empty));
			// Lv10 worked values: sixth 250 x 50 = 12500, the largest sixth argument in the table,
			// and seventh -30 + 20 + 50 = 40.
			Rows.Add(new MFUnitLevelRow(@"MOON_GOD_SSS_Lv10","MOON_GOD_SSS",@"10","3","-1",@"12500","40","10","10",@"180",@"MOON_GOD","PERFECT_CURE_ALL,5",@"0",@"0",@"0",string.Empty,string.Empty,string.Empty,string.Empty));
			// Boss rows use a different layout. The second argument repeats the full key, the
			// third is "1", the fourth to eighth and the tenth are "0", and the ninth is "3". The
			// eleventh holds a three-line list, ROTATE_DARK_LV1, SPREAD_ICE_LV1 and
			// MAGIC_ARROW_LV1, split by real newlines, and the twelfth is empty. In unit rows, by
			// contrast, the eleventh is a single token and the twelfth is the NAME,count list.
			Rows.Add(new MFUnitLevelRow(@"SUNFACE_LIGHT_BOSS","SUNFACE_LIGHT_BOSS",@"1","0","0","0","0","0","3","0","ROTATE_DARK_LV1\nSPREAD_ICE_LV1\nMAGIC_ARROW_LV1",string.Empty,"0","0","0",string.Empty,string.Empty,string.Empty,string.Empty));
			// The sixteenth argument is empty in every unit row but carries a NAME,count entry in
			// some boss rows, here GRAVITY_CONTROL,1. Where it is empty, the row carries no such
			// entry. The LIGHT and DARK boss rows of a pair can differ only in this and the
			// seventeenth position.
			Rows.Add(new MFUnitLevelRow(@"SUNFACE_DARK_BOSS","SUNFACE_DARK_BOSS",@"1","0","0","0","0","0","3","0","ROTATE_DARK_LV1\nSPREAD_ICE_LV1\nMAGIC_ARROW_LV1",string.Empty,"0","0","0","GRAVITY_CONTROL,1",string.Empty,string.Empty,string.Empty));
			Rows.Add(new MFUnitLevelRow(@"GODBIRD_LIGHT_BOSS","GODBIRD_LIGHT_BOSS",@"1","0","0","0","0","0","3","0","ROTATE_DARK_LV1\nSPREAD_ICE_LV1\nMAGIC_ARROW_LV1",string.Empty,"0","0","0",string.Empty,string.Empty,string.Empty,string.Empty));
			Rows.Add(new MFUnitLevelRow(@"GODBIRD_DARK_BOSS","GODBIRD_DARK_BOSS",@"1","0","0","0","0","0","3","0","ROTATE_DARK_LV1\nSPREAD_ICE_LV1\nMAGIC_ARROW_LV1",string.Empty,"0","0","0","GRAVITY_CONTROL,1",string.Empty,string.Empty,string.Empty));
			Rows.Add(new MFUnitLevelRow(@"CHEPRE_LIGHT_BOSS","CHEPRE_LIGHT_BOSS",@"1","0","0","0","0","0","3","0","ROTATE_DARK_LV1\nSPREAD_ICE_LV1\nMAGIC_ARROW_LV1",string.Empty,"0","0","0",string.Empty,string.Empty,string.Empty,string.Empty));
			// CAPTURE,3 sits in the sixteenth position here. Its count of 3 differs from the count
			// of 1 in the other filled sixteenth positions.
			Rows.Add(new MFUnitLevelRow(@"CHEPRE_DARK_BOSS","CHEPRE_DARK_BOSS",@"1","0","0","0","0","0","3","0","ROTATE_DARK_LV1\nSPREAD_ICE_LV1\nMAGIC_ARROW_LV1",string.Empty,"0","0","0","CAPTURE,3",string.Empty,string.Empty,string.Empty));
			Rows.Add(new MFUnitLevelRow(@"FIVE_EYES_LIGHT_BOSS","FIVE_EYES_LIGHT_BOSS",@"1","0","0","0","0","0","3","0","ROTATE_DARK_LV1\nSPREAD_ICE_LV1\nMAGIC_ARROW_LV1",string.Empty,"0","0","0",string.Empty,string.Empty,string.Empty,string.Empty));
			Rows.Add(new MFUnitLevelRow(@"FIVE_EYES_DARK_BOSS","FIVE_EYES_DARK_BOSS",@"1","0","0","0","0","0","3","0","ROTATE_DARK_LV1\nSPREAD_ICE_LV1\nMAGIC_ARROW_LV1",string.Empty,"0","0","0","CAPTURE,3",string.Empty,string.Empty,string.Empty));
			Rows.Add(new MFUnitLevelRow(@"HELLGATE_LIGHT_BOSS","HELLGATE_LIGHT_BOSS",@"1","0","0","0","0","0","3","0","ROTATE_DARK_LV1\nSPREAD_ICE_LV1\nMAGIC_ARROW_LV1",string.Empty,"0","0","0",string.Empty,string.Empty,string.Empty,string.Empty));
			// This row leaves the sixteenth argument empty and puts IGNORE_BARRIER,1 in the
			// seventeenth. The seventeenth position is filled only here and in D_DARK_BOSS, and no
			// row fills the eighteenth or nineteenth.
			Rows.Add(new MFUnitLevelRow(@"HELLGATE_DARK_BOSS","HELLGATE_DARK_BOSS",@"1","0","0","0","0","0","3","0","ROTATE_DARK_LV1\nSPREAD_ICE_LV1\nMAGIC_ARROW_LV1",string.Empty,"0","0","0",string.Empty,@"IGNORE_BARRIER,1",string.Empty,string.Empty));
			Rows.Add(new MFUnitLevelRow(@"D_LIGHT_BOSS","D_LIGHT_BOSS",@"1","0","0","0","0","0","3","0","ROTATE_DARK_LV1\nSPREAD_ICE_LV1\nMAGIC_ARROW_LV1",string.Empty,"0","0","0",string.Empty,string.Empty,string.Empty,string.Empty));
			Rows.Add(new MFUnitLevelRow(@"D_DARK_BOSS","D_DARK_BOSS",@"1","0","0","0","0","0","3","0","ROTATE_DARK_LV1\nSPREAD_ICE_LV1\nMAGIC_ARROW_LV1",string.Empty,"0","0","0",string.Empty,@"IGNORE_BARRIER,1",string.Empty,string.Empty));
			// From ARCHANGEL to TRINITAS, the LIGHT and DARK boss rows differ only in their keys.
			// Both the sixteenth and seventeenth arguments are empty.
			Rows.Add(new MFUnitLevelRow(@"ARCHANGEL_LIGHT_BOSS","ARCHANGEL_LIGHT_BOSS",@"1","0","0","0","0","0","3","0","ROTATE_DARK_LV1\nSPREAD_ICE_LV1\nMAGIC_ARROW_LV1",string.Empty,"0","0","0",string.Empty,string.Empty,string.Empty,string.Empty));
			Rows.Add(new MFUnitLevelRow(@"ARCHANGEL_DARK_BOSS","ARCHANGEL_DARK_BOSS",@"1","0","0","0","0","0","3","0","ROTATE_DARK_LV1\nSPREAD_ICE_LV1\nMAGIC_ARROW_LV1",string.Empty,"0","0","0",string.Empty,string.Empty,string.Empty,string.Empty));
			Rows.Add(new MFUnitLevelRow(@"GOLDENSTAR_LIGHT_BOSS","GOLDENSTAR_LIGHT_BOSS",@"1","0","0","0","0","0","3","0","ROTATE_DARK_LV1\nSPREAD_ICE_LV1\nMAGIC_ARROW_LV1",string.Empty,"0","0","0",string.Empty,string.Empty,string.Empty,string.Empty));
			Rows.Add(new MFUnitLevelRow(@"GOLDENSTAR_DARK_BOSS","GOLDENSTAR_DARK_BOSS",@"1","0","0","0","0","0","3","0","ROTATE_DARK_LV1\nSPREAD_ICE_LV1\nMAGIC_ARROW_LV1",string.Empty,"0","0","0",string.Empty,string.Empty,string.Empty,string.Empty));
			Rows.Add(new MFUnitLevelRow(@"OBSERVER_LIGHT_BOSS","OBSERVER_LIGHT_BOSS",@"1","0","0","0","0","0","3","0","ROTATE_DARK_LV1\nSPREAD_ICE_LV1\nMAGIC_ARROW_LV1",string.Empty,"0","0","0",string.Empty,string.Empty,string.Empty,string.Empty));
			Rows.Add(new MFUnitLevelRow(@"OBSERVER_DARK_BOSS","OBSERVER_DARK_BOSS",@"1","0","0","0","0","0","3","0","ROTATE_DARK_LV1\nSPREAD_ICE_LV1\nMAGIC_ARROW_LV1",string.Empty,"0","0","0",string.Empty,string.Empty,string.Empty,string.Empty));
			Rows.Add(new MFUnitLevelRow(@"OUROBOROS_LIGHT_BOSS","OUROBOROS_LIGHT_BOSS",@"1","0","0","0","0","0","3","0","ROTATE_DARK_LV1\nSPREAD_ICE_LV1\nMAGIC_ARROW_LV1",string.Empty,"0","0","0",string.Empty,string.Empty,string.Empty,string.Empty));
			Rows.Add(new MFUnitLevelRow(@"OUROBOROS_DARK_BOSS","OUROBOROS_DARK_BOSS",@"1","0","0","0","0","0","3","0","ROTATE_DARK_LV1\nSPREAD_ICE_LV1\nMAGIC_ARROW_LV1",string.Empty,"0","0","0",string.Empty,string.Empty,string.Empty,string.Empty));
			Rows.Add(new MFUnitLevelRow(@"TETRODOTOXIN_LIGHT_BOSS","TETRODOTOXIN_LIGHT_BOSS",@"1","0","0","0","0","0","3","0","ROTATE_DARK_LV1\nSPREAD_ICE_LV1\nMAGIC_ARROW_LV1",string.Empty,"0","0","0",string.Empty,string.Empty,string.Empty,string.Empty));
			Rows.Add(new MFUnitLevelRow(@"TETRODOTOXIN_DARK_BOSS","TETRODOTOXIN_DARK_BOSS",@"1","0","0","0","0","0","3","0","ROTATE_DARK_LV1\nSPREAD_ICE_LV1\nMAGIC_ARROW_LV1",string.Empty,"0","0","0",string.Empty,string.Empty,string.Empty,string.Empty));
			Rows.Add(new MFUnitLevelRow(@"TRINITAS_LIGHT_BOSS","TRINITAS_LIGHT_BOSS",@"1","0","0","0","0","0","3","0","ROTATE_DARK_LV1\nSPREAD_ICE_LV1\nMAGIC_ARROW_LV1",string.Empty,"0","0","0",string.Empty,string.Empty,string.Empty,string.Empty));
			Rows.Add(new MFUnitLevelRow(@"TRINITAS_DARK_BOSS","TRINITAS_DARK_BOSS",@"1","0","0","0","0","0","3","0","ROTATE_DARK_LV1\nSPREAD_ICE_LV1\nMAGIC_ARROW_LV1",string.Empty,"0","0","0",string.Empty,string.Empty,string.Empty,string.Empty));
			// Both BEHEMOTH boss rows carry CYCLOPS,1 in the sixteenth position, while the other
			// LIGHT boss rows leave it empty.
			Rows.Add(new MFUnitLevelRow(@"BEHEMOTH_LIGHT_BOSS","BEHEMOTH_LIGHT_BOSS",@"1","0","0","0","0","0","3","0","ROTATE_DARK_LV1\nSPREAD_ICE_LV1\nMAGIC_ARROW_LV1",string.Empty,"0","0","0","CYCLOPS,1",string.Empty,string.Empty,string.Empty));
			Rows.Add(new MFUnitLevelRow(@"BEHEMOTH_DARK_BOSS","BEHEMOTH_DARK_BOSS",@"1","0","0","0","0","0","3","0","ROTATE_DARK_LV1\nSPREAD_ICE_LV1\nMAGIC_ARROW_LV1",string.Empty,"0","0","0","CYCLOPS,1",string.Empty,string.Empty,string.Empty));
			// The non-boss LIGHT and DARK rows follow the boss layout exactly and repeat the same
			// eleventh-argument list. They differ from their _BOSS counterparts only in the key
			// and in the sixteenth and seventeenth arguments, which are empty here except for the
			// BEHEMOTH pair. This block starts at zero-based index 592.
			Rows.Add(new MFUnitLevelRow(@"SUNFACE_LIGHT","SUNFACE_LIGHT",@"1","0","0","0","0","0","3","0","ROTATE_DARK_LV1\nSPREAD_ICE_LV1\nMAGIC_ARROW_LV1",string.Empty,"0","0","0",string.Empty,string.Empty,string.Empty,string.Empty));
			Rows.Add(new MFUnitLevelRow(@"SUNFACE_DARK","SUNFACE_DARK",@"1","0","0","0","0","0","3","0","ROTATE_DARK_LV1\nSPREAD_ICE_LV1\nMAGIC_ARROW_LV1",string.Empty,"0","0","0",string.Empty,string.Empty,string.Empty,string.Empty));
			Rows.Add(new MFUnitLevelRow(@"GODBIRD_LIGHT","GODBIRD_LIGHT",@"1","0","0","0","0","0","3","0","ROTATE_DARK_LV1\nSPREAD_ICE_LV1\nMAGIC_ARROW_LV1",string.Empty,"0","0","0",string.Empty,string.Empty,string.Empty,string.Empty));
			Rows.Add(new MFUnitLevelRow(@"GODBIRD_DARK","GODBIRD_DARK",@"1","0","0","0","0","0","3","0","ROTATE_DARK_LV1\nSPREAD_ICE_LV1\nMAGIC_ARROW_LV1",string.Empty,"0","0","0",string.Empty,string.Empty,string.Empty,string.Empty));
			Rows.Add(new MFUnitLevelRow(@"CHEPRE_LIGHT","CHEPRE_LIGHT",@"1","0","0","0","0","0","3","0","ROTATE_DARK_LV1\nSPREAD_ICE_LV1\nMAGIC_ARROW_LV1",string.Empty,"0","0","0",string.Empty,string.Empty,string.Empty,string.Empty));
			Rows.Add(new MFUnitLevelRow(@"CHEPRE_DARK","CHEPRE_DARK",@"1","0","0","0","0","0","3","0","ROTATE_DARK_LV1\nSPREAD_ICE_LV1\nMAGIC_ARROW_LV1",string.Empty,"0","0","0",string.Empty,string.Empty,string.Empty,string.Empty));
			Rows.Add(new MFUnitLevelRow(@"FIVE_EYES_LIGHT","FIVE_EYES_LIGHT",@"1","0","0","0","0","0","3","0","ROTATE_DARK_LV1\nSPREAD_ICE_LV1\nMAGIC_ARROW_LV1",string.Empty,"0","0","0",string.Empty,string.Empty,string.Empty,string.Empty));
			Rows.Add(new MFUnitLevelRow(@"FIVE_EYES_DARK","FIVE_EYES_DARK",@"1","0","0","0","0","0","3","0","ROTATE_DARK_LV1\nSPREAD_ICE_LV1\nMAGIC_ARROW_LV1",string.Empty,"0","0","0",string.Empty,string.Empty,string.Empty,string.Empty));
			Rows.Add(new MFUnitLevelRow(@"HELLGATE_LIGHT","HELLGATE_LIGHT",@"1","0","0","0","0","0","3","0","ROTATE_DARK_LV1\nSPREAD_ICE_LV1\nMAGIC_ARROW_LV1",string.Empty,"0","0","0",string.Empty,string.Empty,string.Empty,string.Empty));
			Rows.Add(new MFUnitLevelRow(@"HELLGATE_DARK","HELLGATE_DARK",@"1","0","0","0","0","0","3","0","ROTATE_DARK_LV1\nSPREAD_ICE_LV1\nMAGIC_ARROW_LV1",string.Empty,"0","0","0",string.Empty,string.Empty,string.Empty,string.Empty));
			Rows.Add(new MFUnitLevelRow(@"D_LIGHT","D_LIGHT",@"1","0","0","0","0","0","3","0","ROTATE_DARK_LV1\nSPREAD_ICE_LV1\nMAGIC_ARROW_LV1",string.Empty,"0","0","0",string.Empty,string.Empty,string.Empty,string.Empty));
			Rows.Add(new MFUnitLevelRow(@"D_DARK","D_DARK",@"1","0","0","0","0","0","3","0","ROTATE_DARK_LV1\nSPREAD_ICE_LV1\nMAGIC_ARROW_LV1",string.Empty,"0","0","0",string.Empty,string.Empty,string.Empty,string.Empty));
			Rows.Add(new MFUnitLevelRow(@"ARCHANGEL_LIGHT","ARCHANGEL_LIGHT",@"1","0","0","0","0","0","3","0","ROTATE_DARK_LV1\nSPREAD_ICE_LV1\nMAGIC_ARROW_LV1",string.Empty,"0","0","0",string.Empty,string.Empty,string.Empty,string.Empty));
			Rows.Add(new MFUnitLevelRow(@"ARCHANGEL_DARK","ARCHANGEL_DARK",@"1","0","0","0","0","0","3","0","ROTATE_DARK_LV1\nSPREAD_ICE_LV1\nMAGIC_ARROW_LV1",string.Empty,"0","0","0",string.Empty,string.Empty,string.Empty,string.Empty));
			Rows.Add(new MFUnitLevelRow(@"GOLDENSTAR_LIGHT","GOLDENSTAR_LIGHT",@"1","0","0","0","0","0","3","0","ROTATE_DARK_LV1\nSPREAD_ICE_LV1\nMAGIC_ARROW_LV1",string.Empty,"0","0","0",string.Empty,string.Empty,string.Empty,string.Empty));
			Rows.Add(new MFUnitLevelRow(@"GOLDENSTAR_DARK","GOLDENSTAR_DARK",@"1","0","0","0","0","0","3","0","ROTATE_DARK_LV1\nSPREAD_ICE_LV1\nMAGIC_ARROW_LV1",string.Empty,"0","0","0",string.Empty,string.Empty,string.Empty,string.Empty));
			Rows.Add(new MFUnitLevelRow(@"OBSERVER_LIGHT","OBSERVER_LIGHT",@"1","0","0","0","0","0","3","0","ROTATE_DARK_LV1\nSPREAD_ICE_LV1\nMAGIC_ARROW_LV1",string.Empty,"0","0","0",string.Empty,string.Empty,string.Empty,string.Empty));
			Rows.Add(new MFUnitLevelRow(@"OBSERVER_DARK","OBSERVER_DARK",@"1","0","0","0","0","0","3","0","ROTATE_DARK_LV1\nSPREAD_ICE_LV1\nMAGIC_ARROW_LV1",string.Empty,"0","0","0",string.Empty,string.Empty,string.Empty,string.Empty));
			Rows.Add(new MFUnitLevelRow(@"OUROBOROS_LIGHT","OUROBOROS_LIGHT",@"1","0","0","0","0","0","3","0","ROTATE_DARK_LV1\nSPREAD_ICE_LV1\nMAGIC_ARROW_LV1",string.Empty,"0","0","0",string.Empty,string.Empty,string.Empty,string.Empty));
			Rows.Add(new MFUnitLevelRow(@"OUROBOROS_DARK","OUROBOROS_DARK",@"1","0","0","0","0","0","3","0","ROTATE_DARK_LV1\nSPREAD_ICE_LV1\nMAGIC_ARROW_LV1",string.Empty,"0","0","0",string.Empty,string.Empty,string.Empty,string.Empty));
			Rows.Add(new MFUnitLevelRow(@"TETRODOTOXIN_LIGHT","TETRODOTOXIN_LIGHT",@"1","0","0","0","0","0","3","0","ROTATE_DARK_LV1\nSPREAD_ICE_LV1\nMAGIC_ARROW_LV1",string.Empty,"0","0","0",string.Empty,string.Empty,string.Empty,string.Empty));
			Rows.Add(new MFUnitLevelRow(@"TETRODOTOXIN_DARK","TETRODOTOXIN_DARK",@"1","0","0","0","0","0","3","0","ROTATE_DARK_LV1\nSPREAD_ICE_LV1\nMAGIC_ARROW_LV1",string.Empty,"0","0","0",string.Empty,string.Empty,string.Empty,string.Empty));
			Rows.Add(new MFUnitLevelRow(@"TRINITAS_LIGHT","TRINITAS_LIGHT",@"1","0","0","0","0","0","3","0","ROTATE_DARK_LV1\nSPREAD_ICE_LV1\nMAGIC_ARROW_LV1",string.Empty,"0","0","0",string.Empty,string.Empty,string.Empty,string.Empty));
			Rows.Add(new MFUnitLevelRow(@"TRINITAS_DARK","TRINITAS_DARK",@"1","0","0","0","0","0","3","0","ROTATE_DARK_LV1\nSPREAD_ICE_LV1\nMAGIC_ARROW_LV1",string.Empty,"0","0","0",string.Empty,string.Empty,string.Empty,string.Empty));
			// CYCLOPS,1 again, matching the BEHEMOTH_LIGHT_BOSS row.
			Rows.Add(new MFUnitLevelRow(@"BEHEMOTH_LIGHT","BEHEMOTH_LIGHT",@"1","0","0","0","0","0","3","0","ROTATE_DARK_LV1\nSPREAD_ICE_LV1\nMAGIC_ARROW_LV1",string.Empty,"0","0","0","CYCLOPS,1",string.Empty,string.Empty,string.Empty));
			// Last row. Its key is the last entry of rowNames, so both sequences end together at
			// zero-based index 617.
			Rows.Add(new MFUnitLevelRow(@"BEHEMOTH_DARK","BEHEMOTH_DARK",@"1","0","0","0","0","0","3","0","ROTATE_DARK_LV1\nSPREAD_ICE_LV1\nMAGIC_ARROW_LV1",string.Empty,"0","0","0","CYCLOPS,1",string.Empty,string.Empty,string.Empty));
		}

		/// <summary>
		/// Returns the one shared table. The field behind it is set during type initialization,
		/// which the runtime runs only once, even under concurrent first access. Every caller
		/// therefore gets the same object with Rows already filled.
		/// </summary>
		public static MFUnitLevel Instance { get { return instance; } }
		/// <summary>
		/// Created by the static field initializer through the private constructor. Because the
		/// field is readonly, the reference cannot be replaced, though Rows and rowNames inside it
		/// remain mutable public fields.
		/// </summary>
		static readonly MFUnitLevel instance = new MFUnitLevel();

		/// <summary>
		/// Returns the same row as GetRow, or null for an unknown key, typed as the IGoogleFuRow
		/// interface. The return statement compiles only because MFUnitLevelRow converts implicitly
		/// to that interface.
		/// </summary>
		public IGoogleFuRow GetGenRow(string rowName)
		{
			// Delegates so that both entry points share one lookup and one not-found rule.
			return GetRow(rowName);
		}
		/// <summary>
		/// Looks a row up by its full key, such as ANGEL_S_Lv3, not by the family id in the second
		/// argument, so ANGEL_S alone returns null.
		/// </summary>
		public MFUnitLevelRow GetRow(string rowString)
		{
			// A linear scan using default string equality, which is ordinal and case-sensitive; a
			// miss costs 618 comparisons. A null argument matches nothing, since no entry is null,
			// and yields -1. For example, DEVIL_S_Lv1 sits at index 50, right after the fifty
			// ANGEL keys.
			int index = System.Array.IndexOf(rowNames, rowString);
			// A negative index means not found and yields null, so callers must check the result
			// before using it. Otherwise the same index is used in Rows, which works because the
			// constructor adds rows in rowNames order. ANGEL_S_Lv3 gives index 2 and returns the
			// third row added.
			return index < 0 ? null : Rows[index];
		}
	}
}
