/*
 * Skill that freezes the opposing side's bullets: a friendly owner drives
 * BulletBase.EnemyTimeScale and an enemy owner drives FriendTimeScale. The scale ramps from 1 to 0
 * over one second, holds at 0, then ramps back to 1 over one second. A barrier effect made at
 * initialization is shown for the whole run. A static counter shared by every instance tracks
 * active runs, and PrepareDestroy restores the scale and the counter if the object is destroyed
 * mid-run.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using GoogleFu;

public class SkillGravityControl : SkillBase {

	MFSkillGravityControlRow Row;
	GameObject BarrierGameObject;
	/// <summary>
	/// This is true from the ramp down until completion, and PrepareDestroy reads it to decide
	/// whether cleanup is owed.
	/// </summary>
	bool IsGravityControl;

	public SkillGravityControl()
	{		
	}

	public override string _skillName { get { return Row._name; } }
	protected override float _skillDelay { get { return Row._delay; } }

	//===========================================================
	protected override bool OnInitialized(IGoogleFuDB db, int skill_level) {
		BarrierGameObject = ResourceLoader.QuickInstantiate("Effect/fx_gravity_control"); 
		BarrierGameObject.transform.parent = this.transform; 
		BarrierGameObject.transform.localPosition = Vector3.zero;
		BarrierGameObject.transform.localScale = Vector3.one;
		BarrierGameObject.SetActive (false);
		IsShowSkillText = false;
		if (!(db is MFSkillGravityControl)) return false;
		Row = (db as MFSkillGravityControl).Rows.Find (e=>e._level == skill_level);
		return Row != null;
	}

	//===========================================================
	protected override IEnumerator OnExecute() {
		
		var team = Owner.Team;
		
		// 시간 지연 적용 중이면 적용중이지 않을 경우 까지 잠시 대기 
		if (team == MFDefine.TEAM.FRIEND) {
			while (BulletBase.EnemyTimeScale != 1.0f) {
				yield return new WaitForSeconds (0.5F);
			}
		} else {
			while (BulletBase.FriendTimeScale != 1.0f) {
				yield return new WaitForSeconds (0.5F);
			}
		}
		
		// 중첩 딜레이는 조금 대기했다가 실행 
		if (g_GravityControlCount > 0) {
			yield return new WaitForSeconds (0.2f);
		}
		
		// 중력 제어
		IsGravityControl = true;
		g_GravityControlCount++;

		SoundManager.PlayGuardBarrierSnd();
		ShowSkillText();

		BarrierGameObject.SetActive(true);
		
		float elapsed_time = 0;
		float duration = 1f;
		
		// smoothDeltaTime can push ratio past 1 on the last step; Lerp clamps it, and the scale is
		// then set to exactly 0.
		while (elapsed_time <= duration) {
			elapsed_time += Time.smoothDeltaTime;
			float ratio = elapsed_time / duration;
			
			if (team == MFDefine.TEAM.FRIEND) {
				BulletBase.EnemyTimeScale = Mathf.Lerp (1f, 0f, ratio);
			} else {
				BulletBase.FriendTimeScale = Mathf.Lerp (1f, 0f, ratio);
			}
			
			yield return 0;
		}
		
		// 정지 
		if (team == MFDefine.TEAM.FRIEND) {
			BulletBase.EnemyTimeScale = 0.0f;
		} else {
			BulletBase.FriendTimeScale = 0.0f;
		}
		
		// 유지 
		float keep_duration = Mathf.Max(Mathf.Abs((Owner.Team == MFDefine.TEAM.FRIEND ? Row._duration : Row._duration * 0.5f) - duration),0.2f);
		float elapse = 0f;
		while (elapse < keep_duration) {
			
			if (team == MFDefine.TEAM.FRIEND) {
				// Setting 0 again every 0.2 seconds keeps the scale frozen even if another run
				// finishes and sets it back to 1 in the meantime.
				BulletBase.EnemyTimeScale = 0.0f;
			} else {
				BulletBase.FriendTimeScale = 0.0f;
			}
			
			yield return new WaitForSeconds(0.2f);
			elapse += 0.2f;
		}
		
		// 재가동 
		elapsed_time = 0;
		while (elapsed_time <= 1f) {
			elapsed_time += Time.smoothDeltaTime;
			float ratio = elapsed_time;
			
			if (team == MFDefine.TEAM.FRIEND) {
				BulletBase.EnemyTimeScale = Mathf.Lerp (0f, 1f, ratio);
			} else {
				BulletBase.FriendTimeScale = Mathf.Lerp (0f, 1f, ratio);
			}
			yield return 0;
		}
		
		// 완료 
		if (team == MFDefine.TEAM.FRIEND) {
			BulletBase.EnemyTimeScale = 1f;
		} else {
			BulletBase.FriendTimeScale = 1f;
		}

		BarrierGameObject.SetActive(false);

		IsGravityControl = false;
		g_GravityControlCount--;
	}
	static private int g_GravityControlCount = 0;

	public override void PrepareDestroy ()
	{
		base.PrepareDestroy ();
		if (BarrierGameObject != null) {
			GameObject.Destroy (BarrierGameObject);
		}
		if (IsGravityControl) {
			g_GravityControlCount--;
			if (Owner.Team == MFDefine.TEAM.FRIEND) {
				BulletBase.EnemyTimeScale = 1.0f;
			} else {
				BulletBase.FriendTimeScale = 1.0f;
			}
		}
	}
}
