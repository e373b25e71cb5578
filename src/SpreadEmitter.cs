/*
 * Fires one bullet per socket in list order, capped by fireCountAtOnce.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using GoogleFu;

/// <summary>
/// 각 소켓마다 하나씩 발사체 발사
/// </summary>
public class SpreadEmitter : EmitterBase
{
  protected override IEnumerator Fire(int fireCountAtOnce, float fireDelayAtOnce)
  {
    for (int i = 0; i < FireSockets.Count; ++i)
    {
      // For example, 5 sockets and 3 shots use sockets 0 to 2.
      if (i >= fireCountAtOnce)
        break;

      Transform socket_tf = FireSockets[i];
      InstantiateBullet(socket_tf);

      float delay = fireDelayAtOnce + (fireDelayAtOnce * Owner.AddFireDelayPercent * 0.01f);
      yield return new WaitForSeconds(delay);
    }
  }
}
