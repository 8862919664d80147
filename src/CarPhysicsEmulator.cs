/*
 * Declares an empty Unity component with no fields or behaviour.
 */
using EVTELIX;
using UnityEngine;

public class CarPhysicsEmulator : MonoBehaviour {

}
