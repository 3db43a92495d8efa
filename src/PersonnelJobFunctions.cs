/*
 * Adds each person's job role IDs, sorted and comma-joined, to a view's table, using one full load
 * of PERSONNELJOBFUNCTIONS.
 */
namespace TelreRo.TrainingManager.BLL
{
	using System.Data;
	using System.Linq;
	using TelreRo.TrainingManager.DAL;

	public class PersonnelJobFunctions : _PERSONNELJOBFUNCTIONS
	{
		public PersonnelJobFunctions()
		{
			this.ConnectionString = Common.DAL.TelreRoDatabase.ConnectionString;
		}

		public static void AddJobRolesColumn(DataView view, string personnelIDColumn, string jobRolesColumn)
		{
			if (!view.Table.Columns.Contains(jobRolesColumn))
				view.Table.Columns.Add(jobRolesColumn, typeof(string));
			PersonnelJobFunctions functions = new PersonnelJobFunctions();
			functions.LoadAll();
			foreach (DataRow row in view.Table.Rows)
			{
				// Every table row gets a value, even rows hidden by the view's filter. Roles 7, 3
				// and 5 become "3, 5, 7", and a person with no roles gets an empty string.
				row[jobRolesColumn] = string.Join(", ", functions.DefaultView.Table.Select("PERSONNELID = " + row[personnelIDColumn], "JOBROLEID").Select(jobRole => jobRole["JOBROLEID"]));
			}
		}
	}
}
