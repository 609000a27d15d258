// Stand-in for the Facebook SDK's FB: sign-in answers "not signed in" unless a test signs in; graph calls answer with replies a test set.
using System.Collections.Generic;
using System.Text.Json;

namespace Facebook.Unity
{
    public sealed class FB
    {
        private static readonly Dictionary<string, string> graphReplies = new Dictionary<string, string>();
        private static readonly List<string> graphRequests = new List<string>();
        private static readonly List<LoggedPurchase> purchases = new List<LoggedPurchase>();
        private static HideUnityDelegate hideUnity;
        private static string testUserId;

        private FB()
        {
        }

        public static bool IsInitialized { get; private set; }

        public static bool IsLoggedIn { get; private set; }

        /// <summary>Queries of the graph calls made so far, in order.</summary>
        public static IList<string> GraphRequests
        {
            get { return graphRequests.AsReadOnly(); }
        }

        /// <summary>Purchases logged to Facebook's analytics so far.</summary>
        public static IList<LoggedPurchase> LoggedPurchases
        {
            get { return purchases.AsReadOnly(); }
        }

        public static void Init(InitDelegate onInitComplete = null, HideUnityDelegate onHideUnity = null, string authResponse = null)
        {
            IsInitialized = true;
            hideUnity = onHideUnity;
            if (onInitComplete != null)
            {
                onInitComplete();
            }
        }

        /// <summary>
        /// This stub grants every requested permission and its reply carries no access token,
        /// unlike the SDK, whose login result holds the token for what the player allowed.
        /// </summary>
        public static void LogInWithReadPermissions(IEnumerable<string> permissions = null, FacebookDelegate<ILoginResult> callback = null)
        {
            ShowDialog();
            FacebookResult result;
            if (testUserId == null)
            {
                result = new FacebookResult("{\"cancelled\":true}", null, true);
            }
            else
            {
                IsLoggedIn = true;
                Dictionary<string, object> reply = new Dictionary<string, object>();
                reply["user_id"] = testUserId;
                reply["granted_permissions"] = permissions == null ? new List<string>() : new List<string>(permissions);
                result = new FacebookResult(JsonSerializer.Serialize(reply), null, false);
            }
            if (callback != null)
            {
                callback(result);
            }
        }

        public static void LogOut()
        {
            IsLoggedIn = false;
        }

        /// <summary>
        /// The method and formData arguments are ignored in this stub and nothing is sent; the
        /// reply is the one a test set for the query, or an empty object, whereas the SDK sends the
        /// request to the Graph API.
        /// </summary>
        public static void API(string query, HttpMethod method, FacebookDelegate<IGraphResult> callback = null, IDictionary<string, string> formData = null)
        {
            graphRequests.Add(query);
            string reply;
            if (!graphReplies.TryGetValue(query, out reply))
            {
                int mark = query.IndexOf('?');
                if (mark < 0 || !graphReplies.TryGetValue(query.Substring(0, mark), out reply))
                {
                    reply = "{}";
                }
            }
            if (callback != null)
            {
                callback(new FacebookResult(reply, null, false));
            }
        }

        /// <summary>
        /// This stub only records the purchase, where the SDK sends it to Facebook's app events.
        /// </summary>
        public static void LogPurchase(float logPurchase, string currency = null, Dictionary<string, object> parameters = null)
        {
            purchases.Add(new LoggedPurchase(logPurchase, currency, parameters));
        }

        /// <summary>Test hook: the player on this device; signs in now, and later logins accept for this user.</summary>
        public static void SignInTestUser(string userId)
        {
            testUserId = userId;
            IsLoggedIn = true;
        }

        /// <summary>Test hook: the raw reply for a graph query (matched whole, or by the path before '?').</summary>
        public static void SetGraphReply(string query, string rawResult)
        {
            graphReplies[query] = rawResult;
        }

        public static void Reset()
        {
            IsInitialized = false;
            IsLoggedIn = false;
            testUserId = null;
            hideUnity = null;
            graphReplies.Clear();
            graphRequests.Clear();
            purchases.Clear();
            Canvas.Reset();
        }

        private static void ShowDialog()
        {
            if (hideUnity != null)
            {
                hideUnity(false);
                hideUnity(true);
            }
        }

        public sealed class LoggedPurchase
        {
            internal LoggedPurchase(float amount, string currency, Dictionary<string, object> parameters)
            {
                Amount = amount;
                Currency = currency;
                Parameters = parameters;
            }

            public float Amount { get; private set; }

            public string Currency { get; private set; }

            public Dictionary<string, object> Parameters { get; private set; }
        }

        public sealed class Canvas
        {
            private static string paidReply;

            private Canvas()
            {
            }

            /// <summary>
            /// Every argument but the callback is ignored in this stub; the SDK opens the canvas
            /// payment dialog for the product.
            /// </summary>
            public static void Pay(string product, string action = "purchaseitem", int quantity = 1, int? quantityMin = null, int? quantityMax = null, string requestId = null, string pricepointId = null, string testCurrency = null, FacebookDelegate<IPayResult> callback = null)
            {
                ShowDialog();
                FacebookResult result;
                if (paidReply != null)
                {
                    result = new FacebookResult(paidReply, null, false);
                    paidReply = null;
                }
                else
                {
                    const string message = "User canceled the order.";
                    result = new FacebookResult("{\"error_code\":1383010,\"error_message\":\"" + message + "\"}", message, true);
                }
                if (callback != null)
                {
                    callback(result);
                }
            }

            /// <summary>Test hook: the next payment is paid and answers with this raw reply.</summary>
            public static void PayNextPayment(string rawResult)
            {
                paidReply = rawResult;
            }

            internal static void Reset()
            {
                paidReply = null;
            }
        }
    }
}
