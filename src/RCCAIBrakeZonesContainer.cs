using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// RCC AI Brake zones container.
/// </summary>
public class RCCAIBrakeZonesContainer : MonoBehaviour {

	public List<Transform> brakeZones = new List<Transform>();		// Includes all brake zones under this object. Should be assigned when nre brake zone added or new one removed from the scene.
    /// <summary>
    /// Draws each zone's BoxCollider as a translucent red box in the editor. The box follows the
    /// zone's position, rotation and scale, but ignores the collider's center. Every listed
    /// transform needs a BoxCollider.
    /// </summary>
    private void OnDrawGizmos()
    {
        for (int i = 0; i < brakeZones.Count; i++)
        {
            Gizmos.matrix = brakeZones[i].transform.localToWorldMatrix;
            Gizmos.color = new Color(1f, 0f, 0f, 0.25f);
            Vector3 scale = brakeZones[i].GetComponent<BoxCollider>().size;
            Gizmos.DrawCube(Vector3.zero, scale);
        }
    }
}
