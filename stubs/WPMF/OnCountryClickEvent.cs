// Stand-in for WPMF's OnCountryClickEvent: the handler of a click on a country (and which of its regions).
namespace WPMF
{
    public delegate void OnCountryClickEvent(int countryIndex, int regionIndex);
}
