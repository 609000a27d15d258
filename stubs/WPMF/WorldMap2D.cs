// Stand-in for WPMF's WorldMap2D: the map's countries (found by name), its view (location, zoom, flights),
// outlines, labels, decorators and the country click event. Nothing is rendered.
using System.Collections.Generic;
using UnityEngine;

namespace WPMF
{
    public class WorldMap2D : MonoBehaviour
    {
        private static WorldMap2D current;

        private Country[] countryList = new Country[0];
        private readonly Dictionary<string, int> countryLookup = new Dictionary<string, int>();
        private WorldMap2D_Decorator decoratorComponent;
        private Vector2 flyFrom;
        private Vector2 flyTo;
        private float zoomFrom;
        private float zoomTo;
        private float flyDuration;
        private float flyElapsed;

        // The map point at the centre of the view, and the zoom (1 shows the whole map, smaller is closer).
        public Vector2 location;
        public float zoomLevel = 1f;
        public bool isFlyingToActive;
        public int flyToCountryIndex = -1;

        public int countryLastClicked = -1;
        public int countryRegionLastClicked = -1;

        // Names shown on the map, as last drawn by RedrawMapLabels.
        public List<string> labels = new List<string>();

        public event OnCountryClickEvent OnCountryClick;

        public static WorldMap2D instance
        {
            get
            {
                if (current == null)
                {
                    current = FindObjectOfType<WorldMap2D>();
                }
                return current;
            }
        }

        // Setting the countries indexes them by name; renaming a country later keeps its old lookup name, as WPMF does.
        public Country[] countries
        {
            get { return countryList; }
            set
            {
                countryList = value ?? new Country[0];
                countryLookup.Clear();
                for (int i = 0; i < countryList.Length; i++)
                {
                    countryLookup[countryList[i].name] = i;
                }
            }
        }

        public WorldMap2D_Decorator decorator
        {
            get
            {
                if (decoratorComponent == null)
                {
                    decoratorComponent = GetComponent<WorldMap2D_Decorator>();
                }
                if (decoratorComponent == null)
                {
                    decoratorComponent = gameObject.AddComponent<WorldMap2D_Decorator>();
                }
                return decoratorComponent;
            }
        }

        public bool showCities { get; set; } = true;

        public bool showOutline { get; set; } = true;

        public int GetCountryIndex(string countryName)
        {
            int index;
            return countryName != null && countryLookup.TryGetValue(countryName, out index) ? index : -1;
        }

        public float GetCountryRegionZoomExtents(int countryIndex)
        {
            if (countryIndex < 0 || countryIndex >= countryList.Length)
            {
                return zoomLevel;
            }
            Rect rect = countryList[countryIndex].regionsRect2D;
            return Mathf.Clamp(Mathf.Max(rect.width, rect.height), 0.01f, 1f);
        }

        public void CenterMap()
        {
            isFlyingToActive = false;
            location = Vector2.zero;
        }

        public void SetZoomLevel(float zoomLevel)
        {
            this.zoomLevel = Mathf.Clamp(zoomLevel, 0.01f, 1f);
        }

        // Moves the view to the country's centre and zoom over the duration, on the engine loop.
        public void FlyToCountry(int countryIndex, float duration, float zoomLevel)
        {
            if (countryIndex < 0 || countryIndex >= countryList.Length)
            {
                return;
            }
            flyToCountryIndex = countryIndex;
            flyFrom = location;
            flyTo = countryList[countryIndex].regionsRect2D.center;
            zoomFrom = this.zoomLevel;
            zoomTo = Mathf.Clamp(zoomLevel, 0.01f, 1f);
            flyDuration = duration;
            flyElapsed = 0f;
            isFlyingToActive = true;
            if (duration <= 0f)
            {
                Fly(0f);
            }
        }

        // A line around the country's area, as a new child of the map.
        public GameObject DrawCountryOutline(Country country)
        {
            GameObject outline = new GameObject(country.name + " outline");
            outline.transform.SetParent(transform, false);
            Rect r = country.regionsRect2D;
            LineRenderer line = outline.AddComponent<LineRenderer>();
            line.loop = true;
            line.positionCount = 4;
            line.SetPositions(new Vector3[]
            {
                new Vector3(r.xMin, r.yMin, 0f),
                new Vector3(r.xMax, r.yMin, 0f),
                new Vector3(r.xMax, r.yMax, 0f),
                new Vector3(r.xMin, r.yMax, 0f)
            });
            return outline;
        }

        public void RedrawMapLabels()
        {
            labels.Clear();
            foreach (Country country in countryList)
            {
                if (!country.hidden)
                {
                    labels.Add(country.name);
                }
            }
        }

        // What a tap on a country does: remembers it and raises OnCountryClick.
        public void ClickCountry(int countryIndex, int regionIndex)
        {
            countryLastClicked = countryIndex;
            countryRegionLastClicked = regionIndex;
            if (OnCountryClick != null)
            {
                OnCountryClick(countryIndex, regionIndex);
            }
        }

        private void Awake()
        {
            current = this;
        }

        private void Update()
        {
            if (isFlyingToActive)
            {
                Fly(Time.deltaTime);
            }
        }

        private void Fly(float deltaTime)
        {
            flyElapsed += deltaTime;
            float t = flyDuration > 0f ? Mathf.Clamp01(flyElapsed / flyDuration) : 1f;
            location = Vector2.Lerp(flyFrom, flyTo, t);
            zoomLevel = Mathf.Lerp(zoomFrom, zoomTo, t);
            isFlyingToActive = t < 1f;
        }
    }
}
