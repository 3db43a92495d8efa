/*
 * Adds post-load helpers to transcript data. Some walk the rows with Rewind and MoveNext to change
 * values in place: exempt rows lose their completion date, and created and updated dates become
 * local time. Others work on the DefaultView's table, adding computed columns or filtering by job
 * role. All of them expect rows to be loaded already.
 */
namespace TelreRo.TrainingManager.BLL 
{
	using System;
	using System.Data;
	using TelreRo.TrainingManager.DAL;
	
	public class TranscriptView : _TRANSCRIPTVIEW
	{
		public TranscriptView()
		{
            this.ConnectionString = Common.DAL.TelreRoDatabase.ConnectionString;
		}

        #region Virtual Column Methods

        public void UpdateCompletionDateBasedOnStatus()
        {
            //set completion date to null if status is "Exempt"
            if (this.RowCount == 0) return;

            // The do-while reads the current row before advancing, which is why an empty set is
            // returned early: there is no current row to read.
            this.Rewind();
            do
            {
                // Exact, case-sensitive match on the display text.
                if (this.STATUSDISPLAY == "Exempt")
                    this.SetColumnNull("COMPLETIONDATE");
            }
            while (this.MoveNext());
            // Leaves the cursor back on the first row for the caller.
            this.Rewind();
        }

        public void AddBeginDateColumn()
        {
            string columnName = "BeginDate";
            // The name check lets the method be called again without adding a duplicate column,
            // which the column collection would reject.
            if (!this.DefaultView.Table.Columns.Contains(columnName))
            {
                DataColumn column = new DataColumn();
                column.ColumnName = columnName;
                column.DataType = System.Type.GetType("System.DateTime");
                // Computed column that mirrors STARTDATETIME under a second name.
                column.Expression = "STARTDATETIME";
                this.DefaultView.Table.Columns.Add(column);
            }
        }

        public void ConvertUTCToLocalTime()
        {
            if (this.RowCount == 0) return;

            this.Rewind();
            // Unlike UpdateCompletionDateBasedOnStatus, this method does not rewind the cursor
            // afterwards.
            do
            {
                this.DATECREATED = this.DATECREATED.ToLocalTime();
                this.DATEUPDATED = this.DATEUPDATED.ToLocalTime();
            }
            while (this.MoveNext());
        }

        public void FilterByJobRoleID(int JobRoleID)
        {
            // -1 means no job role filter.
            if (JobRoleID == -1) return;
            if (this.RowCount == 0) return;

            PersonnelJobFunctions.AddJobRolesColumn(this.DefaultView, "PERSONNELID", "JOBROLEIDS");
            // Assigning the filter here replaces any earlier one. The four patterns match the ID
            // as the whole list, first, middle or last in a ", "-separated list. For example, 7
            // matches "7", "7, 12", "3, 7, 12" and "3, 7" but not "17, 3".
            this.Filter = "JOBROLEIDS" + " = '" + JobRoleID.ToString() + "'";
            this.Filter += " OR " + "JOBROLEIDS" + " LIKE '" + JobRoleID.ToString() + ", %'";
            this.Filter += " OR " + "JOBROLEIDS" + " LIKE '%, " + JobRoleID.ToString() + ", %'";
            this.Filter += " OR " + "JOBROLEIDS" + " LIKE '%, " + JobRoleID.ToString() + "'";
        }

        public void AddCourseDisplayNameAndNumberColumn()
        {
            string columnName = "CourseDisplayNameAndNumber";
            if (!this.DefaultView.Table.Columns.Contains(columnName))
            {
                DataColumn column = new DataColumn();
                column.ColumnName = columnName;
                column.DataType = System.Type.GetType("System.String");
                column.Expression = "CourseTitle + ' (' + CourseNumber + ')'";
                this.DefaultView.Table.Columns.Add(column);
            }
        }
        #endregion

        #region Virtual Properties
        /// <summary>
        /// Exposes the base class's current row through a public read-only property.
        /// </summary>
        public DataRow DataRow
        {
            get { return base.DataRow; }
        }
	
        #endregion
	
	}
}
