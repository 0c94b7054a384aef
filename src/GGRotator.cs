/*
 * Turns an object to face its horizontal movement by spinning its local y rotation. Each
 * LateUpdate compares the position with the previous frame's. Moving along +x starts a flip toward
 * 180 degrees, and moving along -x starts one toward 0. A flip then advances 900 degrees per
 * second and snaps exactly onto its target. Enabled only gates starting or redirecting flips, so a
 * flip already underway still finishes. The previous position is refreshed every frame either way.
 */
using UnityEngine;

public class GGRotator : MonoBehaviour
{
	/// <summary>
	/// A full 180-degree flip takes 0.2 seconds; at 60 fps that is 15 degrees a frame over 12
	/// frames.
	/// </summary>
	const float k_degreesPerSecond = 900f;

	Vector3 m_previousPosition;
	Quaternion m_unflippedRotation;
	[HideInInspector]
	public FacingDirectionID m_facing;
	[HideInInspector]
	public bool Enabled = true;

	bool InTheMiddleOfAFlip
	{
		get { return m_facing == FacingDirectionID.FlippingLeft || m_facing == FacingDirectionID.FlippingRight; }
	}

	void Start()
	{
		m_previousPosition = transform.position;
		// The starting x and z tilt is kept and reapplied on every rotation step.
		m_unflippedRotation = transform.localRotation;
	}

	void FlipIfNeeded()
	{
		FlipIfNeeded_BasedOnMovement();
	}

	void FlipIfNeeded_BasedOnMovement()
	{
		var movementDirection = transform.position - m_previousPosition;

		// No x movement leaves the facing state unchanged.
		if (movementDirection.x > 0)
		{
			if (m_facing == FacingDirectionID.Right)
				return;
			
			// Also taken while flipping left, which reverses a flip in progress.
			m_facing = FacingDirectionID.FlippingRight;
		}
		else if (movementDirection.x < 0)
		{
			if (m_facing == FacingDirectionID.Left)
				return;

			m_facing = FacingDirectionID.FlippingLeft;
		}
	}

	void ContinueFlip()
	{
		// localEulerAngles.y reads in the 0 to 360 range.
		var currDegrees = transform.localEulerAngles.y;

		var degreesToMoveThisFrame = k_degreesPerSecond * Time.deltaTime;
		var targetIsReached = false;

		if (m_facing == FacingDirectionID.FlippingRight)
		{
			degreesToMoveThisFrame = k_degreesPerSecond * Time.deltaTime;
			// For example, at 170 degrees with a 15-degree step, 185 reaches 180, so it snaps.
			if (currDegrees + degreesToMoveThisFrame >= 180)
			{
				// Snaps exactly to the target to avoid overshoot, in local angles as the flip
				// reads them.
				transform.localEulerAngles = new Vector3(m_unflippedRotation.eulerAngles.x, 180, m_unflippedRotation.eulerAngles.z);
				m_facing = FacingDirectionID.Right;
				targetIsReached = true;
			}
		}
		else if (m_facing == FacingDirectionID.FlippingLeft)
		{
			degreesToMoveThisFrame *= -1;

			// For example, at 10 degrees with a -15-degree step, -5 reaches 0, so it snaps.
			if (currDegrees + degreesToMoveThisFrame <= 0)
			{
				transform.localEulerAngles = new Vector3(m_unflippedRotation.eulerAngles.x, 0, m_unflippedRotation.eulerAngles.z);
				m_facing = FacingDirectionID.Left;
				targetIsReached = true;
			}
		}
		else
		{
			GuiManager.ErrorMessage("We are in Component_RotatesWithMovement::ContinueFlip() and the current flipping direction isn't Right or Left!. One of those is expected.");
			return;
		}

		if (!targetIsReached)
		{
			// The value passed is a per-frame delta added to the current y, not an absolute angle.
			SetYRotation(degreesToMoveThisFrame);
		}
	}

	void SetYRotation(float newDegrees)
	{
		// Steps y only, keeping the original x and z tilt.
		transform.localEulerAngles = new Vector3(m_unflippedRotation.eulerAngles.x, transform.localEulerAngles.y + newDegrees, m_unflippedRotation.eulerAngles.z);
	}

	void LateUpdate()
	{
		if (Enabled)
		{
			FlipIfNeeded();		
		}

		if (InTheMiddleOfAFlip)
		{
			ContinueFlip();
		}

		m_previousPosition = transform.position;
	}
}
