/*
 * Holds the field, its area, status and land-area response, which ExploreCell reads.
 */
using com.evlalix.network;

public class ExploreCellData {
    public MsgField field;
    public string fieldId;
	public MsgAreaSimple area;
    public ExploreFieldStatus status;
    public MsgLandAreaResponse landArea;
    
    public ExploreCellData(MsgField field, MsgAreaSimple area, ExploreFieldStatus status, MsgLandAreaResponse landArea) {
        this.field = field;
        // The id is copied from the field, so field must not be null.
        this.fieldId = field.Field_id;
		this.area = area;
        this.status = status;
        this.landArea = landArea;
    }
}
