/*
 * Makes an NGUI widget accept hits only where its texture is opaque enough. Start replaces the
 * widget's hitCheck with HitCheck, which maps the world point into the widget's local space.
 * HitCheck splits each four-vertex quad of the drawn geometry into two triangles. CheckTriangle
 * then reports a hit when the point lies inside a triangle and lands on a texel whose alpha is at
 * or above threshold.
 */
using UnityEngine;
 
[RequireComponent(typeof(UIWidget))]
public class UIHitAlphaTest : MonoBehaviour
{
    [Range(0.01f, 1f)]
    public float threshold = 0.5f;
    
    void Start()
    {
        GetComponent<UIWidget>().hitCheck = HitCheck;
    }
    
    private bool HitCheck(Vector3 worldPos)
    {
        UIWidget widget = GetComponent<UIWidget>();
        Vector3 pos = widget.cachedTransform.InverseTransformPoint(worldPos);
        Texture2D tex = widget.mainTexture as Texture2D;
        var verts = widget.geometry.verts;
        var uvs = widget.geometry.uvs;
        // A quad uses vertices i to i+3, and triangles (0,1,2) and (2,3,0) cover it. The first hit
        // ends the search.
        for (int i = 0; i < verts.size; i += 4)
        {
            if (CheckTriangle(pos, verts[i], verts[i + 1], verts[i + 2], uvs[i], uvs[i + 1], uvs[i + 2], tex))
            {
                return true;
            }
            if (CheckTriangle(pos, verts[i + 2], verts[i + 3], verts[i], uvs[i + 2], uvs[i + 3], uvs[i], tex))
            {
                return true;
            }
        }
        return false;
    }
 
    private bool CheckTriangle(Vector3 pos, Vector3 v1, Vector3 v2, Vector3 v3, Vector2 uv1, Vector2 uv2, Vector2 uv3, Texture2D tex)
    {
        Vector3 normal = Vector3.Cross(v3-v1, v2-v1);
        // A near-zero normal means a degenerate triangle, which never registers a hit.
        if (normal.sqrMagnitude < 0.01f)
        {
            return false;
        }
 
        // Project the point onto the plane defined by the triangle
        pos -= Vector3.Dot(pos - v1, normal) * normal;
 
        float areaABC = normal.magnitude;
        // Each ratio is a barycentric weight, the signed sub-triangle area over the full area. For
        // example, 0.25 means a quarter of the triangle.
        float areaPBC = Vector3.Dot(Vector3.Cross(v3-pos, v2-pos), normal) / (areaABC * areaABC);
        if (areaPBC < 0f || areaPBC > 1f)
        {
            return false;
        }
        float areaPCA = Vector3.Dot(Vector3.Cross(v1-pos, v3-pos), normal) / (areaABC * areaABC);
        if (areaPCA < 0f || areaPCA > 1f)
        {
            return false;
        }
        float areaPAB = 1f - areaPBC - areaPCA;
        if (areaPAB < 0 || areaPAB > 1f)
        {
            return false;
        }
 
        // Each weight goes with the UV of the vertex opposite its sub-triangle. At the centroid
        // each weight is one third, which gives the average UV. GetPixel needs a readable texture.
        var uv = uv1*areaPBC + uv2*areaPCA + uv3*areaPAB;
        return tex.GetPixel((int)(uv.x*tex.width), (int)(uv.y*tex.height)).a >= this.threshold;
    }
}
