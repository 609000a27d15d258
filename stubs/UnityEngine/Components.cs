// Stand-in for Unity's built-in components that keep the values set on them: colliders, camera, animator, renderers, meshes.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public class Collider : Component
    {
        public bool enabled { get; set; } = true;

        public virtual Bounds bounds
        {
            get { return new Bounds(transform.position, Vector3.zero); }
        }
    }

    public class BoxCollider : Collider
    {
        public Vector3 center { get; set; }
        public Vector3 size { get; set; } = Vector3.one;

        public override Bounds bounds
        {
            // This box ignores rotation: it is centred on the transformed center and sized by
            // lossyScale alone, whereas Unity's bounds is the world-space box around the rotated
            // collider.
            get { return new Bounds(transform.TransformPoint(center), Vector3.Scale(size, transform.lossyScale)); }
        }
    }

    public static class Screen
    {
        /// <summary>
        /// Fixed at 1280 by 720 and settable here, while Unity's Screen.width and Screen.height are
        /// read-only and report the real window.
        /// </summary>
        public static int width { get; set; } = 1280;
        public static int height { get; set; } = 720;
    }

    public class Camera : Behaviour
    {
        public static Camera main
        {
            // This returns any Camera found, whereas Unity returns the first enabled camera tagged
            // MainCamera.
            get { return Object.FindObjectOfType<Camera>(); }
        }

        public bool orthographic { get; set; } = true;
        public float orthographicSize { get; set; } = 5f;

        /// <summary>An orthographic ray: the screen point mapped onto the view, pointing forward.</summary>
        public Ray ScreenPointToRay(Vector3 position)
        {
            float unitsPerPixel = orthographicSize * 2f / Screen.height;
            Vector3 offset = new Vector3((position.x - Screen.width / 2f) * unitsPerPixel, (position.y - Screen.height / 2f) * unitsPerPixel, 0f);
            return new Ray(transform.position + transform.rotation * offset, transform.rotation * Vector3.forward);
        }
    }

    public class Animator : Behaviour
    {
        private readonly Dictionary<string, object> parameters = new Dictionary<string, object>();

        public void SetInteger(string name, int value) { parameters[name] = value; }
        public int GetInteger(string name) { return parameters.TryGetValue(name, out object v) ? (int)v : 0; }
        public void SetBool(string name, bool value) { parameters[name] = value; }
        public bool GetBool(string name) { return parameters.TryGetValue(name, out object v) && (bool)v; }
        public void SetFloat(string name, float value) { parameters[name] = value; }
        public float GetFloat(string name) { return parameters.TryGetValue(name, out object v) ? (float)v : 0f; }
        public void SetTrigger(string name) { parameters[name] = true; }
    }

    public class Renderer : Component
    {
        public bool enabled { get; set; } = true;
        public Material material { get; set; }
        public Material sharedMaterial { get; set; }
    }

    public class LineRenderer : Renderer
    {
        private Vector3[] positions = new Vector3[0];

        public bool loop { get; set; }

        public int positionCount
        {
            get { return positions.Length; }
            set { Array.Resize(ref positions, value); }
        }

        public void SetPositions(Vector3[] values)
        {
            Array.Copy(values, positions, Math.Min(values.Length, positions.Length));
        }

        public Vector3 GetPosition(int index)
        {
            return positions[index];
        }
    }

    public class MeshFilter : Component
    {
        public Mesh sharedMesh { get; set; }

        public Mesh mesh
        {
            // The getter hands back sharedMesh itself, whereas Unity's mesh getter gives the
            // renderer its own copy.
            get { return sharedMesh; }
            set { sharedMesh = value; }
        }
    }

    public class Mesh : Object
    {
        public Vector3[] vertices { get; set; } = new Vector3[0];

        public int vertexCount
        {
            get { return vertices.Length; }
        }
    }

    public class Texture : Object
    {
        public virtual int width { get; set; }
        public virtual int height { get; set; }
    }

    public sealed class Texture2D : Texture
    {
        private readonly Color[] pixels;

        public Texture2D(int width, int height)
        {
            this.width = width;
            this.height = height;
            pixels = new Color[width * height];
        }

        public Color GetPixel(int x, int y)
        {
            x = Mathf.Clamp(x, 0, width - 1);
            y = Mathf.Clamp(y, 0, height - 1);
            return pixels[y * width + x];
        }

        public void SetPixel(int x, int y, Color color)
        {
            pixels[y * width + x] = color;
        }

        public void Apply()
        {
        }
    }

    public class Material : Object
    {
        public Texture mainTexture { get; set; }
        public Color color { get; set; } = Color.white;
    }

    public sealed class Font : Object
    {
    }

    public enum FontStyle
    {
        Normal,
        Bold,
        Italic,
        BoldAndItalic
    }
}
