/*
 * Holds one API response: HTTP status, optional Thrift payload, time, codes, message and tag.
 */
using Thrift.Protocol;

namespace API
{
    public class ResponseContainer {
        public int http_status_code;
        public TBase payload = null;
        public int time;
        public int app_code;
        public string msg_code;
        public string message;
        public string tag;
    };
}
