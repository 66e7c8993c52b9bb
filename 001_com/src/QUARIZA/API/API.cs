/*
 * Same three callback delegates as in namespace API, but as distinct types that don't convert to
 * those.
 */
using API;
namespace QUARIZA.API
{
    public delegate void ResponseCallback(HttpResponse http_response);
    public delegate void SuccessCallback(ResponseContainer rc);
    public delegate void FailCallback(ResponseContainer rc);
}
