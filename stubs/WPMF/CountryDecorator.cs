// Stand-in for WPMF's CountryDecorator: the look (colour, texture, material, label colour) given to one country.
using UnityEngine;

namespace WPMF
{
    public class CountryDecorator
    {
        public string countryName;
        public bool hidden;
        public bool isColorized;
        public Color fillColor = Color.white;
        public Material material;
        public Texture2D texture;
        public Vector2 textureScale = Vector2.one;
        public float textureRotation;
        public bool applyTextureToAllRegions;
        public bool labelOverridesColor;
        public Color labelColor = Color.white;
    }
}
