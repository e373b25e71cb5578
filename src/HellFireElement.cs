/*
 * Spawns a repeating fire effect at this object's position and, on each spawn, deals a fixed tick
 * of damage to one opposing target in range. Start shortens the lifetime and launches SpawnFX,
 * which after StartDelay loops every SpawnDelay seconds until LifeTime is used up, while
 * Initialize supplies the owner whose team picks the target side. Sorting order, hit count and
 * tick damage are static, so all elements share them.
 */
using UnityEngine;
using System.Collections;

public class HellFireElement : MonoBehaviour {
	public GameObject FXPrefab;
	public float StartDelay = 0.2f;
	public float SpawnDelay = 0.2f;
	public float Duration = 1f;
	public Vector2 ScaleRange = Vector2.zero;
	public float LifeTime = 2f;

	private UnitBase Owner;

	public static int Order = 0;
	
	public static int HitCount = 0;
	public static double TickDamage = 0;

	void Start () {
		// The random offset lies in [-0.7, -0.3), so the default of 2 becomes 1.3 to 1.7 seconds.
		LifeTime += (Random.Range(-0.2f, 0.2f) - 0.5f);
		if(GameManager.ETCRoot == null) {
			GameManager.ETCRoot = GameObject.Find("ETCRoot").transform;
		}
		
		StartCoroutine(SpawnFX());
	}

	public void Initialize(UnitBase owner) {
		Owner = owner;
	}
	
	System.Collections.IEnumerator SpawnFX() {
		yield return new WaitForSeconds(StartDelay);
		
		float elapsed = 0f;
		
		while(elapsed < LifeTime) {
			var fx = ResourceLoader.QuickInstantiate("Effect/" + FXPrefab.name, transform.position, Quaternion.Euler(Vector3.forward * Random.Range(0f, 360f)));
			fx.GetComponent<SpriteRenderer>().sortingOrder = Order++;
			
			var alpha = fx.GetComponent<TweenAlpha>();
			alpha.from = 0f;
			alpha.to = 1f;
			alpha.duration = Duration;
			
			var scl = fx.GetComponent<TweenScale>();
			scl.from = Vector3.one * ScaleRange.x;
			scl.to = Vector3.one * ScaleRange.y;
			scl.duration = Duration;
			
			fx.transform.parent = GameManager.ETCRoot;
			fx.GetComponent<InvokeDestroy>().SetLifeTime(Duration);
			
			// With no owner, only the visuals run. The hit range is twice the final scale, so a
			// ScaleRange.y of 1.5 reaches 3 units.
			if(Owner != null && Owner.Team == MFDefine.TEAM.FRIEND) {
				if(UnitManager.MainEnemy != null && Vector3.Distance(transform.position, UnitManager.MainEnemy.transform.position) <= ScaleRange.y * 2.0f) {
					UnitManager.MainEnemy.Damaged(TickDamage, transform.position);
					HitCount++;
				}
				
			}else if(Owner != null && Owner.Team == MFDefine.TEAM.ENEMY) {
				var target = UnitManager.instance.UnitList.Find(e => e.Team == MFDefine.TEAM.FRIEND && Vector3.Distance(e.transform.position, transform.position) <= ScaleRange.y * 2.0f);
				if(target != null) {
					target.Damaged(TickDamage, transform.position + Vector3.right * Random.Range(-0.2f ,0.2f) + Vector3.up * Random.Range(-0.2f, 0.2f));
					HitCount++;
				}
			}
			
			yield return new WaitForSeconds(SpawnDelay);
			// Elapsed grows by SpawnDelay on each tick, so a LifeTime of 1.5 with a SpawnDelay of
			// 0.2 spawns eight flames.
			elapsed += SpawnDelay;
		}
	}
}
