/*
 * An error panel whose button quits the application; Open shows it with a given message, or with
 * "error".
 */
using UnityEngine;

public class UIContentError : MonoBehaviour 
{
    // Ref. Scene
    public UILabel LbQuit;
    public UILabel LbMessage;
    public UIButton BtnQuit;

    void Awake()
    {
        EventDelegate.Add(BtnQuit.onClick, Application.Quit);
    }

    public void Open()
    {
        Open("error");
    }

    public void Open(string message)
    {
        LbQuit.text = "Quit";
        LbMessage.text = message;

        gameObject.SetActive(true);
    }
}
