using UnityEngine;
using System;
using System.Collections.Generic;
using valvanor.ngui;
using com.evlalix.network;

/// <summary>
/// 소식 탭 공통 비헤이비어
/// </summary>
public abstract class ChatTab : UITab {
	public UIGridLayout textGrid;
	public UIInput input;
	public UIButton submitButton;
	private Action<string> submitCallback;
	protected ChatHistory chatHistory;
	protected bool isFirst = true;
	protected Vector3 initialPos;

	public UIScrollView scroll;
	public RefreshRotate refresh;

	public static int lastviewtab = 0;
	
	protected abstract IEnumerable<MsgChat> GetChatList();
	protected abstract void OnDragfinished();

	/// <summary>
	/// 채팅 하나를 발송한다.
	/// </summary>
	/// <param name="text">채팅 내용</param>
	protected abstract void SendText(string text);

	/// <summary>
	/// 이 탭이 속한 소식창을 다음에 열 때의 디폴트 탭으로 설정한다.
	/// </summary>
	protected abstract void SetLastView();
	
	protected override void GetContents (object seed, Action callback)
	{
		chatHistory = Net.Instance.GetChatHistory();
		submitButton.SetCallback(OnSubmit);

		// 해당 탭을 보고 있다고 메모리에 저장
		SetLastView();

		// 당겨서 새로고침 아이콘
		refresh.gameObject.SetActiveEx(false);

		// 스크롤 체크
		scroll.onDragFinished += OnDragfinished;

		callback();
	}

	// 소식을 표기해주는 함수 
	protected override void SetContents() {
		if(CheckShouldUpdate()) {
			// 스크롤된 내역을 보고 있지 않은 경우에만 리프레시시킨다.
			SetHistory(GetChatList());
			ScrollToLast();
			NGUIUtil.Reposition(transform);
		}

		// initialPos is taken once the grid has rows, and CheckShouldUpdate uses it as the bottom
		// position.
		if (textGrid.GetRowCount () > 0 && isFirst) {
			this.initialPos = this.textGrid.gameObject.transform.localPosition;
			isFirst = false;
		}
	}

	protected bool CheckShouldUpdate() {
		// Updates only when the grid is empty, on the first fill, or when it has moved no more
		// than 5 units above where it first sat, so reading older messages is not interrupted by a
		// jump.
		if (isFirst || this.textGrid.GetRowCount () <= 0 || this.initialPos.y >= this.textGrid.gameObject.transform.localPosition.y - 5f) {
			return true;
		} else {
			return false;
		}
	}

	// 소식리스트 제일 아래로 스크롤시킨다.
	protected void ScrollToLast() {
		int rowCount = textGrid.GetContentsRowCount ();
		if(rowCount > 0) {
			UIScrollView grid = this.textGrid.GetComponentInParent<UIScrollView>();
			Transform dummy = this.textGrid.GetCell (0, 0);
			if (grid != null) {
				grid.ScrollVerticalTo (dummy, true);
			}
		}
	}
	
	protected override void PreOpen ()
	{
		// Input is limited to 60 characters.
		this.input.characterLimit = 60;

		EventDelegate.Set(input.onSubmit, OnSubmit);
		// The listener is paired with PostClose, so only an open tab rebuilds its list on each
		// pull.
		EventComponent.RegisterListener("chat_refresh", OnChat);
	}
	
	protected override void PostClose ()
	{
		EventComponent.DeregisterListener("chat_refresh", OnChat);
	}

	private void OnChat(object o) {
		chatHistory = o as ChatHistory;
		SetContents ();
	}

	public void SetHistory(IEnumerable<MsgChat> history) {
		textGrid.SetModel(this, history);
	}
	
	private void OnSubmit() {
		// 한글 자판에서 단어 중간에 제한 글자수 초과 입력할 경우 프로그램 튕김 방지
		string text = NGUIText.StripSymbols(this.input.value);
		text = text.Replace('\n', ' ');
		// Empty text after stripping sends nothing and keeps the input as it is.
		if (StringEx.IsNotEmpty(text)) {
			ScrollToLast();
			this.input.value = String.Empty;
			this.input.isSelected = false;
			SendText(text);
		}
	}
	
	/// <summary>
	/// 강제로 소식 보기 리스트를 갱신
	/// </summary>
	protected void ForceUpdate() {
		SetHistory(GetChatList());
		ScrollToLast();
	}

	public void SetSubmitCallback(Action<string> callbacK) {
		submitCallback = callbacK;
	}
}
