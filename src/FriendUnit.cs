/*
 * A friendly unit that sets its next-level experience threshold on creation, dies when HP reaches
 * zero and re-applies its colour when HP crosses the half and danger marks. A non-copy friend
 * flashes for three seconds while marked as spawned.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class FriendUnit : Unit
{
    public override void Initialize(UnitDescription desc, int level, MFDefine.TEAM team) {
        base.Initialize(desc, level, team);

        // The next-level threshold is the minimum experience required at level + 1.
        this.m_NextExp = desc.GetMinExpForLevel(level + 1);

        if (this.Team == MFDefine.TEAM.FRIEND && this.IsCopy == false) {
            this.StartCoroutine(this.SpawnFX());
        }
    }

    protected override void OnZeroHP() {
        base.OnZeroHP();
        this.Dead();
    }

    private IEnumerator SpawnFX() {
        if (this.IsDead == false) {
            this.AddUnitStatus(STATUS.SPAWNED);

            float elapsed = 0f;
            float duration = 3f;
            Color org_color = Color.white;
            Color dest_color = new Color(0.2f, 0.2f, 0.2f, 1f);

            while (elapsed <= duration) {
                if (this.IsDead) {
                    break;
                }

                elapsed += Time.smoothDeltaTime;
                // The grey level swings between black and white once per second: at 0.5 s it is 1,
                // at 1 s back to 0.
                float val = Mathf.Abs(Mathf.Sin(elapsed * 180f * Mathf.Deg2Rad));
                this.SetColor(new Color(val, val, val, 1f));

                yield return 0;
            }

            // Reached also when the loop breaks on death, so the colour and the SPAWNED status are
            // restored either way.
            this.RefreshColor();
            this.RemoveUnitState(STATUS.SPAWNED);
        }
    }

    protected override void OnHalfHP() {
        base.OnHalfHP();
        this.RefreshColor();
    }

    protected override void OnDangerHP() {
        base.OnDangerHP();
        this.RefreshColor();
    }
}
