/*
 * Runs the camera's temporary effects from one shared instance: a zoom-in toward a target that
 * waits and then returns, and a fading sine shake along an axis. Both effects are coroutines that
 * return the camera to values captured in Awake, so they assume the resting position and size
 * don't change meanwhile. Flags stop a second zoom or shake from starting while one runs. The
 * exception is a forced shake, which cancels the current shake first.
 */
using UnityEngine;
using System.Collections;

public class CameraController : MonoBehaviour {

	/// <summary>
	/// Resting size and position are recorded in Awake, and both effects end by restoring them.
	/// </summary>
	private float InitialOrthoSize;

	private Vector3 InitialPosition = Vector3.zero;
	private Vector3 ShakingVector = Vector3.zero;
	
	/// <summary>
	/// Set by the latest Awake, so other code can reach one camera.
	/// </summary>
	public static CameraController instance = null;

	private bool IsOrthoSlide = false;
	
	void Awake()
	{
		instance = this;
		InitialPosition = transform.position;
		InitialOrthoSize = GetComponent<Camera>().orthographicSize;
	}
	
	public void StartOrthoSizeSlide(Transform focus_transform, 
	                                 float zoom_duration,
	                                 float wait_duration,
	                                 float out_duration,
	                                 float zoom_add_value)
	{
		if(IsOrthoSlide)
			return;

		// The amount is made negative, so the orthographic size always shrinks and the view zooms
		// in whatever sign is passed.
		float ortho_value = -(Mathf.Abs(zoom_add_value));
		
		StartCoroutine(OrthoSizeSlide(focus_transform, zoom_duration, wait_duration, out_duration, ortho_value));
	}
	
	IEnumerator OrthoSizeSlide(Transform focus_transform,
	                           float zoom_duration,
	                           float wait_duration,
	                           float out_duration,
	                           float zoom_add_value)
	{
		IsOrthoSlide = true;
		
		// The target is computed from the current size, while the zoom lerps from
		// InitialOrthoSize.
		float dest_size = GetComponent<Camera>().orthographicSize + zoom_add_value;
		
		
		float elapsed_time = 0.0f;
		Vector3 org_pos = transform.position;
		
		// SmoothStep and Vector3.Lerp clamp the ratio, so an overshoot in the last frame lands
		// exactly on the target. The position keeps its own z, so only x and y follow the focus.
		while(elapsed_time < zoom_duration)
		{
			elapsed_time += Time.smoothDeltaTime;
			
			float ratio = elapsed_time / zoom_duration;
			
			GetComponent<Camera>().orthographicSize = Mathf.SmoothStep(InitialOrthoSize, dest_size, ratio);
			
			if(focus_transform != null)
			{
				Vector3 dest_pos = focus_transform.position;
				dest_pos.z = org_pos.z;

				transform.position = Vector3.Lerp(org_pos, dest_pos, ratio);
			}
			
			yield return 0;
		}
		
		GetComponent<Camera>().orthographicSize = dest_size;
		
		yield return new WaitForSeconds(wait_duration);
		
		
		//아웃
		elapsed_time = 0.0f;

		Vector3 focused_pos = transform.position;
		
		// Zooms back out, moving from wherever the zoom-in left the camera to the starting
		// position. The position moves only when a focus was given.
		while(elapsed_time < out_duration)
		{
			elapsed_time += Time.smoothDeltaTime;
			
			float ratio = elapsed_time / out_duration;
			
			
			GetComponent<Camera>().orthographicSize = Mathf.SmoothStep(dest_size, InitialOrthoSize, ratio);
			
			if(focus_transform != null)
			{
				transform.position = Vector3.Lerp(focused_pos, org_pos, ratio);
			}
			
			yield return 0;
		}
		
		
		GetComponent<Camera>().orthographicSize = InitialOrthoSize;
		transform.position = org_pos;
		
		IsOrthoSlide = false;
	}

	private bool IsShaking = false;
	private bool CancelShake = false;

	public void StartCameraShake(float duration, int shake_count, Vector3 axis, float power)
	{
		StartCameraShake (duration, shake_count, axis, power, false);
	}


	/// <summary>
	/// While a shake runs, a new request is ignored unless force is set.
	/// </summary>
	public void StartCameraShake(float duration, int shake_count, Vector3 axis, float power, bool force)
	{
		if (IsShaking) {
			if(force)
			{
				StartCoroutine(ForceCameraShake(duration, shake_count, axis, power));
			}
			return;
		}
		
		StartCoroutine(CameraShake(duration, shake_count, axis, power));
	}

	/// <summary>
	/// Flags the running shake to stop and waits 0.05 seconds so it can reset its state before the
	/// new shake starts.
	/// </summary>
	IEnumerator ForceCameraShake(float duration, int shake_count, Vector3 axis, float power)
	{
		if(IsShaking){
			CancelShake = true;
			yield return new WaitForSeconds(0.05f);
		}

		StartCoroutine(CameraShake(duration, shake_count, axis, power));
	}
	
	/// <summary>
	/// The offset is the sine of an angle going from 0 to shake_count full turns, times an
	/// amplitude fading linearly from power to 0. With shake_count 2, at ratio 0.125 the angle is
	/// 90 degrees and the offset is 0.875 * power along the axis.
	/// </summary>
	IEnumerator CameraShake(float duration, 
	                        int shake_count,
	                        Vector3 axis,
	                        float power)
	{
		IsShaking = true;
		
		float elapsed_time = 0.0f;

		axis = axis.normalized;
		
		while(elapsed_time <  duration && !CancelShake)
		{
			float ratio = elapsed_time / duration;
			
			float pow = Mathf.Lerp(power, 0.0f, ratio);
			float angle = Mathf.Lerp(0, shake_count * 360.0f, ratio);
			
			
			float sin_value = Mathf.Sin(angle * Mathf.Deg2Rad);
			
			ShakingVector = sin_value * axis * pow;
			
			transform.position = InitialPosition + ShakingVector;
			
			elapsed_time += Time.smoothDeltaTime;
			
			yield return 0;
		}
		
		// Clearing CancelShake here lets the shake started by ForceCameraShake run.
		CancelShake = false;
		transform.position = InitialPosition;
		ShakingVector = Vector3.zero;
		IsShaking = false;
	}
}
