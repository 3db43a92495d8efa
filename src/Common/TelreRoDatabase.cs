/*
 * Holds one shared connection string; PersonnelJobFunctions copies it when constructed, so set it
 * first.
 */
namespace TelreRo.Common.DAL
{
	public static class TelreRoDatabase
	{
		public static string ConnectionString { get; set; }
	}
}
