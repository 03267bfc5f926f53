/*
 * Each frame, tilts the object from its starting rotation toward the last UI event position. The
 * offset from screen centre is divided by range, clamped to ±1 and smoothed, then scaled to at
 * most degrees.x of yaw and degrees.y of pitch.
 */
using UnityEngine;

[AddComponentMenu("NGUI/Examples/Pan With Mouse")]
public class PanWithMouse : MonoBehaviour
{
	public Vector2 degrees = new Vector2(5f, 3f);
	public float range = 1f;

	Transform mTrans;
	Quaternion mStart;
	Vector2 mRot = Vector2.zero;

	void Start ()
	{
		mTrans = transform;
		mStart = mTrans.localRotation;
	}

	void Update ()
	{
		float delta = RealTime.deltaTime;

		// Get the mouse position relative to the center of the screen
		Vector3 pos = UICamera.lastEventPosition;

		float halfWidth = Screen.width * 0.5f;
		float halfHeight = Screen.height * 0.5f;

		// -1 to 1
		if (range < 0.1f) range = 0.1f;
		float x = Mathf.Clamp((pos.x - halfWidth) / halfWidth / range, -1f, 1f);
		float y = Mathf.Clamp((pos.y - halfHeight) / halfHeight / range, -1f, 1f);

		// Covers a fraction delta * 5 of the remaining gap per frame, so the tilt eases in.
		mRot = Vector2.Lerp(mRot, new Vector2(x, y), delta * 5f);

		// Apply the rotation
		mTrans.localRotation = mStart * Quaternion.Euler(-mRot.y * degrees.y, mRot.x * degrees.x, 0f);
	}
}
