// Stand-in for Firebase's DependencyStatus: whether the services Firebase needs are usable.
namespace Firebase
{
    public enum DependencyStatus
    {
        Available,
        UnavailableOther
    }
}
