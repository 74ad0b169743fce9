using UnityEngine;

// Marks the child whose renderer OSKKeyButtonController lights with its key.
public class Findable : MonoBehaviour
{
}
