/*
 * Integration tests against the PostgreSQL database named by TELRERO_DB. xUnit creates a fresh
 * instance for each test, so the constructor truncates and reseeds the tables. It then loads a
 * TranscriptView sorted by TRANSCRIPTID, with its cursor on ID 1.
 */
namespace TelreRo.TrainingManager.Tests
{
	using System.Linq;
	using Npgsql;
	using TelreRo.Common.DAL;
	using TelreRo.TrainingManager.BLL;
	using Xunit;

	public class TrainingManagerTests
	{
		private TranscriptView view;

		public TrainingManagerTests()
		{
			TelreRoDatabase.ConnectionString = System.Environment.GetEnvironmentVariable("TELRERO_DB");
			NpgsqlDataSource.Create(TelreRoDatabase.ConnectionString).CreateCommand(@"
			TRUNCATE COURSE, COURSEVERSION, COURSESTATUS, TRANSCRIPT, PERSONNELJOBFUNCTIONS;
			INSERT INTO COURSE VALUES (1,'SAF-1','Safety');
			INSERT INTO COURSEVERSION VALUES (1,1,1);
			INSERT INTO COURSESTATUS VALUES (1,'Exempt'),(2,'exempt');
			INSERT INTO TRANSCRIPT SELECT ID, ID, 1, S, now(), C, '2026-1-1 12:00', '2026-1-1 12:00'
			FROM (VALUES (1,2,now()),(2,1,now()),(3,2,now()),(4,2,now()),(5,2,NULL)) T(ID, S, C);
			INSERT INTO PERSONNELJOBFUNCTIONS VALUES (1,5),(2,7),(2,5),(3,7),(3,3),(3,5),(4,3),(4,5),(5,15);").ExecuteNonQuery();
			this.view = new TranscriptView();
			this.view.LoadAll();
			this.view.DefaultView.Sort = "TRANSCRIPTID";
		}

		[Fact]
		public void LoadsStatuses()
		{
			CourseStatusView statuses = new CourseStatusView();
			statuses.LoadAll();
			Assert.Equal(2, statuses.RowCount);
		}

		[Fact]
		public void CountsTranscriptsAndCompletions()
		{
			CourseVersionsWithRequiredAggregates versions = new CourseVersionsWithRequiredAggregates();
			versions.LoadAll();
			// All five transcripts use course version 1, and four seeded C values are non-null.
			// Postgres counts arrive as long, hence 5L and 4L.
			Assert.Equal(5L, versions.DefaultView[0]["TRANSCRIPTS"]);
			Assert.Equal(4L, versions.DefaultView[0]["COMPLETED"]);
		}

		[Fact]
		public void WalksEveryRow()
		{
			// MoveNext refuses to pass the last row, so the cursor stops on ID 5.
			while (this.view.MoveNext())
			{
			}
			Assert.Equal(5, this.view.DataRow["TRANSCRIPTID"]);
		}

		[Fact]
		public void BlanksCompletionDateOnlyWhenExempt()
		{
			// Moves to ID 2. Only ID 2 was seeded with S = 1 ('Exempt'), and ID 5 starts with a
			// null C. The cursor is expected back on ID 1 afterwards.
			this.view.MoveNext();
			this.view.UpdateCompletionDateBasedOnStatus();
			Assert.Equal(new object[] { 2, 5 }, this.view.DefaultView.Table.Select("COMPLETIONDATE IS NULL", "TRANSCRIPTID").Select(row => row["TRANSCRIPTID"]));
			Assert.Equal(1, this.view.DataRow["TRANSCRIPTID"]);
		}

		[Fact]
		public void AddsBeginDateOnce()
		{
			this.view.AddBeginDateColumn();
			// The repeat call is expected not to throw, although DataColumnCollection.Add throws
			// on a duplicate column name.
			this.view.AddBeginDateColumn();
			Assert.Equal(this.view.DataRow["STARTDATETIME"], this.view.DataRow["BeginDate"]);
		}

		[Fact]
		public void ConvertsDatesToLocalTime()
		{
			// Both timestamps were seeded at 12:00, and adding UTC+9 gives the expected 21.
			this.view.ConvertUTCToLocalTime();
			// TZ=Asia/Tokyo
			Assert.Equal(21, this.view.DATEUPDATED.Hour);
			this.view.Rewind();
			Assert.Equal(21, this.view.DATECREATED.Hour);
		}

		[Fact]
		public void FiltersByJobRole()
		{
			this.view.FilterByJobRoleID(-1);
			Assert.Equal(5, this.view.RowCount);
			// Persons 1–4 hold role 5; person 5 holds only role 15 and is expected to be absent.
			this.view.FilterByJobRoleID(5);
			Assert.Equal(new object[] { "5", "5, 7", "3, 5, 7", "3, 5" }, this.view.DefaultView.ToTable().Select().Select(row => row["JOBROLEIDS"]));
		}

		[Fact]
		public void AddsCourseDisplayName()
		{
			this.view.AddCourseDisplayNameAndNumberColumn();
			Assert.Equal("Safety (SAF-1)", this.view.DataRow["CourseDisplayNameAndNumber"]);
		}
	}
}
