/*
 * Constructs the aggregates view and assigns it the shared database connection string, so every
 * new instance uses the same database.
 */
namespace TelreRo.TrainingManager.BLL 
{
	using TelreRo.TrainingManager.DAL;
	
	public class CourseVersionsWithRequiredAggregates : _COURSEVERSWITHREQAGGREGATES
	{
		public CourseVersionsWithRequiredAggregates()
		{
            this.ConnectionString = Common.DAL.TelreRoDatabase.ConnectionString;
		}
	}
}
