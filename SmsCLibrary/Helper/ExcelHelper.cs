/*
 * Converts a zero-based column index into spreadsheet-style column letters.
 */
using System.Runtime.InteropServices; 

namespace SmsCLibrary.Helper
{
    [ClassInterface(ClassInterfaceType.None)]
    public class ExcelHelper : Singleton<ExcelHelper>
    {

        private char[] chars = new char[] { 'A', 'B', 'C', 'D', 'E', 'F', 'G', 'H', 'I', 'J', 'K', 'L', 'M', 'N', 'O', 'P', 'Q', 'R', 'S', 'T', 'U', 'V', 'W', 'X', 'Y', 'Z' };

        public string ColumnName(int index)
        {
            var x = index / 26;
            // The recursion builds the higher letters: 0 gives "A", 25 gives "Z", 26 gives "AA"
            // and 701 gives "ZZ"; a negative index throws.
            if (x > 0) return ColumnName(x - 1) + chars[index % 26];
             else return "" + chars[index % 26];
        }
    }
}
