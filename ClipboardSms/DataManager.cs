/*
 * Turns the current clipboard contents into a recipients table and drives the send dialogs. Copied
 * HTML is flattened into tab-separated rows by CheckRows, and plain clipboard text is used instead
 * if that yields too little. The text is split into lines, then into cells on a detected
 * delimiter. The table's column count then chooses between sending at once and a review step
 * first.
 */
using System;
using HtmlAgilityPack;
using HtmlDocument = HtmlAgilityPack.HtmlDocument;
using System.Windows.Forms;
using System.Text;
using SmsCLibrary;
using SmsCLibrary.IO;
using SmsCLibrary.Helper;

namespace ClipboardSms
{
    public class DataManager
    {

        public DataManager()
        {
        }

        public static void CheckData()
        {
            StringBuilder sbData = new StringBuilder();

            if (Clipboard.ContainsText(TextDataFormat.Html))
            {
        
                string data = HtmlFragment.FromClipboard().Fragment ;
                // Tabs inside the fragment are removed first, so the only tabs in sbData are the
                // cell separators that CheckRows adds.
                data = data.Replace("\t", "");

                HtmlDocument doc = new HtmlDocument();
                doc.LoadHtml(data);

                HtmlNodeCollection tables = doc.DocumentNode.SelectNodes("//table");
                if (tables != null)
                {
                    foreach (HtmlNode table in tables)
                    {
                        CheckRows(sbData, table);                        
                        
                    }
                }else
                {
                    CheckRows(sbData, doc.DocumentNode);
                }
            }

            string cellText = string.Empty;
            // Ten characters or fewer of table text counts as nothing usable, so plain text is
            // read instead. For example, a single row "0171\tAB\t" plus a "\r\n" line end is
            // exactly 10 characters and falls back.
            if (sbData.Length > 10)
                cellText = sbData.ToString();
            else
                cellText = Clipboard.GetText();


            // The delimiter is guessed from the non-empty lines only. An empty result leaves each
            // line as a single cell.
            string delimiter = Singleton<Detect>.UniqueInstance.DetectDelimiter(cellText.Split(new char[] { '\n' }, StringSplitOptions.RemoveEmptyEntries));
            

            RecipientsDataTable dt = new RecipientsDataTable();
            string[] lines = cellText.Split('\n');
            for (int r = 0; r < lines.Length; r++)
            {
                string d = lines[r];
                if (string.IsNullOrEmpty(d))
                    continue;

                
                string[] line = null;
                if (!string.IsNullOrEmpty(delimiter))
                    line = d.Split(delimiter.ToCharArray());
                else
                    line = new string[1] { d };

                for (int i = 0; i < line.Length; i++)
                {
                    if (line[i] == null)
                        continue;

                    // Row and column numbers are 1-based. The row number comes from the position
                    // among all lines, so empty lines leave gaps: "a\n\nb" fills rows 1 and 3.
                    dt.AddValue(r + 1, i + 1, line[i]);
                }

            }


            if (dt.Rows.Count == 0)
                MessageBox.Show("Es wurden keine Zellen markiert!\r\n" + "Bitte markieren sie die Zellen mit Ihren Handynummern!",
                                "Achtung!", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            else if (dt.GetColumnCount() == 1)
            {
                // A single column is taken to be phone numbers and goes straight to sending,
                // passing false as the second argument.
                dt.SetColumnType(0, ColumnType.Handynummer);

                SmsCLibrary.Forms.frmSendSMS frmSend = new SmsCLibrary.Forms.frmSendSMS();
                frmSend.StartPosition = FormStartPosition.CenterScreen;
                var result = frmSend.ShowSendDialog(dt.Copy(),false);

                if (result == DialogResult.OK)
                {
                }



                frmSend.Dispose();
                frmSend = null;
            
            
            }else
            {
                SmsCLibrary.Forms.frmDataView frmReview;
                // A Retry result from the send dialog disposes both forms and reopens the review
                // on the same table. Any other result ends the loop.
                while (true)
                {

                    frmReview = new SmsCLibrary.Forms.frmDataView();
                    frmReview.StartPosition = FormStartPosition.CenterScreen;
                    if (frmReview.ShowData(dt) == DialogResult.OK)
                    {
                        SmsCLibrary.Forms.frmSendSMS frmSend = new SmsCLibrary.Forms.frmSendSMS();
                        var result = frmSend.ShowSendDialog(dt.Copy());

                        if (result == DialogResult.OK)
                        {
                        }
                        else if (result == DialogResult.Retry)
                        {
                            frmSend.Dispose();
                            frmReview.Dispose();
                            continue;
                        }

                        frmSend.Dispose();
                        frmSend = null;
                    }

                    break;

                   
                }
                frmReview.Dispose();
                frmReview = null;
            }

        }

        /// <summary>
        /// Appends each th or td cell's text followed by a tab, and ends every tr with a line
        /// break, even a row with no cells.
        /// </summary>
        private static void CheckRows(StringBuilder sbData, HtmlNode table)
        {
            HtmlNodeCollection rows = table.SelectNodes(".//tr");

            if (rows != null)
            {
                foreach (HtmlNode row in rows)
                {
                    foreach (HtmlNode cell in row.SelectNodes("th|td") ?? new HtmlNodeCollection(row))
                    {
                        sbData.Append(cell.InnerText + "\t");
                        
                    }
                    sbData.AppendLine();
                }
            }
        }


    }
}
