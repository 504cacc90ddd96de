/*
 * Pins the behaviour of the SmsCLibrary helpers the send jobs use: phone number formatting,
 * delimiter detection, GSM 7-bit encoding, spreadsheet column names, the recipients table, list
 * view filling, recipient strings, clipboard HTML, encryption and proxy settings. Most helpers are
 * reached through Singleton instances, so any state they hold is shared by every test in the
 * process. The proxy test changes that shared configuration and switches the proxy off again when
 * it finishes.
 */
using System;
using System.Linq;
using System.Net;
using System.Text;
using System.Windows.Forms;
using Dalmemex.Tools;
using SmsCLibrary;
using SmsCLibrary.Config;
using SmsCLibrary.Helper;
using SmsCLibrary.IO;
using Xunit;

namespace ClipboardSms.Tests
{
    /// <summary>
    /// The rules the jobs rest on.
    /// </summary>
    public class RuleTests
    {
        /// <summary>
        /// A leading trunk zero, a 00 or 49 start and a "(0)" after the country code all fold into
        /// one "+49" form. An explicit foreign code such as +43 wins over the given prefix, and
        /// prefix 0 still gives +49. Input too short to be a number, empty or null yields "".
        /// </summary>
        [Theory]
        [InlineData("0171 1234567", 49, "+491711234567")]
        [InlineData("+49 (0)171 1234567", 49, "+491711234567")]
        [InlineData("0049 171 1234567", 49, "+491711234567")]
        [InlineData("+49 0171 1234567", 49, "+491711234567")]
        [InlineData("4901711234567", 49, "+491711234567")]
        [InlineData("491711234567", 49, "+491711234567")]
        [InlineData("+43 660 1234567", 49, "+436601234567")]
        [InlineData("0660/1234567", 43, "+436601234567")]
        [InlineData("0171 1234567", 0, "+491711234567")]
        [InlineData("12-34", 49, "")]
        [InlineData("", 49, "")]
        [InlineData(null, 49, "")]
        public void FormatMobilNoMakesInternationalNumbers(string number, int prefix, string expected)
        {
            Assert.Equal(expected, FormatMobilNo.Current.Format(number, prefix));
        }

        /// <summary>
        /// A delimiter must occur equally often on every line: in the second case ";" occurs twice
        /// per line and "," once, so ";" wins. In "a,b" against "c,d,e" the comma count differs, so
        /// no delimiter is found.
        /// </summary>
        [Theory]
        [InlineData("\t", "a\tb", "c\td")]
        [InlineData(";", "a;b,c;d", "e;f,g;h")]
        [InlineData(null, "a,b", "c,d,e")]
        [InlineData(null, "plain", "text")]
        public void DetectDelimiterTakesTheMostFrequentEvenlySpreadOne(string expected, params string[] lines)
        {
            Assert.Equal(expected, Singleton<Detect>.UniqueInstance.DetectDelimiter(lines));
        }

        [Fact]
        public void GsmCharCountsEscapedCharactersTwiceAndDropsUnknownOnes()
        {
            // Five input characters give six bytes, so at least one character takes two bytes.
            Assert.Equal(new byte[] { 0x61, 0x1B, 0x3C, 0x62, 0x00, 0x02 }, GsmChar.ConvertToGSM7Byte("a[b@$"));
            Assert.Empty(GsmChar.ConvertByteToGSM7Byte(new byte[] { 0x01 }));
        }

        /// <summary>
        /// The index is zero-based and has no zero digit: 701 = 26*26 + 25 gives "ZZ", and 702
        /// needs a third letter.
        /// </summary>
        [Theory]
        [InlineData(0, "A")]
        [InlineData(25, "Z")]
        [InlineData(26, "AA")]
        [InlineData(701, "ZZ")]
        [InlineData(702, "AAA")]
        public void ExcelColumnNamesGoPastZ(int index, string expected)
        {
            Assert.Equal(expected, Singleton<ExcelHelper>.UniqueInstance.ColumnName(index));
        }

        /// <summary>
        /// The table has phone and SMS text columns; any further cells in a row get
        /// ColumnType.None.
        /// </summary>
        private static RecipientsDataTable Table(params string[][] rows)
        {
            return JobTests.Table(new[] { ColumnType.Handynummer, ColumnType.SMSText }, rows);
        }

        /// <summary>
        /// Flattens a table to "cell,cell|cell,cell" so a whole table can be compared in one
        /// assertion.
        /// </summary>
        private static string Values(RecipientsDataTable table)
        {
            return string.Join("|", table.Rows.Select(r => string.Join(",", r.Columns.Select(c => c.Value))));
        }

        [Fact]
        public void RecipientsDataTableRemovesDuplicatesOnTheGivenTypes()
        {
            // The first occurrence of a key is kept, and the return value counts the rows removed.
            // With both types as the key only the fourth row goes. With the phone alone, "1,y"
            // then repeats the "1" of the first row.
            RecipientsDataTable table = Table(new[] { "1", "x" }, new[] { "2", "x" }, new[] { "1", "y" }, new[] { "1", "x" });
            Assert.Equal(1, table.FoundDuplicatesOnType(new[] { ColumnType.Handynummer, ColumnType.SMSText }));
            Assert.Equal("1,x|2,x|1,y", Values(table));
            Assert.Equal(1, table.FoundDuplicatesOnType(new[] { ColumnType.Handynummer }));
            Assert.Equal("1,x|2,x", Values(table));
        }

        [Fact]
        public void RecipientsDataTableCopyIsDeepAndColumnsCanBeRemoved()
        {
            // The third cell of each row becomes a None column, which RemoveTypFromTable drops
            // from the copy.
            RecipientsDataTable table = Table(new[] { "1", "x", "a" }, new[] { "2", "y", "b" });
            RecipientsDataTable copy = table.Copy();
            copy[0, 0].Value = "changed";
            copy.RemoveTypFromTable(ColumnType.None);
            copy.SetColumnType(1, ColumnType.Name);

            // Changes to the copy's values and column types must not reach the original, so the
            // copy is deep.
            Assert.Equal("1,x,a|2,y,b", Values(table));
            Assert.Equal(ColumnType.SMSText, table[1, 1].ColType);
            Assert.Equal("changed,x|2,y", Values(copy));
            Assert.Equal(new[] { ColumnType.Handynummer, ColumnType.Name }, copy.GetAllColumnTypes().ToArray());
            Assert.Equal(-1, copy.GetIndexFromType(ColumnType.SMSText));
            // An out-of-range column, high or negative, yields null rather than an exception.
            Assert.Null(copy[0, 2]);
            Assert.Null(copy[0, -1]);
        }

        [Fact]
        public void RecipientsDataTableAddsValuesByRowAndColumnNumber()
        {
            // Row and column numbers are one-based. Asking for row 3 when only one row exists
            // appends the next row, and a cell not given reads as empty.
            RecipientsDataTable table = new RecipientsDataTable();
            table.AddValue(1, 1, "a");
            table.AddValue(3, 2, "c");
            RecipientsDataRow row = table.AddValue(1, 2, "b");

            Assert.Same(table.Rows[0], row);
            Assert.Equal("a,b|,c", Values(table));
            Assert.Equal(2, table.GetColumnCount());
        }

        [Fact]
        public void FillListViewShowsEveryRowEvenWithoutColumns()
        {
            // The second row has no cells, yet it still needs an item. Each item's Tag is its row,
            // in table order.
            RecipientsDataTable table = Table(new[] { "1", "x" });
            table.Rows.Add(new RecipientsDataRow());
            using (ListView list = new ListView())
            {
                Singleton<ListViewHelper>.UniqueInstance.FillListView(list, table);
                Assert.Equal(new[] { table.Rows[0], table.Rows[1] }, list.Items.Cast<ListViewItem>().Select(i => i.Tag));
            }
        }

        [Fact]
        public void RecipientStringCarriesThePlaceholderColumns()
        {
            // Only the Name column is added as a placeholder; Absender and Sendezeit are left out
            // of the string.
            RecipientsDataTable table = Table(new[] { "+491711234567", "text", "Anna", "AbsEins", "2026-12-24 10:00" });
            table.SetColumnType(2, ColumnType.Name);
            table.SetColumnType(3, ColumnType.Absender);
            table.SetColumnType(4, ColumnType.Sendezeit);
            Assert.Equal("+491711234567;SMSTEXT=text;NAME=Anna",
                Singleton<RecipientsHelper>.UniqueInstance.GetRecipientString(table.Rows[0]).ToString());
        }

        [Fact]
        public void HtmlFragmentCutsTheFragmentByUtf8ByteOffsets()
        {
            string html = "<html><head><title>Grüße</title></head><body><!--StartFragment-->";
            string fragment = "<table><tr><td>Müller</td></tr></table>";
            // D10 fixes each offset to ten digits, so formatting with zeros gives the final header
            // length. The header is ASCII, so its char count equals its byte count.
            string header = "Version:0.9\r\nStartHTML:{0:D10}\r\nEndHTML:{1:D10}\r\nStartFragment:{2:D10}\r\nEndFragment:{3:D10}\r\n";
            int headerBytes = string.Format(header, 0, 0, 0, 0).Length;
            // The umlauts take two UTF-8 bytes each, so these byte offsets differ from char
            // indexes. Cutting by char index would shift the fragment.
            int start = headerBytes + Encoding.UTF8.GetByteCount(html);
            int end = start + Encoding.UTF8.GetByteCount(fragment);
            string tail = "<!--EndFragment--></body></html>";
            string raw = string.Format(header, headerBytes, end + tail.Length, start, end) + html + fragment + tail;

            Assert.Equal(fragment, new HtmlFragment(raw).Fragment);
            // Text with no CF_HTML header comes back unchanged.
            Assert.Equal(fragment, new HtmlFragment(fragment).Fragment);
        }

        [Fact]
        public void CryptionDecryptsWhatItEncrypted()
        {
            Cryption cryption = Singleton<Cryption>.UniqueInstance;
            string cipher = cryption.Encrypt("Passwort äöü");
            Assert.NotEqual("Passwort äöü", cipher);
            Assert.Equal("Passwort äöü", cryption.Decrypt(cipher));
            // Decrypt reads its input as Base64, so malformed text throws FormatException.
            Assert.Throws<FormatException>(() => cryption.Decrypt("kein Base64!"));
        }

        [Fact]
        public void GetProxyFollowsTheProxySettings()
        {
            ProxyConfig config = Singleton<ProxyConfig>.UniqueInstance;
            SoapHelper soap = Singleton<SoapHelper>.UniqueInstance;
            try
            {
                config.ProxyHost = "proxy.test";
                config.ProxyPort = 3128;
                config.ProxyUser = "";
                config.OwnProxyHostIsSet = 0;
                // Switched off, no proxy is returned even though a host is set.
                Assert.Null(soap.GetProxy());

                config.OwnProxyHostIsSet = 1;
                Assert.Equal(new Uri("http://proxy.test:3128/"), soap.GetProxy().Address);
                // With an empty user name the proxy carries no credentials.
                Assert.Null(soap.GetProxy().Credentials);

                config.ProxyUser = "user";
                config.ProxyPassword = "pw";
                config.ProxyDomain = "domain";
                NetworkCredential credential = (NetworkCredential)soap.GetProxy().Credentials;
                Assert.Equal("user pw domain", credential.UserName + " " + credential.Password + " " + credential.Domain);
            }
            finally
            {
                // Switches the proxy off again, so later tests calling GetProxy get null.
                config.OwnProxyHostIsSet = 0;
            }
        }
    }
}
