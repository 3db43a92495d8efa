/*
 * Points the base entity's queries at COURSEVERSWITHREQAGGREGATES and declares no typed column
 * accessors; columns are read by name.
 */
namespace TelreRo.TrainingManager.DAL
{
	public abstract class _COURSEVERSWITHREQAGGREGATES : MyGeneration.dOOdads.BusinessEntity
	{
		public _COURSEVERSWITHREQAGGREGATES()
		{
			this.QuerySource = "COURSEVERSWITHREQAGGREGATES";
		}
	}
}
