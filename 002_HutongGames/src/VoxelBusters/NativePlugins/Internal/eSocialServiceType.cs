/*
 * Defines the social service targets: TWITTER, FB, and ALL for both together.
 */
namespace VoxelBusters.NativePlugins.Internal
{
	#region Enums
	
	public enum eSocialServiceType
	{
		TWITTER,
		FB,
		ALL,
	}
	
	#endregion
}
