
/*
 * Defines three explore field states (clear, in progress and locked) as shared instances built by
 * a private constructor.
 */
namespace com.evlalix.network {
    public class ExploreFieldStatus : EnumClass<ExploreFieldStatus> {
        public static readonly ExploreFieldStatus CLEAR = new ExploreFieldStatus("CLEAR");
        public static readonly ExploreFieldStatus PROGRESS = new ExploreFieldStatus("PROGRESS");
        public static readonly ExploreFieldStatus LOCK = new ExploreFieldStatus("LOCK");

        ExploreFieldStatus(string id) : base(id) {
        }
    }
}
