// Server stand-in: the comments on hero cards. A card's wiki page (hero/wikisingle) lists its
// comments, newest first, and gives the card's data; a posted comment is kept under the lord's name and a like counts up.
using System;
using System.Collections.Generic;
using TTypes;

namespace GameServer
{
	public partial class Account
	{
		// Card ids as the client sends them here, upper-cased: matched ignoring case.
		readonly Dictionary<string, List<MsgHeroComment>> comments = new Dictionary<string, List<MsgHeroComment>>(StringComparer.OrdinalIgnoreCase);
		int commentSeq;

		void CommentState()
		{
			changes.Add("hero/wikisingle", (q, r) => WikiPage(((MsgHeroWikisingleRequest)q).Card_id, (MsgHeroWikisingleResponse)r));
			changes.Add("hero/comment", (q, r) => ((MsgHeroCommentResponse)r).Comments = Comment((MsgHeroCommentRequest)q));
			changes.Add("hero/likecomment", (q, r) => ((MsgHeroLikecommentResponse)r).Comment = Like((MsgHeroLikecommentRequest)q));
		}

		MsgHero HeldCard(string cardId)
		{
			return Heroes.Find(h => string.Equals(h.Card_id, cardId, StringComparison.OrdinalIgnoreCase));
		}

		/// <summary>The card's page: its comments, the lord's hero of the card, if any, and the wiki card's data,
		/// from which the client makes the hero of a card not held.</summary>
		void WikiPage(string cardId, MsgHeroWikisingleResponse response)
		{
			response.Comments = Comments(cardId);
			response.Hero = HeldCard(cardId);
			string card = wikiCards.Find(c => string.Equals(c, cardId, StringComparison.OrdinalIgnoreCase));
			if (card != null)
			{
				MsgHero hero = CardHero(card);
				response.Hero_data = new MsgHeroData { Card_id = card, Name = hero.Name, Nick = hero.Nick, Grade = hero.Grade, Atk = hero.Atk, Hp = (int)hero.Hp,
					Level_max = hero.Level_max, Equip_slots = hero.Equip_slots, Traits = hero.Traits, Unit = hero.Unit,
					Init_stat = new MsgStat { Intel = hero.Intel, Lead = hero.Lds, Power = hero.Pow } };
			}
		}

		public List<MsgHeroComment> Comments(string cardId)
		{
			List<MsgHeroComment> list;
			if (!comments.TryGetValue(cardId ?? "", out list))
			{
				list = comments[cardId ?? ""] = new List<MsgHeroComment>();
			}
			return list;
		}

		List<MsgHeroComment> Comment(MsgHeroCommentRequest request)
		{
			if (string.IsNullOrEmpty(request.Comment) || HeldCard(request.Card_id) == null)
			{
				throw new GameError("EC_COMMENT", "No comment on " + request.Card_id);
			}
			var comment = new MsgHeroComment();
			comment.Comment_id = "comment-" + (++commentSeq);
			comment.Comment = request.Comment;
			comment.Lord_name = Lord.Name;
			comment.Lord_lv = Lord.Level;
			Comments(request.Card_id).Insert(0, comment);
			return Comments(request.Card_id);
		}

		MsgHeroComment Like(MsgHeroLikecommentRequest request)
		{
			MsgHeroComment comment = Comments(request.Card_id).Find(c => c.Comment_id == request.Comment_id);
			if (comment == null)
			{
				throw new GameError("EC_COMMENT", "No comment " + request.Comment_id);
			}
			comment.Like_count++;
			return comment;
		}
	}
}
