namespace Dr5vOlNsqSpNC9bBgL
{
	/// <summary>
	/// Called at the start of constructors; it does nothing.
	/// </summary>
	internal class WwwuHuHw0oDrbpwYDi
	{
		public static void uwIkwlEzuu8l6()
		{
		}
	}
}

namespace Fs91Loiev7c3Gh1JhB
{
	/// <summary>
	/// Hidden strings: every id gives an empty string, nothing is decoded.
	/// </summary>
	internal class MB8wqsWNjbIleTSQ4e
	{
		public static string uCAqWA5Eeo(int id)
		{
			return string.Empty;
		}
	}
}
