/*
 * Points the base entity's queries at PERSONNELJOBFUNCTIONS; PersonnelJobFunctions derives from it
 * and supplies the connection string.
 */
namespace TelreRo.TrainingManager.DAL
{
	public abstract class _PERSONNELJOBFUNCTIONS : MyGeneration.dOOdads.BusinessEntity
	{
		public _PERSONNELJOBFUNCTIONS()
		{
			this.QuerySource = "PERSONNELJOBFUNCTIONS";
		}
	}
}
