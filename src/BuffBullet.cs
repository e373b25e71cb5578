/*
 * A missile-style projectile that seeks a teammate instead of an enemy and, on reaching it,
 * attaches the skill named by InstantSkillType at BuffLevel. OnFired retargets to a random
 * teammate, and removes itself if there is none. It then randomizes heading and steering values
 * and starts DegreeControl, which spins the bullet down from 720 degrees per second to zero.
 * OnIgnition redirects again if the target is an enemy. The collision callbacks are empty, so the
 * skill is delivered only through OnHit.
 */
using UnityEngine;
using System.Collections;

public class BuffBullet : MissileBullet, IBuffBullet {
	public float RotDegreeZeroDelay = 2f;
	private MFDefine.SKILLS m_InstantSkillType = MFDefine.SKILLS.INVALID;
	private int m_BuffLevel = 1;
	public int BuffLevel { get { return m_BuffLevel; } set { m_BuffLevel = value; } }
	public MFDefine.SKILLS InstantSkillType { get { return m_InstantSkillType; } set { m_InstantSkillType = value; } }

	protected override void OnInitVariables () {
		base.OnInitVariables();

		m_BuffLevel = 1;
		m_InstantSkillType = MFDefine.SKILLS.INVALID;
	}

	/// <summary>
	/// Shared by all instances and flipped on each launch, so consecutive buff bullets spin in
	/// opposite directions.
	/// </summary>
	static float dir = 1f;

	protected override void OnFired () {
		if (Opponent == null || Opponent.Team != this.Team) {
			ChangeTargetToFriend();
		}
		
		if (Opponent == null) {
			Remove();
			return;
		}

		transform.rotation = Quaternion.Euler(Vector3.forward * Random.Range(0f, 360f));

		ElapsedTime = 0f;
		ElapsedRotTime = 0f;
		ElapsedAcceleration = 0f;
		
		InitialSpeed = this.Speed * 0.7f;
		IgnitionSpeed = this.Speed;
		
		IgnitionDelay = Random.Range(IgnitionDelayValue.x, IgnitionDelayValue.y);
		LerpRotTime = Random.Range(2f, 5f);
		MinRotValue = 2f;
		MaxRotValue = 15f;
		
		HitDistance = 0.4f;
		
		StartCoroutine(DegreeControl());
	}

	IEnumerator DegreeControl() {
		float initial_degree = 720f * dir;
		float elapsed = 0f;
		dir *= -1f;
		
		while (elapsed < RotDegreeZeroDelay) {
			elapsed += Time.smoothDeltaTime * GetTimeScale();
			DegreePerSec = Mathf.Lerp(initial_degree, 0f, elapsed / RotDegreeZeroDelay);
			yield return 0;
		}
		
		// Once the spin has wound down, the hit radius widens from 0.4 to 1.
		HitDistance = 1f;
	}
	
	protected override void OnIgnition () {
		base.OnIgnition();
		
		if (Opponent != null && Opponent.Team != Team) {
			ChangeTargetToFriend();
		}
	}
	
	protected override void OnHit () {
		Unit friend = Opponent as Unit;
		if (friend != null && friend.Team == Team) {
			if (InstantSkillType == MFDefine.SKILLS.PERFECT_CURE) {
				friend.Revive();
			}
			friend.AttachInstanceSkillComponent(InstantSkillType.ToString(), BuffLevel);
		}
		RemoveWithHitFX();
	}
	
	protected override void OnHitWithFriend (Collider2D col) {
	}
	
	protected override void OnHitWithEnemy (Collider2D col) {
	}
}
