namespace SmsCLibrary
{
    /// <summary>
    /// One copied cell and the type the user gave its column.
    /// </summary>
    public class RecipientsDataColumn
    {
        public string Value { get; set; }
        public ColumnType ColType { get; set; }
    }
}
