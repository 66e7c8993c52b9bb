/*
 * Builds the training request from the target hero id and the ids of the consumed heroes. Send
 * routes the result to ApiCallback or ErrorCallback. Preprocess passes the hero, task, lord
 * summary and training data through their local time helpers.
 */
using UnityEngine;
using Thrift.Protocol;
using Thrift.Transport;
using System.Collections.Generic;

namespace com.evlalix.network {
	class TrainHeroRequest : PayloadRequest<MsgHeroTrainResponse> {
		private MsgHeroTrainRequest req;

		internal TrainHeroRequest(LzServer server, string heroId, List<MsgHero> consumes) : base(server) {
			req = new MsgHeroTrainRequest ();
			req.Hero_id = heroId;
			// The ingredient ids keep the order of the consumes list, one id per hero.
			req.Ingredients = consumes.ConvertAll((MsgHero h) => h.Id);
		}

		protected override void Send(API.APIClient api) {
			api.hero_train(req, (response) => {
				ApiCallback(response);
			}, (exception) => {
				ErrorCallback(exception);
			});
		}

		protected override void Preprocess(MsgHeroTrainResponse payload) {
			MsgHeroEx.ToLocalTime(payload.Hero);
			LocalTime.ToLocalTime(payload.Task);
			MsgLordEx.ToLocalTime(payload.Lord_simple);
			LocalTime.ToLocalTime(payload.Train);
		}
	}
}
