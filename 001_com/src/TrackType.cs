using UnityEngine;

// temporary defines(1차 달성 목표들 중 연산 타입)
public enum TrackType{
	/// <summary>
	/// Numbers are explicit, so new calculation types take fresh values.
	/// </summary>
	none = 0,		// 연산 타입 None. 코드 구조 수정 필요.
	linear = 1,		// 1차 선형
	parabolic = 2,	// 2차 곡선
}
