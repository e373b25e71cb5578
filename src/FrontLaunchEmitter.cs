/*
 * Fires every shot of a volley from the first socket only, and skips the whole volley if that
 * socket is missing.
 */
using UnityEngine;
using System.Collections;

/// <summary>
/// 전방 사격
/// 첫 번째 소켓에서 발사체를 생성함.
/// </summary>
public class FrontLaunchEmitter : EmitterBase
{
  protected override IEnumerator Fire(int fireCountAtOnce, float fireDelayAtOnce)
  {
    if (FireSockets.Count > 0 && FireSockets[0] != null)
    {
      int i = 0;

      while (i < fireCountAtOnce)
      {
        yield return new WaitForFixedUpdate();

        Transform socket_tf = FireSockets[0];
        InstantiateBullet(socket_tf);
        // The spacing between shots grows by AddFireDelayPercent, as in the base timer.
        float delay = fireDelayAtOnce + (fireDelayAtOnce * Owner.AddFireDelayPercent * 0.01f);
        yield return new WaitForSeconds(delay);
        ++i;
      }
    }
  }
}
