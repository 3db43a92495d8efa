/*
 * Constructs the view and assigns it the shared database connection string.
 */
namespace TelreRo.TrainingManager.BLL 
{
	using TelreRo.TrainingManager.DAL;
	
	public class CourseStatusView : _COURSESTATUSVIEW
	{
		public CourseStatusView()
		{
            this.ConnectionString = Common.DAL.TelreRoDatabase.ConnectionString;
		}
	}
}
