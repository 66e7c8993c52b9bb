/*
 * Login result exposing an AccessToken alongside the fields every IResult has.
 */
namespace Facebook.Unity
{
    public interface ILoginResult : IResult
    {
        AccessToken AccessToken { get; }
    }
}
