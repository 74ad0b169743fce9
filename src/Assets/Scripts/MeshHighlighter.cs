/*
 * Turns a separate highlight renderer, assigned in the inspector, on or off; Start switches it
 * off, and with none assigned EnableHighlight does nothing.
 */
using UnityEngine;

[RequireComponent(typeof(MeshRenderer))]
public class MeshHighlighter : MonoBehaviour {
    private MeshRenderer originalMesh;
    [SerializeField] private MeshRenderer highlightedMesh;


    void Start() {
        originalMesh = GetComponent<MeshRenderer>();
        EnableHighlight(false);
    }

    public void EnableHighlight(bool onOff) {
        if (highlightedMesh != null) {
            highlightedMesh.enabled = onOff;
        }
    }
}
