/*
 * Component holding an attack's force magnitude and time as public fields, with no behaviour of
 * its own.
 */
using UnityEngine;

public class Attack : MonoBehaviour
{
    public float ForceMagnitude;
    public float AttackTime;
}
