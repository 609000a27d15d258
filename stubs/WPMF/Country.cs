// Stand-in for WPMF's Country: a map country with its name, its area on the map and how the map draws it.
using UnityEngine;

namespace WPMF
{
    public class Country
    {
        public string name;

        // Bounds of the country's main region in map units (the whole map spans -0.5..0.5).
        public Rect regionsRect2D;

        public bool hidden;
        public bool labelColorOverride;
        public Color labelColor = Color.white;

        // The filled surface a decorator gives the country.
        public bool surfaceVisible;
        public Color surfaceColor;
        public Material surfaceMaterial;
        public Texture2D surfaceTexture;

        public Country(string name)
        {
            this.name = name;
        }
    }
}
