// Stand-in for the vendor's licence-key validator (CalvoTia.SSL), which can't be had here.
// It refuses every key: nothing passes the licence check through it.
namespace CalvoTia.SSL
{
	public static class Ssl
	{
		public static bool SslLicValid(string key, ref int yymm)
		{
			return false;
		}
	}
}
