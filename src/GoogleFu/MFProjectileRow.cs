/*
 * Turns one table line of text cells into typed fields and reads them back as text by column name.
 * Strings are trimmed and numbers parsed when the row is built, so lookups and emitter code see
 * the parsed values.
 */
using UnityEngine;
using System.Collections.Generic;

namespace GoogleFu
{
	/// <summary>
	/// One projectile: the emitter and bullet view names (under "Emitter/" and "Bullet/") and the values
	/// EmitterBase.Initialize takes. Percents are whole percents (50 is half).
	/// </summary>
	[System.Serializable]
	public class MFProjectileRow : IGoogleFuRow
	{
		public string _id;
		public string _emitter;
		public string _bullet;
		/// <summary>
		/// The only integer count, so a cell such as "2.5" fails int.TryParse and leaves 0.
		/// </summary>
		public int _firecountatonce;
		public float _firedelay;
		public float _firedelayatonce;
		/// <summary>
		/// Every row in MFProjectile leaves this at 0.
		/// </summary>
		public float _adddpspercent;
		public float _criticalpercent;
		public float _criticaldamagepercent;
		public float _errorangle;

		/// <summary>
		/// Every argument is the raw cell text and must not be null. A number that does not parse is
		/// logged and left 0.
		/// </summary>
		public MFProjectileRow(string __id, string __emitter, string __bullet, string __firecountatonce, string __firedelay, string __firedelayatonce, string __adddpspercent, string __criticalpercent, string __criticaldamagepercent, string __errorangle)
		{
			// Trimming the id lets MFProjectile.GetRow match it exactly even if the cell had stray
			// spaces.
			_id = __id.Trim();
			_emitter = __emitter.Trim();
			_bullet = __bullet.Trim();
			if (!int.TryParse(__firecountatonce, out _firecountatonce))
				Debug.LogError("Failed To Convert firecountatonce string: " + __firecountatonce + " to int");
			if (!float.TryParse(__firedelay, out _firedelay))
				Debug.LogError("Failed To Convert firedelay string: " + __firedelay + " to float");
			if (!float.TryParse(__firedelayatonce, out _firedelayatonce))
				Debug.LogError("Failed To Convert firedelayatonce string: " + __firedelayatonce + " to float");
			if (!float.TryParse(__adddpspercent, out _adddpspercent))
				Debug.LogError("Failed To Convert adddpspercent string: " + __adddpspercent + " to float");
			if (!float.TryParse(__criticalpercent, out _criticalpercent))
				Debug.LogError("Failed To Convert criticalpercent string: " + __criticalpercent + " to float");
			if (!float.TryParse(__criticaldamagepercent, out _criticaldamagepercent))
				Debug.LogError("Failed To Convert criticaldamagepercent string: " + __criticaldamagepercent + " to float");
			if (!float.TryParse(__errorangle, out _errorangle))
				Debug.LogError("Failed To Convert errorangle string: " + __errorangle + " to float");
		}

		public string GetStringData(string colID)
		{
			// Lowercasing the key makes column names case-insensitive, so "FireDelay" and
			// "firedelay" both work, and a null colID throws here.
			switch (colID.ToLower())
			{
			case "id": return _id;
			case "emitter": return _emitter;
			case "bullet": return _bullet;
			case "firecountatonce": return _firecountatonce.ToString();
			// Numbers come back through the default ToString, so 1.5f gives "1.5" under a culture
			// that writes a dot.
			case "firedelay": return _firedelay.ToString();
			case "firedelayatonce": return _firedelayatonce.ToString();
			case "adddpspercent": return _adddpspercent.ToString();
			case "criticalpercent": return _criticalpercent.ToString();
			case "criticaldamagepercent": return _criticaldamagepercent.ToString();
			case "errorangle": return _errorangle.ToString();
			}
			// An unknown column yields an empty string rather than null or an error.
			return string.Empty;
		}
	}
}
