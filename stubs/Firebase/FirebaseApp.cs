// Stand-in for Firebase's FirebaseApp: reports its dependencies available (a test can make them unavailable), which starts messaging.
using System.Threading.Tasks;
using Firebase.Messaging;

namespace Firebase
{
    public sealed class FirebaseApp
    {
        private static DependencyStatus status = DependencyStatus.Available;

        private FirebaseApp()
        {
        }

        public static Task<DependencyStatus> CheckAndFixDependenciesAsync()
        {
            DependencyStatus result = status;
            if (result == DependencyStatus.Available)
            {
                FirebaseMessaging.Start();
            }
            return Task.FromResult(result);
        }

        /// <summary>Test hook: what the dependency check reports.</summary>
        public static void SetDependencyStatus(DependencyStatus dependencyStatus)
        {
            status = dependencyStatus;
        }

        public static void Reset()
        {
            status = DependencyStatus.Available;
            FirebaseMessaging.Reset();
        }
    }
}
