/*
 * Advertisement box item that lasts 20 seconds and bounces off friendly colliders; acquiring it
 * triggers an ad reward.
 */
using UnityEngine;

public class ItemAdvertisement : ItemBase
{
	protected override ITEM_TYPE ItemType
	{
		get { return ITEM_TYPE.ADVERTISEMENT; }
	}
	protected override float LifeTime
	{
		get { return 20F; }
	}

	protected override void OnReset()
	{
	}

	protected override void OnCollisionWithFriend (Collision2D col)
	{
		ReflectOnCollider(col);
	}

	public override void Aquire ()
	{
		{
			// Integer Range excludes 10, so values 0–3 out of 0–9 give a 4-in-10 chance of the
			// skill ad.
			if (Random.Range(0, 10) < 4)
				AdForSkill();
			else
				AdForMoney();
			MissionManager.instance.OnAquireRandomBox();
			RemoveWithHitFX();
		}
	}
	void AdForSkill()
	{
		MFUtil.AdForSkill();
	}
	void AdForMoney()
	{
		MFUtil.AdForMoney();
	}
}
