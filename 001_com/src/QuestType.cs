/// <summary>
/// Numbers are explicit, so new quest kinds take fresh values.
/// </summary>
public enum QuestType
{
	General = 0,	//메인, 영지, 전투, _NT(New Tutorial)
	TimeLimited = 1, //신규유저지원 oo님 환영합니다
	Daily = 2,		//일일퀘스트, 통합미션, 주간미션,  barracks
	Mission = 3,	//currently "Mission Inbox" & "Mission Bookshelf"
	Colosseum = 4, // 콜로세움
}
