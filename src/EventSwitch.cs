/*
 * Shows OnOffObject while this component is enabled and hides it when it is disabled.
 */
using UnityEngine;

public class EventSwitch : MonoBehaviour {

    public GameObject OnOffObject;
    void OnEnable()
    {
        if (OnOffObject != null) OnOffObject.SetActive(true);
    }
    void OnDisable()
    {
        if (OnOffObject != null) OnOffObject.SetActive(false);
    }
}
