namespace Obvilix.Core.Plugins.MBAM.Abstractions
{
	/// <summary>
	/// Actions
	/// </summary>
	public static class Actions
	{
		/// <summary>
		/// Test Mbam Service Connection Action Name
		/// </summary>
		public const string TestMbamServiceConnection = "TestMbamServiceConnection";
	}
}
