// Stand-in for the dOOdads base entity; it loads its table or view through Npgsql.
namespace MyGeneration.dOOdads
{
	using System.Data;
	using Npgsql;

	public abstract class BusinessEntity
	{
		private int cursor;

		public string ConnectionString { get; set; }

		protected string QuerySource;

		public DataView DefaultView { get; private set; }

		public string Filter
		{
			get { return this.DefaultView.RowFilter; }
			set { this.DefaultView.RowFilter = value; }
		}

		public int RowCount
		{
			get { return this.DefaultView.Count; }
		}

		protected DataRow DataRow
		{
			get { return this.DefaultView[this.cursor].Row; }
		}

		public void LoadAll()
		{
			DataTable table = new DataTable();
			new NpgsqlDataAdapter("SELECT * FROM " + this.QuerySource, this.ConnectionString).Fill(table);
			this.DefaultView = table.DefaultView;
			this.cursor = 0;
		}

		public void Rewind()
		{
			this.cursor = 0;
		}

		public bool MoveNext()
		{
			if (this.cursor + 1 >= this.RowCount) return false;
			this.cursor++;
			return true;
		}

		public void SetColumnNull(string column)
		{
			this.DataRow[column] = System.DBNull.Value;
		}
	}
}
