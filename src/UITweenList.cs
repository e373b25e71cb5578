/*
 * Holds the tween array that UiForm.InitMapping uses as the form's tweens, and passes Open and
 * Close on to the UiForm on the same GameObject, logging an error when there is none.
 */
using UnityEngine;

public class UITweenList : MonoBehaviour
{
    public UITweener[] TweenList;

    public void Open()
    {
        UiForm form = this.GetComponent<UiForm>();
        if (form != null)
        {
            form.Open();
        }
        else
        {
            Debug.LogError("uiForm is empty : " + this.name);
        }
    }

    public void Close()
    {
        UiForm form = this.GetComponent<UiForm>();
        if (form != null)
        {
            form.Close();
        }
        else
        {
            Debug.LogError("uiForm is empty : " + this.name);
        }
    }
}
