// A stand-in for the car-physics asset that drives the bus: the scripts only fetch it as a component.
using UnityEngine;

public class RCCCarControllerV2 : MonoBehaviour
{
}
