/*
 * A form with no content of its own; it only runs the base mapping.
 */
using UnityEngine;

public class UIContentGem : UiForm
{
    public override void InitMapping(MFDefine.UI_CONTENT_TYPE content_type)
    {
        base.InitMapping(content_type);
    }
}
