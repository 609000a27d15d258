// Stand-in for WPMF's WorldMap2D_Decorator: keeps decorator groups and applies their decorators to the map's countries.
using System.Collections.Generic;
using UnityEngine;

namespace WPMF
{
    public class WorldMap2D_Decorator : MonoBehaviour
    {
        private readonly List<CountryDecoratorGroup> groups = new List<CountryDecoratorGroup>();

        public CountryDecoratorGroup GetDecoratorGroup(int groupIndex, bool createIfNotExists)
        {
            while (createIfNotExists && groups.Count <= groupIndex)
            {
                GameObject child = new GameObject("DecoratorGroup" + groups.Count);
                child.transform.SetParent(transform, false);
                groups.Add(child.AddComponent<CountryDecoratorGroup>());
            }
            return groupIndex >= 0 && groupIndex < groups.Count ? groups[groupIndex] : null;
        }

        public CountryDecorator GetCountryDecorator(int groupIndex, string countryName)
        {
            CountryDecoratorGroup group = GetDecoratorGroup(groupIndex, false);
            return group != null ? group.decorators.Find(d => d.countryName == countryName) : null;
        }

        // Puts the decorator in the group in place of the country's previous one and applies it.
        public void SetCountryDecorator(int groupIndex, string countryName, CountryDecorator decorator)
        {
            CountryDecoratorGroup group = GetDecoratorGroup(groupIndex, true);
            group.decorators.RemoveAll(d => d.countryName == countryName && d != decorator);
            decorator.countryName = countryName;
            if (!group.decorators.Contains(decorator))
            {
                group.decorators.Add(decorator);
            }
            Apply(decorator);
        }

        // Applies every decorator again, in group order, after their fields changed.
        public void ForceUpdateDecorators()
        {
            foreach (CountryDecoratorGroup group in groups)
            {
                foreach (CountryDecorator decorator in group.decorators)
                {
                    Apply(decorator);
                }
            }
        }

        private void Apply(CountryDecorator decorator)
        {
            WorldMap2D map = GetComponent<WorldMap2D>();
            int index = map != null ? map.GetCountryIndex(decorator.countryName) : -1;
            if (index < 0)
            {
                return;
            }
            Country country = map.countries[index];
            country.hidden = decorator.hidden;
            country.labelColorOverride = decorator.labelOverridesColor;
            if (decorator.labelOverridesColor)
            {
                country.labelColor = decorator.labelColor;
            }
            country.surfaceVisible = decorator.isColorized || decorator.material != null;
            country.surfaceColor = decorator.fillColor;
            country.surfaceMaterial = decorator.material;
            country.surfaceTexture = decorator.texture;
        }
    }
}
