namespace SmsCLibrary
{
    /// <summary>
    /// What a copied column holds. Every type but None, Handynummer, Sendezeit and Absender is a
    /// placeholder: its name, upper-cased between #, stands in the text for the row's value.
    /// </summary>
    public enum ColumnType
    {
        None,
        Handynummer,
        Name,
        SMSText,
        Sendezeit,
        Absender
    }
}
