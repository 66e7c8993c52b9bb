
/*
 * Maps field ids to a fixed set of area constants built on EnumClass. Field ids 1 to 60 fall into
 * six blocks of ten, one area per block, and anything else gives OVERVIEW after a warning; the int
 * text overload also treats the hundreds as a mode. GetDefaultAreaIds fixes the order GetAreaIndex
 * reports, and GetStageNo gives a field's place within its block.
 */
namespace com.evlalix.network
{
	// 지역
	public class ExploreAreaId : EnumClass<ExploreAreaId>
	{
		/// <summary>
		/// Private, so every instance comes from the static fields declared here.
		/// </summary>
		private ExploreAreaId(string id) : base(id)
		{
		}

		// 전체 보기
		public static readonly ExploreAreaId OVERVIEW = new ExploreAreaId("OVERVIEW");
		public static readonly ExploreAreaId ADELLAN = new ExploreAreaId("ADELLAN");
		public static readonly ExploreAreaId LYNN = new ExploreAreaId("LYNN");
		public static readonly ExploreAreaId PHANTEIM = new ExploreAreaId("PHANTEIM");
		public static readonly ExploreAreaId WINCHESTER = new ExploreAreaId("WINCHESTER");
		public static readonly ExploreAreaId CHAOS = new ExploreAreaId("CHAOS");
		public static readonly ExploreAreaId GRAVEYARD = new ExploreAreaId("GRAVEYARD");

		/// <summary>
		/// The dungeon constants carry ids that differ from their field names, and none of them is
		/// in GetDefaultAreaIds.
		/// </summary>
		public static readonly ExploreAreaId DUNGEON_CAVE = new ExploreAreaId("CAVE");
		public static readonly ExploreAreaId DUNGEON_TOWER = new ExploreAreaId("TOWER");
		public static readonly ExploreAreaId DUNGEON_HEART = new ExploreAreaId("HEART");

		/** default explore map ids */
		public static ExploreAreaId[] GetDefaultAreaIds()
		{
			// A new array on each call; its order sets the area indexes, ADELLAN at 0 up to
			// GRAVEYARD at 5.
			return new ExploreAreaId[]{
				ADELLAN, 
				LYNN, 
				PHANTEIM, 
				WINCHESTER, 
				CHAOS, 
				GRAVEYARD,
			};
		}

		public static int GetAreaIndex(ExploreAreaId id) {
			return GetDefaultAreaIds().FindIndex(id);
		}
		
		public static int GetAreaIndex(string id) {
			return GetDefaultAreaIds().FindIndex(i=>i.ToString().EqualsEx(id));
		}

		public static ExploreAreaId GetAreaId(string fieldId) {
			int id = 0;
			// TryParse leaves 0 when parsing fails, and 0 falls through to the OVERVIEW branch.
			int.TryParse(fieldId, out id);
			return GetAreaId(id);
		}

		public static ExploreAreaId GetAreaId(int fieldId) {
			if(0 < fieldId && fieldId <= 10) {
				return ADELLAN;
			} else if(10 < fieldId && fieldId <= 20) {
				return LYNN;
			} else if(20 < fieldId && fieldId <= 30) {
				return PHANTEIM;
			} else if(30 < fieldId && fieldId <= 40) {
				return WINCHESTER;
			} else if(40 < fieldId && fieldId <= 50) {
				return CHAOS;
			} else if(50 < fieldId && fieldId <= 60) {
				return GRAVEYARD;
			} else {
				valvanor.log.Assert.log.Warn("ExploreAreaId field id range exception");
				return OVERVIEW;
			}
		}

		public static string GetAreaIdToText(string fieldId) {
			int id = 0;
			int.TryParse(fieldId, out id);

			// Maps the whole number with no hundreds split, so "125" gives OVERVIEW, while the int
			// overload turns 125 into a PHANTEIM text.
			return (string)GetAreaId(id);
		}

		public static string GetAreaIdToText(int fieldId) {
			// E.g. 125 gives stage 25 and mode 1, so the result is PHANTEIM's text, an underscore
			// and the map mode from Net.Instance; 25 gives PHANTEIM's text alone.
			int stageId = fieldId % 100;
			int mode = fieldId / 100;

			string AREAID = OVERVIEW.ToString();

			if(0 < stageId && stageId <= 10) {
				AREAID = ADELLAN.ToString();
            } else if(10 < stageId && stageId <= 20) {
                AREAID = LYNN.ToString();
            } else if(20 < stageId && stageId <= 30) {
                AREAID = PHANTEIM.ToString();
            } else if(30 < stageId && stageId <= 40) {
                AREAID = WINCHESTER.ToString();
            } else if(40 < stageId && stageId <= 50) {
                AREAID = CHAOS.ToString();
            } else if(50 < stageId && stageId <= 60) {
                AREAID = GRAVEYARD.ToString();
            } else {
				valvanor.log.Assert.log.Warn("ExploreAreaId field id range exception");
				// An out-of-range stage returns the OVERVIEW text at once, with no mode suffix,
				// even when the hundreds are set.
				return AREAID;
			}

			if(mode > 0)
			{
				return string.Format("{0}_{1}", AREAID, Net.Instance.GetMapMode());
			}

			return AREAID;
		}

		public static int GetStageNo(string fieldId)
		{
			int id = 0;
			int.TryParse(fieldId, out id);

			if(id == 0) return 0;
			
			// E.g. "23" gives 3 and "30" gives 10, so stages run 1 to 10 inside each block; a
			// negative id keeps its sign here.
			int last = id % 10;
			
			if(last == 0) return 10;
			
			return last;
		}
	}
}
