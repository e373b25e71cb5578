/*
 * Keeps this object placed over another GameObject through MFUtil.Convert3DTo2DPosition. It
 * removes itself when its life time ends, when the owner is missing or inactive, or when a watched
 * owner status ends. Initialize must be called before ShowOnStatus.
 */
using GoogleFu;
using UnityEngine;

public class Convert2DTo3D : MonoBehaviour 
{
	GameObject Owner;
	UnitBase OwnerUnit;

	public Vector3 AddPosition = Vector3.zero;
	
	float LifeTime = -1.0f;
	UnitBase.STATUS ShowStatus = UnitBase.STATUS.INVALID;

	InvokeDestroy Destroyer;

	/// <summary>
	/// Disables any InvokeDestroy on this object while it follows the owner, and Remove turns it
	/// back on. A positive life_time schedules Remove.
	/// </summary>
	public void Initialize(GameObject owner, Vector3 add_position, float life_time)
	{
		Destroyer = gameObject.GetComponent<InvokeDestroy>();
		if (Destroyer != null) {
			Destroyer.enabled = false;
		}

		Owner = owner;
		AddPosition = add_position;

		UpdatePosition();

		if(life_time > 0.0f){
			Invoke("Remove", life_time);
		}
	}

	public void ShowOnStatus(UnitBase.STATUS show_status)
	{
		if(Owner == null)
		{
			Debug.LogError("Owner is null");
			return;
		}

		OwnerUnit = Owner.GetComponent<UnitBase>();
		if(OwnerUnit == null)
		{
			Debug.LogError("OwnerUnit is not UnitBase Type : " + Owner.name);
			return;
		}

		ShowStatus = show_status;
	}

	void UpdatePosition()
	{
		transform.position = MFUtil.Convert3DTo2DPosition(Owner.transform.position + AddPosition);
	}

	void Update()
	{

		if(ShowStatus != UnitBase.STATUS.INVALID &&
		   OwnerUnit.IsUnitState(ShowStatus) == false){
			Remove();
			return;
		}

		if(Owner == null || !Owner.activeSelf){
			Remove();
			return;
		}

		UpdatePosition();
	}

	/// <summary>
	/// Destroys only this component, then hands the GameObject to ResourceLoader.RemoveAsCaching.
	/// </summary>
	public void Remove()
	{
		if (Destroyer != null) {
			Destroyer.enabled = true;
		}

		Destroy (this);
		ResourceLoader.RemoveAsCaching(gameObject);
	}
}
