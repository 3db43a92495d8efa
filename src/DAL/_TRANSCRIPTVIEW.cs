/*
 * Typed accessors over the TRANSCRIPTVIEW source that read or write columns of whichever row the
 * inherited DataRow cursor currently points at; STATUSDISPLAY is read-only, while both timestamps
 * can be set.
 */
namespace TelreRo.TrainingManager.DAL
{
	using System;

	public abstract class _TRANSCRIPTVIEW : MyGeneration.dOOdads.BusinessEntity
	{
		public _TRANSCRIPTVIEW()
		{
			this.QuerySource = "TRANSCRIPTVIEW";
		}

		public string STATUSDISPLAY
		{
			get { return (string)this.DataRow["STATUSDISPLAY"]; }
		}

		public DateTime DATECREATED
		{
			get { return (DateTime)this.DataRow["DATECREATED"]; }
			set { this.DataRow["DATECREATED"] = value; }
		}

		public DateTime DATEUPDATED
		{
			get { return (DateTime)this.DataRow["DATEUPDATED"]; }
			set { this.DataRow["DATEUPDATED"] = value; }
		}
	}
}
