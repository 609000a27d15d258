// Stand-in for Google Play Games' PlayGamesPlatform: the signed-in player's id, set by a test (default: not signed in), and sign-out.
namespace GooglePlayGames
{
    public class PlayGamesPlatform
    {
        private static PlayGamesPlatform instance;
        private string userId;

        public static PlayGamesPlatform Instance
        {
            get
            {
                if (instance == null)
                {
                    instance = new PlayGamesPlatform();
                }
                return instance;
            }
        }

        /// <summary>The signed-in player's id; "0" when nobody is signed in, as the real platform answers.</summary>
        public string GetUserId()
        {
            return userId ?? "0";
        }

        public void SignOut()
        {
            userId = null;
        }

        /// <summary>Test hook: signs a player in with this id.</summary>
        public static void SignInTestPlayer(string playerId)
        {
            Instance.userId = playerId;
        }

        public static void Reset()
        {
            instance = null;
        }
    }
}
