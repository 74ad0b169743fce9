/*
 * Empty MonoBehaviour with no members; it only provides a component type.
 */
using UnityEngine;

public class BookOpenButton : MonoBehaviour
{
}
