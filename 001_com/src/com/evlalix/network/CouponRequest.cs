/*
 * Sends a coupon code through the auth_coupon API call, using the base request's callbacks.
 * Preprocess passes the response's Alert to LocalTime.ToLocalTime.
 */
using LitJson;
using API;
using com.evlalix.network;

namespace com.evlalix.network {
	internal class CouponRequest : PayloadRequest<MsgAuthCouponResponse> {
		private MsgAuthCouponRequest req;
		internal CouponRequest(LzServer server, string couponCode) : base(server) {
			req = new MsgAuthCouponRequest();
			req.Coupon_number = couponCode;
		} 

		override protected void Send (APIClient api){
			api.auth_coupon(req, ApiCallback, ErrorCallback);
		}
		protected override void Preprocess (MsgAuthCouponResponse payload) {
			LocalTime.ToLocalTime(payload.Alert);
		}
	}
}
