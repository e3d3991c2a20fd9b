// Stand-in for Microsoft.WindowsMobile.Status, the Windows Mobile state notification library,
// which is not on this host. The device here is not roaming; a test may set it.
namespace Microsoft.WindowsMobile.Status
{
	public static class SystemState
	{
		public static bool PhoneRoaming { get; set; }
	}
}
