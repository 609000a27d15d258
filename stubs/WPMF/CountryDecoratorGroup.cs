// Stand-in for WPMF's CountryDecoratorGroup: a component holding a group of country decorators.
using System.Collections.Generic;
using UnityEngine;

namespace WPMF
{
    public class CountryDecoratorGroup : MonoBehaviour
    {
        public List<CountryDecorator> decorators = new List<CountryDecorator>();
    }
}
