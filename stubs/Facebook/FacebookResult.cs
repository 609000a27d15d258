// Stand-in for the Facebook SDK's result objects: one plain result handed to graph, login and pay callbacks.
namespace Facebook.Unity
{
    internal class FacebookResult : IGraphResult, ILoginResult, IPayResult
    {
        internal FacebookResult(string rawResult, string error, bool cancelled)
        {
            RawResult = rawResult;
            Error = error;
            Cancelled = cancelled;
        }

        public string RawResult { get; private set; }

        public string Error { get; private set; }

        public bool Cancelled { get; private set; }
    }
}
