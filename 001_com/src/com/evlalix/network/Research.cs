/*
 * Defines the two research types and the three request classes that list researches, start a
 * research and complete a research task. Each request builds its message in the constructor and
 * passes the matching API call its own success and fail callbacks in Send. Preprocess then
 * converts the time fields of the response payload to local time.
 */
using System;
using Thrift.Collections;

namespace com.evlalix.network
{
	[Serializable]
	public class ResearchType : EnumClass<ResearchType>
	{
		/// <summary>
		/// The private constructor limits instances to the two static fields declared below.
		/// </summary>
		private ResearchType(string id) : base(id)
		{
		}
		public static readonly ResearchType BATTLE = new ResearchType("BATTLE");
		public static readonly ResearchType PRODUCTION = new ResearchType("PRODUCTION");
	}

	/**
	 * 리서치 리스트 요청.
	 */
	class ResearchListRequest : PayloadRequest<MsgResearchIndexResponse>
	{
		MsgResearchIndexRequest req;

		internal ResearchListRequest(LzServer server, ResearchType type) : base(server)
		{
			this.req = new MsgResearchIndexRequest();
			// The server receives the type's string form.
			this.req.Type_research = type.ToString();
		}

		protected override void Send(API.APIClient api)
		{
			api.research_index(this.req, new API.SuccessCallback(this.ApiCallback), new API.FailCallback(this.ErrorCallback));
		}

		/// <summary>
		/// Every research in the list has its time fields converted to local time.
		/// </summary>
		protected override void Preprocess(MsgResearchIndexResponse payload)
		{
			payload.Researches.ForEachEx(r => {
				LocalTime.ToLocalTime(r);
			});
		}
	}

	/**
	 * 리서치 결과.
	 */
	class ResearchRequest : PayloadRequest<MsgResearchExecResponse>
	{
		MsgResearchExecRequest req;

		internal ResearchRequest(LzServer server, string researchId, string heroId) : base(server)
		{
			this.req = new MsgResearchExecRequest();
			this.req.Research_id = researchId;
			this.req.Hero_id = heroId;
		}

		protected override void Send(API.APIClient api)
		{
			api.research_exec(this.req, new API.SuccessCallback(this.ApiCallback), new API.FailCallback(this.ErrorCallback));
		}

		protected override void Preprocess(MsgResearchExecResponse payload)
		{
			// Research, hero, task and lord-summary times are all converted, since the response
			// carries all four.
			LocalTime.ToLocalTime(payload.Research);
			MsgHeroEx.ToLocalTime(payload.Hero);
			LocalTime.ToLocalTime(payload.Task);
			MsgLordEx.ToLocalTime(payload.Lord_simple);
		}
	}

	/**
	 * 연구 부스터 적용.
	 */
	class ResearchCompleteRequest : PayloadRequest<MsgTaskResearchResponse>
	{
		MsgTaskResearchRequest req;

		/// <summary>
		/// quick is sent as Is_quick along with the task id.
		/// </summary>
		internal ResearchCompleteRequest(LzServer server, string taskId, bool quick) : base(server)
		{
			this.req = new MsgTaskResearchRequest();
			this.req.Task_id = taskId;
			this.req.Is_quick = quick;
		}

		protected override void Send(API.APIClient api)
		{
			api.task_research(this.req, new API.SuccessCallback(this.ApiCallback), new API.FailCallback(this.ErrorCallback));
		}

		protected override void Preprocess(MsgTaskResearchResponse payload)
		{
			LocalTime.ToLocalTime(payload.Research);
			MsgHeroEx.ToLocalTime(payload.Hero);
			MsgLordEx.ToLocalTime(payload.Lord_simple);
		}
	}
}
