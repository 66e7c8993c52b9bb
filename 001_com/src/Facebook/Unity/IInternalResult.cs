/*
 * Result type visible only inside this assembly, adding a CallbackId string to IResult.
 */
namespace Facebook.Unity
{
    internal interface IInternalResult : IResult
    {
        string CallbackId { get; }
    }
}
