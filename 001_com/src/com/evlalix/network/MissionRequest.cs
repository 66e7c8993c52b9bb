/*
 * Request classes for the mission and saloon endpoints, each bound to a server through
 * PayloadRequest. The constructor fills the outgoing message, and Send calls the matching
 * APIClient method with the base ApiCallback and ErrorCallback. Preprocess receives the typed
 * response payload so its server times can be moved to local time. Classes without a message call
 * their endpoint with no arguments. All classes and constructors are internal, so only code in the
 * same assembly can create them.
 */
using com.evlalix.network;

namespace com.evlalix.network
{
	/// <summary>
	/// Starts a regular mission with a hero; the task and hero times in the response are converted.
	/// </summary>
	class MissionBeginRequest : PayloadRequest<MsgMissionStartResponse>
	{
		private MsgMissionStartRequest req;

		/// <summary>
		/// Both ids are stored in a fresh request message that Send later passes to mission_start.
		/// </summary>
		internal MissionBeginRequest(LzServer server, string missionId, string heroId)
			: base(server)
		{
			req = new MsgMissionStartRequest();
			req.Hero_id = heroId;
			req.Mission_id = missionId;
		}

		protected override void Send(API.APIClient api)
		{
			api.mission_start(req, ApiCallback, ErrorCallback);
		}
		protected override void Preprocess(MsgMissionStartResponse payload)
		{
			LocalTime.ToLocalTime(payload.Task);
			MsgHeroEx.ToLocalTime(payload.Hero);
		}
	}

	/// <summary>
	/// Saloon counterpart of the begin request, with the same hero and mission ids and the same
	/// task and hero conversions.
	/// </summary>
	class SaloonMissionBeginRequest : PayloadRequest<MsgSaloonStartResponse>
	{
		private MsgSaloonStartRequest req;

		internal SaloonMissionBeginRequest(LzServer server, string missionId, string heroId)
			: base(server)
		{
			req = new MsgSaloonStartRequest();
			req.Hero_id = heroId;
			req.Mission_id = missionId;
		}

		protected override void Send(API.APIClient api)
		{
			api.saloon_start(req, ApiCallback, ErrorCallback);
		}
		protected override void Preprocess(MsgSaloonStartResponse payload)
		{
			LocalTime.ToLocalTime(payload.Task);
			MsgHeroEx.ToLocalTime(payload.Hero);
		}
	}

	/// <summary>
	/// Takes only a mission id, and only the lord data in the response is converted.
	/// </summary>
	class SaloonMissionCompleteInstantlyRequest : PayloadRequest<MsgSaloonInstantcompleteResponse>
	{
		private MsgSaloonInstantcompleteRequest req;

		internal SaloonMissionCompleteInstantlyRequest(LzServer server, string missionId)
			: base(server)
		{
			req = new MsgSaloonInstantcompleteRequest();
			req.Mission_id = missionId;
		}

		protected override void Send(API.APIClient api)
		{
			api.saloon_instantcomplete(req, ApiCallback, ErrorCallback);
		}
		protected override void Preprocess(MsgSaloonInstantcompleteResponse payload)
		{
			MsgLordEx.ToLocalTime(payload.Lord_simple);
		}
	}

	/// <summary>
	/// Completes a mission task; Is_quick carries the caller's quick flag, and the lord, hero and
	/// bonus reward times are converted.
	/// </summary>
	class MissionCompleteRequest : PayloadRequest<MsgTaskMissionResponse>
	{
		private MsgTaskMissionRequest req;

		internal MissionCompleteRequest(LzServer server, string taskId, bool quick)
			: base(server)
		{
			req = new MsgTaskMissionRequest();
			req.Task_id = taskId;
			req.Is_quick = quick;
		}

		protected override void Send(API.APIClient api)
		{
			api.task_mission(req, ApiCallback, ErrorCallback);
		}
		protected override void Preprocess(MsgTaskMissionResponse payload)
		{
			MsgLordEx.ToLocalTime(payload.Lord_simple);
			MsgHeroEx.ToLocalTime(payload.Hero);
			MsgRewardGainEx.ToLocalTime(payload.Reward_bonus);
		}
	}

	/// <summary>
	/// Same shape as MissionCompleteRequest, but it calls the saloon task endpoint and uses its
	/// response type.
	/// </summary>
	class SaloonMissionCompleteRequest : PayloadRequest<MsgTaskSaloonmissionResponse>
	{
		private MsgTaskSaloonmissionRequest req;

		internal SaloonMissionCompleteRequest(LzServer server, string taskId, bool quick)
			: base(server)
		{
			req = new MsgTaskSaloonmissionRequest();
			req.Task_id = taskId;
			req.Is_quick = quick;
		}

		protected override void Send(API.APIClient api)
		{
			api.task_saloonmission(req, ApiCallback, ErrorCallback);
		}
		protected override void Preprocess(MsgTaskSaloonmissionResponse payload)
		{
			MsgLordEx.ToLocalTime(payload.Lord_simple);
			MsgHeroEx.ToLocalTime(payload.Hero);
			MsgRewardGainEx.ToLocalTime(payload.Reward_bonus);
		}
	}

	/// <summary>
	/// Sends no message and leaves the payload untouched, since Preprocess is empty.
	/// </summary>
	class GetSaloonMileageReward : PayloadRequest<MsgSaloonMileagerewardResponse>
	{				
		internal GetSaloonMileageReward(LzServer server)
			: base(server)
		{			
		}

		protected override void Send(API.APIClient api)
		{
			api.saloon_mileagereward(ApiCallback, ErrorCallback);
		}
		protected override void Preprocess(MsgSaloonMileagerewardResponse payload)
		{			
		}
	}

	class MissionListRequest : PayloadRequest<MsgMissionIndexResponse>
	{
		internal MissionListRequest(LzServer server)
			: base(server)
		{
		}

		protected override void Send(API.APIClient api)
		{
			api.mission_index(ApiCallback, ErrorCallback);
		}
		/// <summary>
		/// Only Remain_time is rewritten, through TimeLeftToLocalTime.
		/// </summary>
		protected override void Preprocess(MsgMissionIndexResponse payload)
		{
			payload.Remain_time = LocalTime.TimeLeftToLocalTime(payload.Remain_time);
		}
	}

	class SaloonMissionListRequest : PayloadRequest<MsgSaloonIndexResponse>
	{
		internal SaloonMissionListRequest(LzServer server)
			: base(server)
		{
		}

		protected override void Send(API.APIClient api)
		{
			api.saloon_index(ApiCallback, ErrorCallback);
		}
		/// <summary>
		/// The start time goes through ServerToLocalTime and both remaining-time fields go through
		/// TimeLeftToLocalTime; the results replace the original values.
		/// </summary>
		protected override void Preprocess(MsgSaloonIndexResponse payload)
		{
			payload.Event_start_time = LocalTime.ServerToLocalTime(payload.Event_start_time);
			payload.Remain_time = LocalTime.TimeLeftToLocalTime(payload.Remain_time);
			payload.Next_schedule_remain_time = LocalTime.TimeLeftToLocalTime(payload.Next_schedule_remain_time);
		}
	}

	/// <summary>
	/// Builds the same message, calls the same endpoint and converts the same fields as
	/// MissionBeginRequest.
	/// </summary>
	class MissionStartRequest : PayloadRequest<MsgMissionStartResponse>
	{
		private MsgMissionStartRequest req;

		internal MissionStartRequest(LzServer server, string missionId, string heroId)
			: base(server)
		{
			req = new MsgMissionStartRequest();
			req.Hero_id = heroId;
			req.Mission_id = missionId;
		}

		protected override void Send(API.APIClient api)
		{
			api.mission_start(req, ApiCallback, ErrorCallback);
		}
		protected override void Preprocess(MsgMissionStartResponse payload)
		{
			LocalTime.ToLocalTime(payload.Task);
			MsgHeroEx.ToLocalTime(payload.Hero);
		}
	}
}
