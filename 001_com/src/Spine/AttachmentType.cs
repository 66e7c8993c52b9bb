/*
 * Spine attachment kinds in lowercase, region, boundingbox, mesh and skinnedmesh, valued 0 to 3.
 */
namespace Spine
{
	public enum AttachmentType
	  {
		region,
		boundingbox,
		mesh,
		skinnedmesh
		}
}
