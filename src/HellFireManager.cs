/*
 * Passes the same owner to every HellFireElement on this object and its children.
 */
using UnityEngine;

public class HellFireManager : MonoBehaviour {
	public void Initialize(UnitBase owner) {
		HellFireElement[] fires = gameObject.GetComponentsInChildren<HellFireElement>();
		for(int i = 0; i < fires.Length; ++i) {
			if(fires[i] == null)
				continue;
			fires[i].Initialize(owner);
		}
	}
}
