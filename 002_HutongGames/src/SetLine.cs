/*
 * On wake, even in edit mode, draws the nearest parent mesh's vertices, in order, as a line.
 */
using UnityEngine;

[ExecuteInEditMode]
public class SetLine : MonoBehaviour
{
  void Awake () {
    Mesh mesh = GetComponentInParent<MeshFilter>().sharedMesh;
    GetComponent<LineRenderer>().positionCount = mesh.vertexCount;
    GetComponent<LineRenderer>().SetPositions(mesh.vertices);
  }
}
