using System.Collections.Generic;

namespace SmsCLibrary
{
    /// <summary>
    /// The copied cells, row by row, with a type per column.
    /// </summary>
    public class RecipientsDataTable
    {
        public List<RecipientsDataRow> Rows { get; } = new List<RecipientsDataRow>();

        /// <summary>
        /// Sets the cell at the 1-based row and column, adding the row and any missing columns,
        /// and returns the row.
        /// </summary>
        public RecipientsDataRow AddValue(int row, int column, string value)
        {
            RecipientsDataRow dataRow = Rows.Find(r => r.RowNumber == row);
            if (dataRow == null)
            {
                dataRow = new RecipientsDataRow();
                dataRow.RowNumber = row;
                Rows.Add(dataRow);
            }
            while (dataRow.Columns.Count < column)
                dataRow.Columns.Add(new RecipientsDataColumn());

            dataRow.Columns[column - 1].Value = value;
            return dataRow;
        }

        /// <summary>
        /// The column count of the widest row.
        /// </summary>
        public int GetColumnCount()
        {
            int count = 0;
            foreach (RecipientsDataRow row in Rows)
                if (row.Columns.Count > count)
                    count = row.Columns.Count;
            return count;
        }

        /// <summary>
        /// Gives the 0-based column its type in every row that has it.
        /// </summary>
        public void SetColumnType(int index, ColumnType type)
        {
            foreach (RecipientsDataRow row in Rows)
                if (index < row.Columns.Count)
                    row.Columns[index].ColType = type;
        }

        /// <summary>
        /// A deep copy, so that cleaning the copy leaves this table as it was.
        /// </summary>
        public RecipientsDataTable Copy()
        {
            RecipientsDataTable table = new RecipientsDataTable();
            foreach (RecipientsDataRow row in Rows)
            {
                RecipientsDataRow newRow = new RecipientsDataRow();
                newRow.RowNumber = row.RowNumber;
                foreach (RecipientsDataColumn col in row.Columns)
                    newRow.Columns.Add(new RecipientsDataColumn() { Value = col.Value, ColType = col.ColType });
                table.Rows.Add(newRow);
            }
            return table;
        }

        /// <summary>
        /// The 0-based index of the first column of that type, or -1.
        /// </summary>
        public int GetIndexFromType(ColumnType type)
        {
            foreach (RecipientsDataRow row in Rows)
            {
                int index = row.Columns.FindIndex(c => c.ColType == type);
                if (index > -1)
                    return index;
            }
            return -1;
        }

        /// <summary>
        /// The cell at the 0-based row and column, or null when either is out of range.
        /// </summary>
        public RecipientsDataColumn this[int row, int column]
        {
            get
            {
                if (row < 0 || row >= Rows.Count || column < 0 || column >= Rows[row].Columns.Count)
                    return null;
                return Rows[row].Columns[column];
            }
        }

        /// <summary>
        /// Removes every row whose values in the columns of the given types equal those of an
        /// earlier row, and returns how many were removed.
        /// </summary>
        public int FoundDuplicatesOnType(ColumnType[] types)
        {
            int count = 0;
            for (int i = 0; i < Rows.Count; i++)
            {
                RecipientsDataRow row = Rows[i];
                bool duplicate = Rows.FindIndex(0, i, earlier =>
                    System.Array.TrueForAll(types, t => earlier.GetValueFromType(t) == row.GetValueFromType(t))) > -1;
                if (duplicate)
                {
                    Rows.RemoveAt(i);
                    i--;
                    count++;
                }
            }
            return count;
        }

        /// <summary>
        /// Drops the columns of that type from every row.
        /// </summary>
        public void RemoveTypFromTable(ColumnType type)
        {
            foreach (RecipientsDataRow row in Rows)
                row.Columns.RemoveAll(c => c.ColType == type);
        }

        /// <summary>
        /// The types present, each once, in column order.
        /// </summary>
        public List<ColumnType> GetAllColumnTypes()
        {
            List<ColumnType> types = new List<ColumnType>();
            foreach (RecipientsDataRow row in Rows)
                foreach (RecipientsDataColumn col in row.Columns)
                    if (!types.Contains(col.ColType))
                        types.Add(col.ColType);
            return types;
        }
    }
}
