using UnityEngine;

/// <summary>
/// RCC AI Brake zones.
/// </summary>
public class RCCAIBrakeZone : MonoBehaviour {

	/// <summary>
	/// Speed that computer-driven cars slow to inside this zone.
	/// </summary>
	public float targetSpeed = 50f;		// Target speed.
}
