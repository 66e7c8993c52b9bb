/*
 * Moves an account between devices with a one-time code: uiSwitch shows one panel at a time, and
 * the OK button's state depends on that panel. GenCode reuses an unexpired code or asks Core for a
 * new one, then shows it read-only with a countdown. InputCode lets the user type a code, each
 * edit of full length is checked with the server, and OK asks for confirmation before redeeming
 * it. A successful redemption logs out, clears every PrefId and disposes the Initializer.
 */
using QUARIZA;
using LitJson;
using valvanor.scene;
using UnityEngine;
#pragma warning disable 649
[RequireComponent(typeof(UIWindow))]
public class ConnectAccountPopup : PopupBase {
    public const string OK = "ok_btn";
    public const string MOVE_DEVICE = "device_btn";
    public const string MOVE_PLATFORM = "platform_btn";
	public const string GEN_CODE = "gen_code_btn";
	public const string INPUT_CODE = "input_code_btn";
    /// <summary>
    /// Text is sent for checking only at exactly this length; the 60-character input limit allows
    /// longer text, which just keeps OK disabled.
    /// </summary>
    public const int CODE_LENGTH = 9;

    public ObjSwitch uiSwitch;

	public UIInput codeInput;
	public TimerBar timer;
    public UILabel selectDeviceButton;
    public UILabel moveDeviceTitle;
    public UILabel moveDeviceDesc;

	private ConnectAccountPopupType type;

	private AccountCodeData data;
    /// <summary>
    /// User id returned by the last successful code check, shown in the OK confirmation.
    /// </summary>
    private string newUserId;

    protected override void Init(UIWindow window) {
		window.SetCallback(OK, OnOk);
		window.SetCallback(MOVE_DEVICE, MoveDevice);
		window.SetCallback(MOVE_PLATFORM, MovePlatform);
		window.SetCallback(GEN_CODE, GenCode);
		window.SetCallback(INPUT_CODE, InputCode);
		EventDelegate.Set(codeInput.onChange, OnInputCode);
        codeInput.characterLimit = 60;

        moveDeviceTitle.SetMessage("2980");
        moveDeviceDesc.SetMessage("2974");
        selectDeviceButton.SetMessage("2976");
    }

	protected override void PreOpen() {
	}

	protected override void PreClose() {
	}

	protected override void PostOpen() {
	}

	protected override void SetContentsLazy() {
	}

	protected override void GetContents(object seed, System.Action callback) {
        callback.Invoke();
	}

	protected override void SetContents() {
		ChangeContents(ConnectAccountPopupType.SelectDevice); 

		// Code generation is enabled only while the current provider is linked.
		Window.GetButton(GEN_CODE).isEnabled = Core.AccountInfo.IsLinked(QUARIZAEx.GetProvider());
	}
	protected override void PostClose() {
	}

	protected override void OnFocusImpl(bool focus, System.Object triggerObj) {
	}
	private void MoveDevice()
    {
        ChangeContents(ConnectAccountPopupType.MoveDevice);
    }
    private void MovePlatform()
    {
        ChangeContents(ConnectAccountPopupType.MovePlatform);
    }

    void ShowCode() {
		ChangeContents(ConnectAccountPopupType.GenCode);
		codeInput.value = data.code;
		codeInput.label.SetText(data.code);
		codeInput.enabled = false;
		timer.Init(new TimerData(data.expire), null);
	}

	/// <summary>
	/// The input panel recomputes OK from the current text; every other panel enables OK, where
	/// OnOk simply closes.
	/// </summary>
	private void ChangeContents(ConnectAccountPopupType type) {
		this.uiSwitch.Set(type);
		if(type == ConnectAccountPopupType.InputCode) {
			OnInputCode();
		} else {
			this.Window.GetButton(OK).isEnabled = true;
		}
	}

	void GenCode() {
		// A cached code is reused until its expiry passes, so repeated presses send no new
		// request.
		if(data != null && data.IsValid()) {
			ShowCode();
		} else {
			NetSyncBlocker.ShowDP(this);
			Core.CreateAccountCode(QUARIZAEx.GetProvider(), r => {
				NetSyncBlocker.Hide(this);
				if(r.status == Status.Success) {
					this.data = JsonMapper.ToObject<AccountCodeData>(r.data);
					// expire arrives as time left and is turned into an absolute local time, which
					// IsValid compares with now.
					data.ToLocalTime();
					ShowCode();
				} else {
					MessagePopup.OpenMessage("4", r.message);
				}
			});
		}
	}

    void InputCode()
	{
		ChangeContents(ConnectAccountPopupType.InputCode);
		codeInput.value = null;
		this.codeInput.enabled = true;
    }

	void OnInputCode() {
		UIButton okButton = Window.GetButton(OK);
		var code = this.codeInput.value;
		if(code.IsNotEmpty() && code.Length == CODE_LENGTH) {
			// The check is asynchronous. A reply for text that has since changed is ignored.
			QUARIZA.Core.CheckAccountCode(code, r => {
			if(this.codeInput.value != code) {
				return;
			}
			if(r.status == Status.Success) {
				this.newUserId = r.data;
				okButton.isEnabled = true;
			} else {
				okButton.isEnabled = false;
			}
		});
		}else {
			okButton.isEnabled = false;
		}

	}

	void OnOk() {
        if (uiSwitch.Is(ConnectAccountPopupType.InputCode))
        {
            // The confirmation names the current lord and the user id the code was checked
            // against.
            ConfirmPopup.OpenMessage("1888", Message.Get("2989", Net.Instance.GetLord().Name, this.newUserId), "OK", p => {
                if (p.GetClickedButton() == "ok_button")
                {
                    NetSyncBlocker.ShowDP(this);
                    QUARIZA.Core.UseAccountCode(QUARIZAEx.GetProvider(), codeInput.value, r => {
                        NetSyncBlocker.Hide(this);
                        if(r.status == Status.Success) {
                            MessagePopup.OpenMessage("1888", "3214", "OK", p2 => {
                                // Logout, clearing every PrefId and disposing the Initializer
                                // happen only from the success popup's callback.
                                QUARIZA.Core.Logout(r2 =>
                                {
                                    PrefId.ClearAll();
                                    Initializer.Instance.Dispose();
                                });
                            });
                        } else if(r.status == Status.AlreadyMoved) {
                            MessagePopup.OpenMessage("1888", "3332");
                        } else if(r.status == Status.ProviderDuplicated) {
						    MessagePopup.OpenMessage("1888", "3216");
					    } else if(r.status == Status.WrongCode) {
						    MessagePopup.OpenMessage("1888", "3217");
					    } else if(r.status == Status.WrongUser) {
						    MessagePopup.OpenMessage("1888", "3218");
						} else {
                            MessagePopup.OpenMessage("1888", "19");
						}
					});
				}
            });
        }
        else {
            Close();
        }
	}

	public static void Open(){
		PopupManager.Open<ConnectAccountPopup>();
	}

	public override TopMenu.UI_MODE GetUiMode() {
		return TopMenu.UI_MODE.STAY;
	}
}

/// <summary>
/// Code and expiry parsed from the JSON in r.data; expire holds time left until ToLocalTime
/// converts it.
/// </summary>
class AccountCodeData {
	public string code;
	public int expire;

	public void ToLocalTime() {
		expire = LocalTime.TimeLeftToLocalTime(expire);
	}

	public bool IsValid() {
		return !LocalTime.IsOver(expire);
	}
}
