/*
 * Shared behaviour for collectible items: each enabled item registers in the static ItemList,
 * drifts along a decaying Force vector moved by its Rigidbody2D every physics step, bounces by
 * reflecting that vector, and expires after its subclass's LifeTime. Subclasses supply the type,
 * lifetime, reset hook, friend-collision response and Aquire. Removal resets state, unregisters
 * the item, destroys this component and passes the GameObject to ResourceLoader.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Linq;

public abstract class ItemBase : MonoBehaviour
{
	public static List<ItemBase> ItemList = new List<ItemBase>();

	public enum ITEM_TYPE
	{
		INVALID,
		COIN,
		ADVERTISEMENT,
		INSTANT_SKILL,
		SOUL_STONE,
		GEM,
	}

	public static void RemoveAll()
	{
		// Copy first because Remove deletes from ItemList, and changing a List during foreach
		// throws.
		var temp_list = ItemList.ToList();
		foreach (var item in temp_list)
			item.Remove();
		ItemList.Clear();
	}
	public static void AquireNearItem(Vector3 aquire_position)
	{
		
	}


    abstract protected ITEM_TYPE ItemType { get; }

	private Vector3 Force = Vector3.zero;
	private float MinForce;
	private float MaxForce;
	protected float MinRndForce = 3f;
	protected float MaxRndForce = 4f;
	public GameObject HitFX;

	abstract protected float LifeTime { get; }

	//curved idle move
	private float IdleSpeed = 0.2F;
	private float RndDistance = 1F;
	private Vector3 PrevLocalPosition = Vector3.zero;
	private Vector3 NextLocalPosition = Vector3.zero;
	private Vector3 CurrentLocalPosition = Vector3.zero;
	private Vector3 NextDirection = Vector3.zero;
	private float DistanceToNext;

	protected float ElapsedTime = 0F;

	protected Rigidbody2D	rigid_body;


	private void Awake()
	{
		rigid_body = GetComponent<Rigidbody2D>();
	}
	protected virtual void OnEnable()
	{
		ItemList.Add(this);
		MaxForce = Random.Range(MinRndForce, MaxRndForce);
		// The resulting floor speed lies between 0.8 and 1.0.
		MinForce = Random.Range(0.4f + 0.4f, 0.5f + 0.5f);
		
		// The initial push points downward, rotated up to 55 degrees either way about the z axis,
		// with length MaxForce (3 to 4 by default).
		Force = Quaternion.Euler(Vector3.forward * Random.Range(-55F, 55F)) * Vector3.down * MaxForce;
	}

	void Update()
	{
		// A non-positive LifeTime disables expiry.
		if (LifeTime > 0F)
		{
			ElapsedTime += Time.smoothDeltaTime;
            if (ElapsedTime >= LifeTime)
                Remove();
		}
	}
	protected virtual void FixedUpdate()
	{
		UpdateDirectionalMovement();
	}

	void UpdateIdleMovement()
	{
		if (DistanceToNext == 0F)
		{
			NextLocalPosition = Vector3.right * Random.Range(-RndDistance, RndDistance)
				+ Vector3.up * Random.Range(-RndDistance, RndDistance);
			PrevLocalPosition = CurrentLocalPosition;
			DistanceToNext = (NextLocalPosition - PrevLocalPosition).magnitude;
			NextDirection = (NextLocalPosition - PrevLocalPosition).normalized;
		}
		else
		{
			Vector3 velocity = Time.smoothDeltaTime * NextDirection * IdleSpeed;
			CurrentLocalPosition += velocity;
			if ((CurrentLocalPosition-PrevLocalPosition).magnitude >= DistanceToNext)
			{
				DistanceToNext = 0F;
				CurrentLocalPosition = NextLocalPosition;
			}
			
			rigidbody2D.MovePosition(transform.position + velocity);
		}
	}

	void UpdateDirectionalMovement()
	{
		float force_amount = Force.magnitude;
		// Speed drops by the delta time each step until it is clamped at MinForce; for example,
		// 3.5 falls toward 0.9 and then stays there.
		if (force_amount > MinForce)
		{
			force_amount -= Time.smoothDeltaTime;
			Force = Force.normalized * Mathf.Max(force_amount, MinForce);
		}
		rigid_body.MovePosition(transform.position + Force * Time.smoothDeltaTime);
	}

	void OnCollisionEnter2D(Collision2D col)
	{
		// Layer 10 goes to the side-wall handler and layers 8 and 12 go to the friend handler;
		// other layers are ignored.
		if (col.gameObject.layer == 10)
		{
			OnCollisionWithSideWall(col);
		}
		else if (col.gameObject.layer == 8
		|| 		 col.gameObject.layer == 12)
		{
			OnCollisionWithFriend(col);
		}
	}
	virtual protected void OnCollisionWithSideWall(Collision2D col)
	{
		ReflectOnCollider(col);
	}

	protected void ReflectOnCollider(Collision2D col)
	{
		if (col.contacts.Length > 0)
		{
			Force = Vector3.Reflect(Force, col.contacts[0].normal);
			// Reflection preserves length; the Max keeps speed at or above MinForce.
			Force = Force.normalized * Mathf.Max(Force.magnitude, MinForce);
		}
	}
    abstract protected void OnCollisionWithFriend(Collision2D col);

	abstract public void Aquire();

	protected void RemoveWithHitFX()
	{
		if (HitFX != null)
			Instantiate(HitFX, transform.position, Quaternion.identity);
		Remove();
	}

	void Reset()
	{
		ElapsedTime = 0F;
		OnReset();
	}
	abstract protected void OnReset();

	protected void Remove()
	{
		// Reset runs first so ElapsedTime is cleared; Destroy(this) removes only this component,
		// not the GameObject.
		Reset();
		ItemList.Remove(this);
		Destroy(this);
		ResourceLoader.RemoveAsCaching(gameObject);
	}
}
