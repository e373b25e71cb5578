using UnityEngine;
using System.Collections;

/// <summary>
/// 각 소켓마다 하나씩 발사체 발사후 다음 발사 주기 시점에 다시 0번 인덱스 부터 발사 시작
/// </summary>
public class RotationEmitter : EmitterBase
{
  protected override IEnumerator Fire(int fireCountAtOnce, float fireDelayAtOnce)
  {
    int remain_count_at_once = fireCountAtOnce;

    while (remain_count_at_once > 0)
    {
      while (Owner == null || Owner.IsDead)
        yield return new WaitForSeconds(0.25f);

      // Each pass fires one bullet from each socket starting at index 0, until the count runs out.
      for (int i = 0; i < FireSockets.Count; ++i)
      {
        if (remain_count_at_once <= 0)
          break;

        Transform socket_tf = FireSockets[i];
        InstantiateBullet(socket_tf);

        remain_count_at_once--;
      }

      // The gap between passes is fixed at 0.2s before the percentage bonus, so fireDelayAtOnce is
      // ignored.
      float delay = 0.2f + (0.2f * Owner.AddFireDelayPercent * 0.01f);
      yield return new WaitForSeconds(delay);
    }
  }
}
