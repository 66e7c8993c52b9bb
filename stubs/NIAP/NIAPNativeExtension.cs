// Stand-in for the Naver in-app purchase plugin (NIAPNativeExtension): a billing service that is
// not here. It answers unpaid: there are no purchases held, product details and payments fail
// with an error, and nothing is consumed.
using System;
using System.Collections.Generic;

public class NIAPNativeExtension
{
	public const int ERROR_NOT_AVAILABLE = -1;
	public const string NOT_AVAILABLE = "The Naver store is not available; nothing was paid";

	static NIAPNativeExtension instance;

	public static NIAPNativeExtension Instance {
		get {
			if (instance == null) {
				instance = new NIAPNativeExtension();
			}
			return instance;
		}
	}

	public string PublicKey { get; private set; }

	public void initialize(string publicKey) {
		PublicKey = publicKey;
	}

	/// <summary>Nothing was ever bought, so the list of held purchases is empty.</summary>
	public void getPurchases(Action<NIAPResult> onSuccess, Action<NIAPResultError> onError) {
		if (onSuccess != null) {
			onSuccess(new NIAPResult("[]"));
		}
	}

	public void getProductDetails(List<string> productCodes, Action<NIAPResult> onSuccess, Action<NIAPResultError> onError) {
		Fail(onError);
	}

	public void requestPayment(string productCode, int requestCode, string extra, Action<NIAPPurchase> onSuccess, Action<NIAPPurchase> onCancel, Action<NIAPResultError> onError) {
		Fail(onError);
	}

	public void requestConsume(string originalPurchaseAsJsonText, string signature, Action<NIAPResult> onSuccess, Action<NIAPResultError> onError) {
		Fail(onError);
	}

	static void Fail(Action<NIAPResultError> onError) {
		if (onError != null) {
			onError(new NIAPResultError(ERROR_NOT_AVAILABLE, NOT_AVAILABLE));
		}
	}
}

/// <summary>A store answer as JSON text.</summary>
public class NIAPResult
{
	readonly string result;

	public NIAPResult(string result) {
		this.result = result;
	}

	public string getResult() {
		return result;
	}

	public override string ToString() {
		return result;
	}
}

/// <summary>A completed payment; the stand-in never makes one.</summary>
public class NIAPPurchase
{
	readonly string paymentSeq, originalPurchaseAsJsonText, signature;

	public NIAPPurchase(string paymentSeq, string originalPurchaseAsJsonText, string signature) {
		this.paymentSeq = paymentSeq;
		this.originalPurchaseAsJsonText = originalPurchaseAsJsonText;
		this.signature = signature;
	}

	public string getPaymentSeq() {
		return paymentSeq;
	}

	public string getOriginalPurchaseAsJsonText() {
		return originalPurchaseAsJsonText;
	}

	public string getSignature() {
		return signature;
	}
}

public class NIAPResultError
{
	readonly int code;
	readonly string message;

	public NIAPResultError(int code, string message) {
		this.code = code;
		this.message = message;
	}

	public int getCode() {
		return code;
	}

	public string getMessage() {
		return message;
	}

	public override string ToString() {
		return code + ": " + message;
	}
}
