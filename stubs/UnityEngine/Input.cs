// Stand-in for the engine's input: one pointer (mouse or first touch) and the back key, fed by the
// host's typed commands (tap, drag, hold, press). A press on a collider sends it OnMouseUp on release.
using System.Linq;

namespace UnityEngine
{
	public enum KeyCode { None, Escape, Menu }

	public static class Input
	{
		public static Vector3 mousePosition { get; private set; }
		static bool held, down, up, escape;
		static GameObject mouseTarget;

		internal static void Reset() { held = down = up = escape = false; mouseTarget = null; mousePosition = Vector3.zero; }

		public static bool GetMouseButtonDown(int button) { return button == 0 && down; }
		public static bool GetMouseButtonUp(int button) { return button == 0 && up; }
		public static bool GetMouseButton(int button) { return button == 0 && held; }
		public static bool GetKeyDown(KeyCode key) { return key == KeyCode.Escape && escape; }
		public static bool GetKey(KeyCode key) { return false; }
		public static int touchCount { get { return held ? 1 : 0; } }

		/// <summary>The host presses the pointer at a screen point (pixels, origin bottom left).</summary>
		public static void Press(Vector2 screen_point)
		{
			mousePosition = screen_point;
			held = down = true;
			Camera cam = Camera.main;
			Collider2D hit = cam == null ? null : Physics2D.OverlapCircleAll(cam.ScreenToWorldPoint(mousePosition), 0f).LastOrDefault();
			mouseTarget = hit == null ? null : hit.gameObject;
		}
		public static void Move(Vector2 screen_point) { mousePosition = screen_point; }
		public static void Release()
		{
			held = false;
			up = true;
			GameObject target = mouseTarget;
			mouseTarget = null;
			if (target != null && target.activeInHierarchy) target.SendMessage("OnMouseUp", SendMessageOptions.DontRequireReceiver);
		}
		public static void PressBack() { escape = true; }

		internal static void EndFrame() { down = up = escape = false; }
	}
}
