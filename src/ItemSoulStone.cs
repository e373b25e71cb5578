/*
 * A pickup worth one soul stone that lasts 60 seconds and is collected by any friendly collision;
 * clicking it collects the items near it through the shared ItemBase helper.
 */
using UnityEngine;

public class ItemSoulStone : ItemBase {
    

    protected override float LifeTime { get { return 60.0f; } }
    protected override ITEM_TYPE ItemType { get { return ITEM_TYPE.SOUL_STONE; } }

    protected override void OnEnable()
    {
        base.OnEnable();
    }

    protected override void OnReset()
    {
    }

    public override void Aquire()
    {
        SoundManager.PlayMixMutantSnd();

        PlayerManager.GiveSoulStone(1);
        RemoveWithHitFX();

        MFUtil.ShowText(MFUtil.Translation("AQUIRE_SOUL_STONE"), Color.yellow, transform.position, 0, MFUtil.INGAME_TEXT_OPTION.MORE_EXPAND);
        // Both the floating text and the UI flight start from the item's position.
        UIManager.instance.PlayAquireFX(UIManager.AQUIRE_DESTINATION.SOULSTONE, transform.position);
    }

    protected override void OnCollisionWithFriend(Collision2D col)
    {
        Aquire();
        
    }

    void OnMouseUp()
    {
        ItemBase.AquireNearItem(transform.position);
    }
}
