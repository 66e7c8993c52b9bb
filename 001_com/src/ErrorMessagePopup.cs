/*
 * Shows error messages in a MessagePopup subclass and turns network errors into a log entry plus a
 * popup chosen by the error code. OpenNetErrorPopup first drops any popup still being opened. It
 * then offers a shutdown confirmation, runs the callback without a popup, or shows a caution popup
 * that runs the callback when it closes.
 */
using System;
using UnityEngine;
using config;
using com.evlalix.network;

[RequireComponent(typeof(UIWindow))]
public class ErrorMessagePopup : MessagePopup
{
    public ErrorMessagePopup() { }

    public static void OpenErrorMessage(string title, string message, string okButton, Action<ErrorMessagePopup> callback = null)
    {
        // Localizes all three keys and then goes through the raw-text overload.
        OpenError(Message.Get(title), Message.Get(message), Message.Get(okButton), callback);
    }

    public static void OpenError(string title, string message, string okButton, Action<ErrorMessagePopup> callback = null)
    {
        // Defaults the text alignment to centred.
        OpenError(title, message, okButton, NGUIText.Alignment.Center, callback);
    }
    public static void OpenError(string title, string message, string okButton, NGUIText.Alignment align, Action<ErrorMessagePopup> callback = null)
    {
        PopupManager.Open<ErrorMessagePopup>(new MessagePopupData(title, message, okButton, align), callback);
    }

    public static void OpenNetErrorPopup(NetException netEx)
    {
        OpenNetErrorPopup(netEx.code, netEx.Message, netEx.msg_code, netEx.callback);
    }
    public static void OpenNetErrorPopup(int code, string message, string msg_code, Action callback)
    {

        log.Error("Error code {0},{1}  message {2}", code, msg_code, message);
        SingletonBehaviour<PopupManager>.Instance.RemoveOpening();
        //block IGN ID
        if (code == -504)
        {
            // Choosing OK disposes the Initializer; any other button runs the callback instead.
            ConfirmPopup.OpenMessage("29", "18", "OK", (p) =>
            {
                if (p.GetClickedButton() == OK)
                {
                    SingletonBehaviour<Initializer>.Instance.Dispose();//total Destroy
                }
                else
                {
                    callback.Call();
                }
            });
        }
        else if (code == 0)
        {
            // Code 0 only logs and continues with the callback, showing no popup.
            Net.log.Error(message);
            callback.Call();
        }
        else
        {
            // Unknown codes get this default text. Code 200 has its own key, and codes 201 to 299
            // show the server message as is. For example, code 250 with message X displays X,
            // while code 500 shows the default text.
            string error_msg = Message.Get("21");
            if (code == 200)
            {
                error_msg = Message.Get("11");
            }
            else if (code > 200 && code < 300)
            {
                error_msg = message;
            }

            // Codes 200 to 299, and messages containing the forced recovery check text, are logged
            // as warnings; everything else is logged as an error.
            if ((code >= 200 && code < 300) || (message != null && message.Contains("Forced error to check recovery plan.")))
            {
                Net.log.Warn(error_msg);
            }
            else
            {
                Net.log.Error(error_msg);
            }

            // The callback runs when the caution popup closes, not when it opens.
            MessagePopup.Open(Message.Get("CAUTION"), error_msg, Message.Get("OK"), (p) =>
            {
                callback.Call();
            });
        }
    }
}
