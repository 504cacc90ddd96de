using System.Collections.Generic;

namespace SmsCLibrary
{
    /// <summary>
    /// One copied row; RowNumber is the 1-based source line it came from.
    /// </summary>
    public class RecipientsDataRow
    {
        internal int RowNumber;

        public List<RecipientsDataColumn> Columns { get; } = new List<RecipientsDataColumn>();

        /// <summary>
        /// The value of the first column of that type, or null when the row has none.
        /// </summary>
        public string GetValueFromType(ColumnType type)
        {
            RecipientsDataColumn col = Columns.Find(c => c.ColType == type);
            return col == null ? null : col.Value;
        }
    }
}
