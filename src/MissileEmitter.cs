/*
 * Fires a volley from the first socket, moving and tilting that socket at random before each shot,
 * and restores its pose after the last shot.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;
using GoogleFu;

/// <summary>
/// 미사일 2발을 약간의 각도를 비틀어서 발사
/// </summary>
public class MissileEmitter : EmitterBase
{
  protected override IEnumerator Fire(int fireCountAtOnce, float fireDelayAtOnce)
  {
    if (FireSockets.Count > 0 && FireSockets[0] != null)
    {
      // Bullet 생성
      //socket_tf 가장 첫 소켓만 사용
      Transform socket_tf = FireSockets[0];
      // Saved so the socket can be put back after the volley.
      Vector3 init_local_pos = socket_tf.localPosition;
      Quaternion init_quat = socket_tf.rotation;

      int i = 0;
      while (i < fireCountAtOnce)
      {
        while (!IsEnableEmit || Owner == null || Owner.IsDead)
        {
          yield return new WaitForSeconds(0.2f);
        }

        // Random sideways offset of up to 0.5, plus a fixed 0.7 upward offset, in local space.
        socket_tf.localPosition = (Vector3.right * UnityEngine.Random.Range(-0.5f, 0.5f)) + (Vector3.up * 0.7f);
        // Even shots tilt 0 to 45 degrees one way about Z, and odd shots tilt the other way.
        socket_tf.rotation = init_quat * Quaternion.Euler(Vector3.forward * UnityEngine.Random.Range(0, 45f * ((i % 2 == 0) ? 1f : -1f)));

        InstantiateBullet(socket_tf);

        float delay = fireDelayAtOnce + (fireDelayAtOnce * Owner.AddFireDelayPercent * 0.01f);
        yield return new WaitForSeconds(delay);

        ++i;
      }

      // Reset Emitter Socket tf to initial values.
      socket_tf.localPosition = init_local_pos;
      socket_tf.rotation = init_quat;

    }
  }
}
