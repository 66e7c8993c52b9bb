using System.Collections.Generic;
using Thrift.Protocol;
using TTypes;

namespace QUARIZA
{
    public class ClientInfo : ThirdPartyInfo
    {
        private Dictionary<string, string> _dict;

        /// <summary>
        /// A later entry with the same Name replaces an earlier one.
        /// </summary>
        public ClientInfo(List<MsgClientInfo> clientInfos)
        {
            _dict = new Dictionary<string, string>();

            foreach (MsgClientInfo clientInfo in clientInfos)
            {
                _dict[clientInfo.Name] = clientInfo.Body;
            }
        }

        public string this[string name]{
            get {
                // A name that is absent reads as null, as the callers that fall back on a missing
                // value expect.
                string value;
                return _dict.TryGetValue(name, out value) ? value : null;
            }
        }

        public Dictionary<string, string>.KeyCollection Keys {
            get {
                return _dict.Keys;
            }
        }
    }
}
