// Stand-in for Google Play Games' PlayGamesPlatform: sign-in of the player a test signed in (default: nobody), with a generated id token; the player's id, and sign-out.
using System;

namespace GooglePlayGames
{
    public class PlayGamesPlatform
    {
        private static PlayGamesPlatform instance;
        private string userId;
        private string idToken;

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

        /// <summary>Signs the player in: succeeds only for a player a test signed in, with a new id token.</summary>
        public void Authenticate(Action<bool> callback)
        {
            idToken = userId == null ? null : Guid.NewGuid().ToString("N");
            callback(userId != null);
        }

        public string GetIdToken()
        {
            return idToken;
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
