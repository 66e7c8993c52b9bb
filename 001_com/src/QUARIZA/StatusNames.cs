namespace QUARIZA
{
    /// <summary>
    /// Other names the game files give the result status (Status): ResultStatus.OK and
    /// ResultStatus.SUCCESS for a store query, DPStatusCode.OK for a social post.
    /// </summary>
    public static class ResultStatus
    {
        public const Status OK = Status.OK;
        public const Status SUCCESS = Status.OK;
    }

    public static class DPStatusCode
    {
        public const Status OK = Status.OK;
    }
}
