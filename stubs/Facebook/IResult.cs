// Stand-in for the Facebook SDK's result interfaces: the raw reply text, its error, and whether the player cancelled.
namespace Facebook.Unity
{
    public interface IResult
    {
        string RawResult { get; }

        string Error { get; }

        bool Cancelled { get; }
    }

    public interface IGraphResult : IResult
    {
    }

    public interface ILoginResult : IResult
    {
    }

    public interface IPayResult : IResult
    {
    }
}
