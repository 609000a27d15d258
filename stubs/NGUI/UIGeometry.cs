// Stand-in for NGUI's UIGeometry: the vertices and texture coordinates of a widget's quads.
using UnityEngine;

public class UIGeometry
{
    public BetterList<Vector3> verts = new BetterList<Vector3>();
    public BetterList<Vector2> uvs = new BetterList<Vector2>();

    public void Clear()
    {
        verts.Clear();
        uvs.Clear();
    }
}
