using UnityEngine;
using System.Collections.Generic;

namespace GoogleFu
{
	/// <summary>
	/// The store list, in the order it is shown: two jewel-for-coin exchanges (the coins come
	/// from the current stage's exchange columns), jewel packs bought with real money (one also
	/// unlocks a unit, one also opens unit slots), ad removal and the like-page reward.
	/// </summary>
	public sealed class MFStore : IGoogleFuDB
	{
		public List<MFStoreRow> Rows = new List<MFStoreRow>();
		public static MFStore Instance { get { return instance; } }
		static readonly MFStore instance = new MFStore();

		private MFStore()
		{
			// Columns: id, itemid, spritename, tagtext, oneplusone, description, bonusdescription1,
			// param1, bonusdescription2, openslotcount, removead, buypricetype, buycoststring,
			// rewardpricetype, rewardpriceamount, unlockunitid, url. Price types: 0 NONE, 2 JEWEL,
			// 5 COIN_BY_WAVE (an exchange), 7 OTHER (real money, buycoststring shown as it is).
			Rows.Add(new MFStoreRow("ID_EXCHANGE", "exchange_1", "store_coin_1", string.Empty, "False", "Get {0} coins", string.Empty, string.Empty, string.Empty, "0", "False", "2", "10", "5", "0", string.Empty, string.Empty));
			Rows.Add(new MFStoreRow("ID_MORE_EXCHANGE", "exchange_2", "store_coin_2", "Bonus", "False", "Get {0} coins", string.Empty, string.Empty, string.Empty, "0", "False", "2", "25", "5", "0", string.Empty, string.Empty));
			Rows.Add(new MFStoreRow("ID_JEWEL_PACK_1", "jewel_pack_1", "store_jewel_1", string.Empty, "False", "Get {0} jewels", string.Empty, string.Empty, string.Empty, "0", "False", "7", "$0.99", "2", "50", string.Empty, string.Empty));
			Rows.Add(new MFStoreRow("ID_JEWEL_PACK_2", "jewel_pack_2", "store_jewel_2", "Best", "True", "Get {0} jewels", "Unlocks {0}", "Golden Knight", string.Empty, "0", "False", "7", "$4.99", "2", "300", "GOLDEN_KNIGHT_A", string.Empty));
			Rows.Add(new MFStoreRow("ID_JEWEL_PACK_3", "jewel_pack_3", "store_jewel_3", string.Empty, "False", "Get {0} jewels", string.Empty, string.Empty, "Adds {0} unit slots", "10", "False", "7", "$9.99", "2", "700", string.Empty, string.Empty));
			Rows.Add(new MFStoreRow("ID_BUY_REMOVE_AD", "remove_ad", "store_remove_ad", string.Empty, "False", "Removes all ads", string.Empty, string.Empty, string.Empty, "0", "True", "7", "$1.99", "0", "0", string.Empty, string.Empty));
			Rows.Add(new MFStoreRow("ID_FACEBOOK_LIKE", "facebook_like", "store_facebook", string.Empty, "False", "Like our page and get {0} jewels", string.Empty, string.Empty, string.Empty, "0", "False", "0", "Free", "2", "10", string.Empty, "https://www.facebook.com/"));
		}

		public IGoogleFuRow GetGenRow(string rowName) { return GetRow(rowName); }
		public MFStoreRow GetRow(string rowString) { return Rows.Find(e => e._id == rowString); }

		public enum rowIds { ID_EXCHANGE, ID_MORE_EXCHANGE }
	}
}
