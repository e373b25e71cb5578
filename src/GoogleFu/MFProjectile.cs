/*
 * Builds the projectile table once, in the private constructor run for the static instance field,
 * and gives every caller the same list through Instance. Each row is made from text cells, and
 * MFProjectileRow parses them when the row is built. Lookups then scan Rows for an exact id, given
 * either as a string or as one of the rowIds names.
 */
using UnityEngine;
using System.Collections.Generic;

namespace GoogleFu
{
	/// <summary>
	/// What each unit or skill shoots: the emitter and bullet views and how often and how many.
	/// </summary>
	public sealed class MFProjectile : IGoogleFuDB
	{
		/// <summary>
		/// Names only eight of the rows. GetRow(rowIds) turns the member's name into the id, so
		/// each name must match a row id letter for letter. Rows left out here, such as ANGEL_1 or
		/// SKILL_CRASH, can be reached only by string.
		/// </summary>
		public enum rowIds { FEATHER_BUFF, HEAL, KNIGHT_ATTACK, RANDOM_BUFF, SKILL_ICE_METEO, SKILL_METEO, UNICORN_ROTATE_HEAL, WATER_CANNON }

		/// <summary>
		/// Public and mutable: anything added or removed here changes what every later GetRow call
		/// sees, since all callers share the one instance.
		/// </summary>
		public List<MFProjectileRow> Rows = new List<MFProjectileRow>();
		public static MFProjectile Instance { get { return instance; } }
		/// <summary>
		/// Initialized when the type is first used, so the constructor below runs once per type
		/// load and Instance returns that object.
		/// </summary>
		static readonly MFProjectile instance = new MFProjectile();

		private MFProjectile()
		{
			// Columns: id, emitter, bullet, firecountatonce, firedelay, firedelayatonce, adddpspercent, criticalpercent,
			// criticaldamagepercent, errorangle. HEAL, FEATHER_BUFF and RANDOM_BUFF are cast to GroupHealEmitter by their
			// skills, so they use it with a bullet that implements IBuffBullet.
			Rows.Add(new MFProjectileRow("ANGEL_1","FrontLaunchEmitter","DirectionalBullet","1","1.5","0.1","0","0","0","5"));
			Rows.Add(new MFProjectileRow("ANGEL_2","FrontLaunchEmitter","DirectionalBullet","2","1.5","0.15","0","0","0","5"));
			Rows.Add(new MFProjectileRow("DEVIL_1","FrontLaunchEmitter","DirectionalBullet","1","1.2","0.1","0","0","0","5"));
			Rows.Add(new MFProjectileRow("DEVIL_2","MissileEmitter","MissileBullet","2","1.5","0.15","0","0","0","5"));
			Rows.Add(new MFProjectileRow("DRAGON_1","FrontLaunchEmitter","FireballBullet","1","2","0.1","0","0","0","5"));
			Rows.Add(new MFProjectileRow("DRAGON_2","FrontLaunchEmitter","FireballBullet","1","2","0.1","0","0","0","5"));
			Rows.Add(new MFProjectileRow("ELF_1","FrontLaunchEmitter","DirectionalBullet","1","1","0.1","0","0","0","5"));
			// Cells map to the row constructor by position, so here _firecountatonce is 3,
			// _firedelay 1.5, _firedelayatonce 0.05 and _errorangle 10, while the three percent
			// cells stay 0.
			Rows.Add(new MFProjectileRow("ELF_2","SpreadEmitter","DirectionalBullet","3","1.5","0.05","0","0","0","10"));
			Rows.Add(new MFProjectileRow("PHOENIX_1","MissileEmitter","MissileBullet","1","1.5","0.1","0","0","0","5"));
			Rows.Add(new MFProjectileRow("PHOENIX_2","MissileEmitter","MissileBullet","2","1.5","0.15","0","0","0","5"));
			Rows.Add(new MFProjectileRow("SPIRIT_1","FrontLaunchEmitter","DirectionalBullet","1","1.2","0.1","0","0","0","5"));
			Rows.Add(new MFProjectileRow("SPIRIT_2","FrontLaunchEmitter","DirectionalBullet","2","1.5","0.15","0","0","0","5"));
			Rows.Add(new MFProjectileRow("CROW","MissileEmitter","MissileBullet","3","1.5","0.1","0","0","0","5"));
			Rows.Add(new MFProjectileRow("DRAGON_ANGEL_A","FrontLaunchEmitter","FireballBullet","1","2","0.1","0","0","0","5"));
			Rows.Add(new MFProjectileRow("GOLDEN_KNIGHT","MissileEmitter","KnightSwordBullet","2","1.5","0.15","0","0","0","5"));
			Rows.Add(new MFProjectileRow("HIDDEN_MAGE","RotationEmitter","DirectionalBullet","3","1.5","0.1","0","0","0","5"));
			Rows.Add(new MFProjectileRow("FRACTAL","SpreadEmitter","DirectionalBullet","3","1.5","0.05","0","0","0","10"));
			Rows.Add(new MFProjectileRow("BEHEMOTH","FrontLaunchEmitter","FireballBullet","1","2","0.1","0","0","0","5"));
			Rows.Add(new MFProjectileRow("WING1","FrontLaunchEmitter","DirectionalBullet","1","1","0.1","0","0","0","5"));
			Rows.Add(new MFProjectileRow("WING2","FrontLaunchEmitter","DirectionalBullet","1","1","0.1","0","0","0","5"));
			Rows.Add(new MFProjectileRow("WING3","FrontLaunchEmitter","DirectionalBullet","2","1","0.1","0","0","0","5"));
			Rows.Add(new MFProjectileRow("WING4","FrontLaunchEmitter","DirectionalBullet","2","1","0.1","0","0","0","5"));
			Rows.Add(new MFProjectileRow("WING5","FrontLaunchEmitter","DirectionalBullet","3","1","0.1","0","0","0","5"));
			Rows.Add(new MFProjectileRow("WING6","FrontLaunchEmitter","DirectionalBullet","3","1","0.1","0","0","0","5"));
			Rows.Add(new MFProjectileRow("DEVELOPER_KO","FrontLaunchEmitter","DirectionalBullet","1","1","0.1","0","0","0","5"));
			Rows.Add(new MFProjectileRow("DEVELOPER_LEE","FrontLaunchEmitter","DirectionalBullet","1","1","0.1","0","0","0","5"));
			Rows.Add(new MFProjectileRow("SUN_GOD","FrontLaunchEmitter","FireballBullet","1","2","0.1","0","0","0","5"));
			Rows.Add(new MFProjectileRow("MOON_GOD","RotationEmitter","SocketForwardBullet","6","2","0.1","0","0","0","5"));
			Rows.Add(new MFProjectileRow("ROTATE_DARK_LV1","RotationEmitter","DirectionalBullet","4","2","0.1","0","0","0","5"));
			Rows.Add(new MFProjectileRow("SPREAD_ICE_LV1","SpreadEmitter","EnemyWaveBullet","3","2","0.1","0","0","0","10"));
			Rows.Add(new MFProjectileRow("MAGIC_ARROW_LV1","FrontLaunchEmitter","DirectionalBullet","1","1.5","0.1","0","0","0","5"));
			// These three rows, the two meteor rows, UNICORN_ROTATE_HEAL and SKILL_CRASH set
			// errorangle to 0, and no row in the table sets adddpspercent above 0.
			Rows.Add(new MFProjectileRow("HEAL","GroupHealEmitter","BuffBullet","1","1","0.2","0","0","0","0"));
			Rows.Add(new MFProjectileRow("FEATHER_BUFF","GroupHealEmitter","BuffBullet","1","1","0.2","0","0","0","0"));
			Rows.Add(new MFProjectileRow("RANDOM_BUFF","GroupHealEmitter","ThrowBuffBullet","1","1","0.2","0","0","0","0"));
			Rows.Add(new MFProjectileRow("KNIGHT_ATTACK","MissileEmitter","KnightSwordBullet","5","1","0.1","0","0","0","5"));
			Rows.Add(new MFProjectileRow("SKILL_METEO","FrontLaunchEmitter","MeteoBullet","8","1","0.15","0","0","0","0"));
			Rows.Add(new MFProjectileRow("SKILL_ICE_METEO","FrontLaunchEmitter","MeteoBullet","8","1","0.15","0","0","0","0"));
			Rows.Add(new MFProjectileRow("UNICORN_ROTATE_HEAL","RotationEmitter","SocketForwardBullet","8","1","0.1","0","0","0","0"));
			Rows.Add(new MFProjectileRow("WATER_CANNON","FrontLaunchEmitter","DirectionalBullet","10","1","0.05","0","0","0","10"));
			Rows.Add(new MFProjectileRow("SKILL_CRASH","FrontLaunchEmitter","MeteoBullet","1","0.3","0.1","0","0","0","0"));
			Rows.Add(new MFProjectileRow("SKILL_CROW_CRASH","MissileEmitter","MissileBullet","6","0.3","0.1","0","0","0","5"));
			// The only row with nonzero critical cells, at 100 and 100, which are whole percents
			// as the row type reads them.
			Rows.Add(new MFProjectileRow("SKILL_CRITICAL_ARROW","FrontLaunchEmitter","DirectionalBullet","5","1","0.1","0","100","100","10"));
			Rows.Add(new MFProjectileRow("SKILL_BUTTERFLY","MissileEmitter","MissileBullet","5","0.3","0.1","0","0","0","5"));
		}

		/// <summary>
		/// Meets the IGoogleFuDB contract through the string lookup and hands the row back typed as
		/// IGoogleFuRow.
		/// </summary>
		public IGoogleFuRow GetGenRow(string rowName) { return GetRow(rowName); }
		/// <summary>
		/// rowIds.HEAL.ToString() is "HEAL", so this finds the HEAL row, with no parsing or case
		/// folding in between.
		/// </summary>
		public MFProjectileRow GetRow(rowIds rowID) { return GetRow(rowID.ToString()); }
		/// <summary>
		/// List.Find scans linearly and compares case-sensitively. It returns the first row whose
		/// trimmed id equals the argument, or null if none does, so "heal" or "LV_1" both give null
		/// and callers must check for it.
		/// </summary>
		public MFProjectileRow GetRow(string rowString) { return Rows.Find(e => e._id == rowString); }
	}
}
