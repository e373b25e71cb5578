// Stand-in for the engine's input: one pointer (mouse or first touch), fed by the
// host's typed commands (tap, drag, hold, press). A press on a collider sends it OnMouseUp on release.
using System.Linq;

namespace UnityEngine
{

	public static class Input
	{
		public static Vector3 mousePosition { get; private set; }
		static bool down, up;
		static GameObject mouseTarget;

		internal static void Reset() { down = up = false; mouseTarget = null; mousePosition = Vector3.zero; }

		public static bool GetMouseButtonDown(int button) { return button == 0 && down; }
		public static bool GetMouseButtonUp(int button) { return button == 0 && up; }

		/// <summary>The host presses the pointer at a screen point (pixels, origin bottom left).</summary>
		public static void Press(Vector2 screen_point)
		{
			mousePosition = screen_point;
			down = true;
			Camera cam = Camera.main;
			Collider2D hit = cam == null ? null : Physics2D.OverlapCircleAll(cam.ScreenToWorldPoint(mousePosition), 0f).LastOrDefault();
			mouseTarget = hit == null ? null : hit.gameObject;
		}
		public static void Move(Vector2 screen_point) { mousePosition = screen_point; }
		public static void Release()
		{
			up = true;
			GameObject target = mouseTarget;
			mouseTarget = null;
			if (target != null && target.activeInHierarchy) target.SendMessage("OnMouseUp", SendMessageOptions.DontRequireReceiver);
		}

		internal static void EndFrame() { down = up = false; }
	}
}
