// Stand-in for the store's billing service, which cannot be had here: every purchase answers
// unpaid, and nothing is owned unless a test's own call says so.
using System;
using System.Collections.Generic;
using System.Linq;

public class BillingResult
{
	public bool isSuccess;
	public string message;
}

public static class Billing
{
	static readonly HashSet<string> owned = new HashSet<string>();

	/// <summary>Only a test calls this, to stand for a purchase made earlier.</summary>
	public static void SetOwnedForTest(string product_id, bool is_owned)
	{
		if (is_owned) owned.Add(product_id); else owned.Remove(product_id);
	}

	public static void QueryInventory(Action<List<string>> done) { done(owned.ToList()); }

	public static void Purchase(string product_id, Action<BillingResult> done)
	{
		done(new BillingResult { isSuccess = false, message = "Purchase of " + product_id + " failed: billing is not available." });
	}
}
