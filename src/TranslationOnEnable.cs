/*
 * Keeps the label's text from Awake as a key and shows its translation every time the object is
 * enabled.
 */
using UnityEngine;

public class TranslationOnEnable : MonoBehaviour 
{
	private UILabel lb;
	private string org_text = string.Empty;
	// Use this for initialization
	void Awake () 
	{
		lb = gameObject.GetComponent<UILabel>();
		if(lb != null)
		{
			org_text = lb.text;
		}
	}
	
	void OnEnable()
	{
		if(lb == null)
		{
			return;
		}
		lb.text = MFUtil.Translation(org_text);
	}
	
}
