using System.Collections.Generic;
using System.Text;

namespace SmsCLibrary.Helper
{
    /// <summary>
    /// Builds the recipient strings the gateway takes: the number, then ";NAME=value" for each
    /// placeholder column, whose value the gateway puts in place of #NAME# in the text.
    /// </summary>
    public class RecipientsHelper : Singleton<RecipientsHelper>
    {
        public List<string> PrepairRecipients(RecipientsDataTable table)
        {
            List<string> recipients = new List<string>();
            foreach (RecipientsDataRow row in table.Rows)
                recipients.Add(GetRecipientString(row).ToString());
            return recipients;
        }

        public StringBuilder GetRecipientString(RecipientsDataRow row)
        {
            StringBuilder recipient = new StringBuilder(row.GetValueFromType(ColumnType.Handynummer));
            foreach (RecipientsDataColumn col in row.Columns)
            {
                // The same types as the send dialog's placeholder buttons.
                if (col.ColType != ColumnType.None
                    && col.ColType != ColumnType.Handynummer
                    && col.ColType != ColumnType.Sendezeit
                    && col.ColType != ColumnType.Absender)
                {
                    recipient.Append(";" + col.ColType.ToString().ToUpper() + "=" + col.Value);
                }
            }
            return recipient;
        }
    }
}
