/*
 * A typed DataSet holding one table, NieuwsItems, with six columns. The table overrides GetRowType
 * and NewRowFromBuilder, so every row it creates is a NieuwsItemsRow whose properties read and
 * write the columns by name.
 */
using System;
using System.Data;

namespace TalviNix.Business.Nieuws;

/// <summary>The news messages as a data set (for binding to a grid).</summary>
public class NieuwsItemDataset : DataSet
{
    public NieuwsItemDataset() : base("NieuwsItemDataset")
    {
        // The table is created and added here, so NieuwsItems and Tables["NieuwsItems"] are the
        // same object.
        NieuwsItems = new NieuwsItemsDataTable();
        Tables.Add(NieuwsItems);
    }

    public NieuwsItemsDataTable NieuwsItems { get; }

    /// <summary>The table of news messages.</summary>
    public class NieuwsItemsDataTable : DataTable
    {
        public NieuwsItemsDataTable() : base("NieuwsItems")
        {
            Columns.Add("Id", typeof(int));
            Columns.Add("ApplicatieNaam", typeof(string));
            // Only DatumActief keeps its column object as a property; the other columns are
            // reached by name.
            DatumActiefColumn = Columns.Add("DatumActief", typeof(DateTime));
            Columns.Add("DatumInActief", typeof(DateTime));
            Columns.Add("Melding", typeof(string));
            Columns.Add("Url", typeof(string));
        }

        public DataColumn DatumActiefColumn { get; }

        /// <summary>
        /// The cast holds because NewRowFromBuilder returns a NieuwsItemsRow. A new row is not yet
        /// part of the table until AddNieuwsItemsRow adds it.
        /// </summary>
        public NieuwsItemsRow NewNieuwsItemsRow() => (NieuwsItemsRow)NewRow();

        public void AddNieuwsItemsRow(NieuwsItemsRow row) => Rows.Add(row);

        protected override Type GetRowType() => typeof(NieuwsItemsRow);

        protected override DataRow NewRowFromBuilder(DataRowBuilder builder) => new NieuwsItemsRow(builder);
    }

    /// <summary>A news message row.</summary>
    public class NieuwsItemsRow : DataRow
    {
        /// <summary>
        /// Rows are created only through the table's builder.
        /// </summary>
        internal NieuwsItemsRow(DataRowBuilder builder) : base(builder)
        {
        }

        /// <summary>
        /// Each getter casts the cell directly, so reading a column that holds DBNull throws
        /// InvalidCastException. Set every column before reading it.
        /// </summary>
        public int Id { get => (int)this["Id"]; set => this["Id"] = value; }

        public string ApplicatieNaam { get => (string)this["ApplicatieNaam"]; set => this["ApplicatieNaam"] = value; }

        public DateTime DatumActief { get => (DateTime)this["DatumActief"]; set => this["DatumActief"] = value; }

        public DateTime DatumInActief { get => (DateTime)this["DatumInActief"]; set => this["DatumInActief"] = value; }

        public string Melding { get => (string)this["Melding"]; set => this["Melding"] = value; }

        public string Url { get => (string)this["Url"]; set => this["Url"] = value; }
    }
}
