/*
 * Points the base entity's queries at COURSESTATUSVIEW and declares no typed column accessors.
 */
namespace TelreRo.TrainingManager.DAL
{
	public abstract class _COURSESTATUSVIEW : MyGeneration.dOOdads.BusinessEntity
	{
		public _COURSESTATUSVIEW()
		{
			this.QuerySource = "COURSESTATUSVIEW";
		}
	}
}
