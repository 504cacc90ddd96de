using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace SmsCLibrary.IO
{
    /// <summary>
    /// The HTML that was copied, without the clipboard's HTML format header.
    /// </summary>
    public class HtmlFragment
    {
        public string Fragment { get; private set; }

        /// <summary>
        /// The StartFragment and EndFragment offsets of the header count UTF-8 bytes. Text with no
        /// such header, as X11 clipboards hand it over, is the fragment as a whole.
        /// </summary>
        public HtmlFragment(string rawClipboardText)
        {
            Match start = Regex.Match(rawClipboardText, @"StartFragment:(\d+)");
            Match end = Regex.Match(rawClipboardText, @"EndFragment:(\d+)");
            if (start.Success && end.Success)
            {
                byte[] bytes = Encoding.UTF8.GetBytes(rawClipboardText);
                int startIndex = int.Parse(start.Groups[1].Value);
                Fragment = Encoding.UTF8.GetString(bytes, startIndex, int.Parse(end.Groups[1].Value) - startIndex);
            }
            else
            {
                Fragment = rawClipboardText;
            }
        }

        public static HtmlFragment FromClipboard()
        {
            return new HtmlFragment(Clipboard.GetText(TextDataFormat.Html));
        }
    }
}
