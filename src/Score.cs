using System;
using System.Data;

namespace DRAVOLIN.Games.CowsAndBulls
{
	/// <summary>
	/// Typed data set behind "The Meadow": one table, Current, that holds the tries of the game
	/// in play.
	/// </summary>
	public class Score : DataSet
	{
		private CurrentDataTable tableCurrent;

		public Score()
		{
			tableCurrent = new CurrentDataTable();
			Tables.Add(tableCurrent);
		}

		public CurrentDataTable Current
		{
			get { return tableCurrent; }
		}

		#region " Current table "
		/// <summary>
		/// The columns are added in the order the grid shows them.
		/// </summary>
		public class CurrentDataTable : DataTable
		{
			public CurrentDataTable() : base("Current")
			{
				Columns.Add("Tries", typeof(int));
				Columns.Add("Word", typeof(string));
				Columns.Add("Bulls", typeof(int));
				Columns.Add("Cows", typeof(int));
			}

			public CurrentRow NewCurrentRow()
			{
				return (CurrentRow)NewRow();
			}

			protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
			{
				return new CurrentRow(builder);
			}
		}
		#endregion

		#region " Current row "
		public class CurrentRow : DataRow
		{
			internal CurrentRow(DataRowBuilder builder) : base(builder)
			{
			}

			public int Tries
			{
				get { return (int)this["Tries"]; }
				set { this["Tries"] = value; }
			}

			public string Word
			{
				get { return (string)this["Word"]; }
				set { this["Word"] = value; }
			}

			public int Bulls
			{
				get { return (int)this["Bulls"]; }
				set { this["Bulls"] = value; }
			}

			public int Cows
			{
				get { return (int)this["Cows"]; }
				set { this["Cows"] = value; }
			}
		}
		#endregion
	}
}
