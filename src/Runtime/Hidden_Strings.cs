namespace EasyNamer.Runtime
{
	/// <summary>
	/// Called at the start of constructors; it does nothing.
	/// </summary>
	internal class Constructor_Hook
	{
		public static void Enter()
		{
		}
	}

	/// <summary>
	/// Hidden strings: every id gives an empty string, nothing is decoded.
	/// </summary>
	internal class Hidden_Strings
	{
		public static string Get(int id)
		{
			return string.Empty;
		}
	}
}
