/*
 * Empty MonoBehaviour with no members; it only provides an attachable component type.
 */
using UnityEngine;

public class BackgroundClickMask : MonoBehaviour
{
}
