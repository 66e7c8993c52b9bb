/*
 * Requests the package index for a client version, resource version and resource type through
 * package_index2. Preprocess is empty, so success callbacks receive the payload as the server sent
 * it.
 */
using Thrift.Protocol;

using valvanor.threading;

using UnityEngine;


namespace com.evlalix.network {
	internal class PackageListRequest : PayloadRequest<MsgPackageIndex2Response> {
		private MsgPackageIndex2Request req;

		internal PackageListRequest(LzServer server, int clientVer, int resVer, string resType) : base(server) {
			this.req = new MsgPackageIndex2Request();
			req.Client_version = clientVer;
			req.Resource_version = resVer;
			req.Type_resource = resType;
		}

		protected override void Send(API.APIClient api) {
			api.package_index2(req, ApiCallback, this.ErrorCallback);

		}

		protected override void Preprocess(MsgPackageIndex2Response payload) {
		}
	}
}
