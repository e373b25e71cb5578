/*
 * Gem item that lasts 120 seconds and, on contact with a friendly collider, adds its jewel row to
 * the player's assets and shows a translated name popup.
 */
using UnityEngine;

public class ItemGem : ItemBase
{
	private GoogleFu.MFJewelRow GemRow;

	protected override ITEM_TYPE ItemType
	{
		get { return ITEM_TYPE.GEM; }
	}
	protected override float LifeTime
	{
		get { return 120F; }
	}

	/// <summary>
	/// Must be called before Aquire, which reads GemRow.
	/// </summary>
	public void Initialize(GoogleFu.MFJewelRow gem_row)
	{
		GemRow = gem_row;
	}
	
	protected override void OnReset()
	{
	}
	
	public override void Aquire ()
	{
		PlayerManager.PlayerAsset.AddGem(GemRow);
		MFUtil.ShowText(MFUtil.Translation(GemRow._name), Color.yellow,
		                transform.position, 0F, MFUtil.INGAME_TEXT_OPTION.SMALL_EXPAND);
		SoundManager.PlayAquireGemSnd();
		RemoveWithHitFX();
	}
	
	protected override void OnCollisionWithFriend (Collision2D col)
	{
		Aquire();
	}
}
