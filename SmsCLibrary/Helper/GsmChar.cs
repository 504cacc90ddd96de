using System;
using System.Text;
using System.Runtime.InteropServices; 

namespace SmsCLibrary.Helper
{
    [ClassInterface(ClassInterfaceType.None)]
    public class GsmChar : Singleton<GsmChar>
    {
        /// <summary>
        /// Prefix that announces a character from the GSM extension table; such characters take two
        /// septets.
        /// </summary>
        private static readonly byte SpecialCharIndicator = 0x1B;  // 27

        #region sms-Alphabet-Table
        /// <summary>
        /// Each row maps a byte of the default code page, in the first column, to its GSM 7-bit
        /// code in the second column. The conversion reads only these first two columns. A byte not
        /// found in any row is dropped from the output without notice, so unsupported characters
        /// vanish rather than being replaced. Row order matters only when two rows share a
        /// first-column byte, since the search stops at the first match.
        /// </summary>
        private static readonly byte[][] CharacterSets = new byte[][] {
             new byte[]{(byte)0x40, (byte)0x00, (byte)0x40 , (byte)0x40},//@    
             new byte[]{(byte)0xA3, (byte)0x01, (byte)0xA3 , (byte)0x01},//£    
             new byte[]{(byte)0x24, (byte)0x02, (byte)0x24 , (byte)0x24},//$                                    
             new byte[]{(byte)0xA5, (byte)0x03, (byte)0xA5 , (byte)0x03},//¥    
             new byte[]{(byte)0xE8, (byte)0x04, (byte)0xE8 , (byte)0x04},//è    
             new byte[]{(byte)0xE9, (byte)0x05, (byte)0xE9 , (byte)0x05},//é    
             new byte[]{(byte)0xF9, (byte)0x06, (byte)0xF9 , (byte)0x06},//ù    
             new byte[]{(byte)0xEC, (byte)0x07, (byte)0xEC , (byte)0x07},//ì    
             new byte[]{(byte)0xF2, (byte)0x08, (byte)0xF2 , (byte)0x08},//ò    
             new byte[]{(byte)0xC7, (byte)0x09, (byte)0xC7 , (byte)0x09},//Ç    
             new byte[]{(byte)0x0A, (byte)0x0A, (byte)0x0A , (byte)0x0A},//LF
             new byte[]{(byte)0xD8, (byte)0x0B, (byte)0xD8 , (byte)0x0B},//Ø    
             new byte[]{(byte)0xF8, (byte)0x0C, (byte)0xF8 , (byte)0x0C},//ø
             new byte[]{(byte)0x0D, (byte)0x0D, (byte)0x0A , (byte)0x0D},//CR   
             new byte[]{(byte)0xC5, (byte)0x0E, (byte)0xC5 , (byte)0x0E},//Å    
             new byte[]{(byte)0xE5, (byte)0x0F, (byte)0xE5 , (byte)0x0F},//å    
             new byte[]{(byte)0x10, (byte)0x10, (byte)0x81 , (byte)0x10},//    
             new byte[]{(byte)0x5F, (byte)0x11, (byte)0x5F , (byte)0x5F},//_    
             new byte[]{(byte)0x12, (byte)0x12, (byte)0x82 , (byte)0x12},//    
             new byte[]{(byte)0x13, (byte)0x13, (byte)0x83 , (byte)0x13},//    
             new byte[]{(byte)0x14, (byte)0x14, (byte)0x84 , (byte)0x14},//    
             new byte[]{(byte)0x15, (byte)0x15, (byte)0x85 , (byte)0x15},//    
             new byte[]{(byte)0x16, (byte)0x16, (byte)0x86 , (byte)0x16},//    
             new byte[]{(byte)0x17, (byte)0x17, (byte)0x87 , (byte)0x17},//    
             new byte[]{(byte)0x18, (byte)0x18, (byte)0x88 , (byte)0x18},//    
             new byte[]{(byte)0x19, (byte)0x19, (byte)0x89 , (byte)0x19},//    
             new byte[]{(byte)0x1A, (byte)0x1A, (byte)0x8A , (byte)0x1A},//    
             new byte[]{(byte)0x1B, (byte)0x1B, (byte)0x1B , (byte)0x1B},//esc 
             new byte[]{(byte)0xC6, (byte)0x1C, (byte)0xC6 , (byte)0x1C},//Æ    
             new byte[]{(byte)0xE6, (byte)0x1D, (byte)0xE6 , (byte)0x1D},//æ    
             new byte[]{(byte)0xDF, (byte)0x1E, (byte)0x7E , (byte)0x7E},//ß    
             new byte[]{(byte)0xC9, (byte)0x1F, (byte)0xC9 , (byte)0x1F},//É    
             new byte[]{(byte)0x20, (byte)0x20, (byte)0x20 , (byte)0x20},//    
             new byte[]{(byte)0x21, (byte)0x21, (byte)0x21 , (byte)0x21},//!    
             new byte[]{(byte)0x22, (byte)0x22, (byte)0x22 , (byte)0x22},//"    
             new byte[]{(byte)0x23, (byte)0x23, (byte)0x23 , (byte)0x23},//#    
             new byte[]{(byte)0xA4, (byte)0x24, (byte)0xA4 , (byte)0x02},//¤    
             new byte[]{(byte)0x25, (byte)0x25, (byte)0x25 , (byte)0x25},//%    
             new byte[]{(byte)0x26, (byte)0x26, (byte)0x26 , (byte)0x26},//&    
             new byte[]{(byte)0x27, (byte)0x27, (byte)0x27 , (byte)0x27},//'    
             new byte[]{(byte)0x28, (byte)0x28, (byte)0x28 , (byte)0x28},//(    
             new byte[]{(byte)0x29, (byte)0x29, (byte)0x29 , (byte)0x29},//)    
             new byte[]{(byte)0x2A, (byte)0x2A, (byte)0x2A , (byte)0x2A},//*    
             new byte[]{(byte)0x2B, (byte)0x2B, (byte)0x2B , (byte)0x2B},//+    
             new byte[]{(byte)0x2C, (byte)0x2C, (byte)0x2C , (byte)0x2C},//,    
             new byte[]{(byte)0x2D, (byte)0x2D, (byte)0x2D , (byte)0x2D},//-    
             new byte[]{(byte)0x2E, (byte)0x2E, (byte)0x2E , (byte)0x2E},//.    
             new byte[]{(byte)0x2F, (byte)0x2F, (byte)0x2F , (byte)0x2F},///    
             new byte[]{(byte)0x30, (byte)0x30, (byte)0x30 , (byte)0x30},//0    
             new byte[]{(byte)0x31, (byte)0x31, (byte)0x31 , (byte)0x31},//1    
             new byte[]{(byte)0x32, (byte)0x32, (byte)0x32 , (byte)0x32},//2    
             new byte[]{(byte)0x33, (byte)0x33, (byte)0x33 , (byte)0x33},//3    
             new byte[]{(byte)0x34, (byte)0x34, (byte)0x34 , (byte)0x34},//4    
             new byte[]{(byte)0x35, (byte)0x35, (byte)0x35 , (byte)0x35},//5    
             new byte[]{(byte)0x36, (byte)0x36, (byte)0x36 , (byte)0x36},//6    
             new byte[]{(byte)0x37, (byte)0x37, (byte)0x37 , (byte)0x37},//7    
             new byte[]{(byte)0x38, (byte)0x38, (byte)0x38 , (byte)0x38},//8    
             new byte[]{(byte)0x39, (byte)0x39, (byte)0x39 , (byte)0x39},//9    
             new byte[]{(byte)0x3A, (byte)0x3A, (byte)0x3A , (byte)0x3A},//:    
             new byte[]{(byte)0x3B, (byte)0x3B, (byte)0x3B , (byte)0x3B},//;    
             new byte[]{(byte)0x3C, (byte)0x3C, (byte)0x3C , (byte)0x3C},//<    
             new byte[]{(byte)0x3D, (byte)0x3D, (byte)0x3D , (byte)0x3D},//=    
             new byte[]{(byte)0x3E, (byte)0x3E, (byte)0x3E , (byte)0x3E},//>    
             new byte[]{(byte)0x3F, (byte)0x3F, (byte)0x3F , (byte)0x3F},//?    
             new byte[]{(byte)0xA1, (byte)0x40, (byte)0xA1 , (byte)0xA1},//¡    
             new byte[]{(byte)0x41, (byte)0x41, (byte)0x41 , (byte)0x41},//A    
             new byte[]{(byte)0x42, (byte)0x42, (byte)0x42 , (byte)0x42},//B    
             new byte[]{(byte)0x43, (byte)0x43, (byte)0x43 , (byte)0x43},//C    
             new byte[]{(byte)0x44, (byte)0x44, (byte)0x44 , (byte)0x44},//D    
             new byte[]{(byte)0x45, (byte)0x45, (byte)0x45 , (byte)0x45},//E    
             new byte[]{(byte)0x46, (byte)0x46, (byte)0x46 , (byte)0x46},//F    
             new byte[]{(byte)0x47, (byte)0x47, (byte)0x47 , (byte)0x47},//G    
             new byte[]{(byte)0x48, (byte)0x48, (byte)0x48 , (byte)0x48},//H    
             new byte[]{(byte)0x49, (byte)0x49, (byte)0x49 , (byte)0x49},//I    
             new byte[]{(byte)0x4A, (byte)0x4A, (byte)0x4A , (byte)0x4A},//J    
             new byte[]{(byte)0x4B, (byte)0x4B, (byte)0x4B , (byte)0x4B},//K    
             new byte[]{(byte)0x4C, (byte)0x4C, (byte)0x4C , (byte)0x4C},//L    
             new byte[]{(byte)0x4D, (byte)0x4D, (byte)0x4D , (byte)0x4D},//M    
             new byte[]{(byte)0x4E, (byte)0x4E, (byte)0x4E , (byte)0x4E},//N    
             new byte[]{(byte)0x4F, (byte)0x4F, (byte)0x4F , (byte)0x4F},//O    
             new byte[]{(byte)0x50, (byte)0x50, (byte)0x50 , (byte)0x50},//P    
             new byte[]{(byte)0x51, (byte)0x51, (byte)0x51 , (byte)0x51},//Q    
             new byte[]{(byte)0x52, (byte)0x52, (byte)0x52 , (byte)0x52},//R    
             new byte[]{(byte)0x53, (byte)0x53, (byte)0x53 , (byte)0x53},//S    
             new byte[]{(byte)0x54, (byte)0x54, (byte)0x54 , (byte)0x54},//T    
             new byte[]{(byte)0x55, (byte)0x55, (byte)0x55 , (byte)0x55},//U    
             new byte[]{(byte)0x56, (byte)0x56, (byte)0x56 , (byte)0x56},//V    
             new byte[]{(byte)0x57, (byte)0x57, (byte)0x57 , (byte)0x57},//W    
             new byte[]{(byte)0x58, (byte)0x58, (byte)0x58 , (byte)0x58},//X    
             new byte[]{(byte)0x59, (byte)0x59, (byte)0x59 , (byte)0x59},//Y    
             new byte[]{(byte)0x5A, (byte)0x5A, (byte)0x5A , (byte)0x5A},//Z    
             new byte[]{(byte)0xC4, (byte)0x5B, (byte)0x5B , (byte)0x5B},//Ä    
             new byte[]{(byte)0xD6, (byte)0x5C, (byte)0x5C , (byte)0x5C},//Ö    
             new byte[]{(byte)0xD1, (byte)0x5D, (byte)0x5F , (byte)0x5F},//Ñ    
             new byte[]{(byte)0xDC, (byte)0x5E, (byte)0x5D , (byte)0x5D},//Ü    
             new byte[]{(byte)0xA7, (byte)0x5F, (byte)0xA7 , (byte)0x5E},//§    
             new byte[]{(byte)0xBF, (byte)0x60, (byte)0xBF , (byte)0x60},//¿    
             new byte[]{(byte)0x61, (byte)0x61, (byte)0x61 , (byte)0x61},//a    
             new byte[]{(byte)0x62, (byte)0x62, (byte)0x62 , (byte)0x62},//b    
             new byte[]{(byte)0x63, (byte)0x63, (byte)0x63 , (byte)0x63},//c    
             new byte[]{(byte)0x64, (byte)0x64, (byte)0x64 , (byte)0x64},//d    
             new byte[]{(byte)0x65, (byte)0x65, (byte)0x65 , (byte)0x65},//e    
             new byte[]{(byte)0x66, (byte)0x66, (byte)0x66 , (byte)0x66},//f    
             new byte[]{(byte)0x67, (byte)0x67, (byte)0x67 , (byte)0x67},//g    
             new byte[]{(byte)0x68, (byte)0x68, (byte)0x68 , (byte)0x68},//h    
             new byte[]{(byte)0x69, (byte)0x69, (byte)0x69 , (byte)0x69},//i    
             new byte[]{(byte)0x6A, (byte)0x6A, (byte)0x6A , (byte)0x6A},//j    
             new byte[]{(byte)0x6B, (byte)0x6B, (byte)0x6B , (byte)0x6B},//k    
             new byte[]{(byte)0x6C, (byte)0x6C, (byte)0x6C , (byte)0x6C},//l    
             new byte[]{(byte)0x6D, (byte)0x6D, (byte)0x6D , (byte)0x6D},//m    
             new byte[]{(byte)0x6E, (byte)0x6E, (byte)0x6E , (byte)0x6E},//n    
             new byte[]{(byte)0x6F, (byte)0x6F, (byte)0x6F , (byte)0x6F},//o    
             new byte[]{(byte)0x70, (byte)0x70, (byte)0x70 , (byte)0x70},//p    
             new byte[]{(byte)0x71, (byte)0x71, (byte)0x71 , (byte)0x71},//q    
             new byte[]{(byte)0x72, (byte)0x72, (byte)0x72 , (byte)0x72},//r    
             new byte[]{(byte)0x73, (byte)0x73, (byte)0x73 , (byte)0x73},//s    
             new byte[]{(byte)0x74, (byte)0x74, (byte)0x74 , (byte)0x74},//t    
             new byte[]{(byte)0x75, (byte)0x75, (byte)0x75 , (byte)0x75},//u    
             new byte[]{(byte)0x76, (byte)0x76, (byte)0x76 , (byte)0x76},//v    
             new byte[]{(byte)0x77, (byte)0x77, (byte)0x77 , (byte)0x77},//w    
             new byte[]{(byte)0x78, (byte)0x78, (byte)0x78 , (byte)0x78},//x    
             new byte[]{(byte)0x79, (byte)0x79, (byte)0x79 , (byte)0x79},//y    
             new byte[]{(byte)0x7A, (byte)0x7A, (byte)0x7A , (byte)0x7A},//z    
             new byte[]{(byte)0xE4, (byte)0x7B, (byte)0x7B , (byte)0x7B},//ä    
             new byte[]{(byte)0xF6, (byte)0x7C, (byte)0x7C , (byte)0x7C},//ö    
             new byte[]{(byte)0xF1, (byte)0x7D, (byte)0xF1 , (byte)0x1E},//ñ    
             new byte[]{(byte)0xFC, (byte)0x7E, (byte)0x7D , (byte)0x7D},//ü    
             new byte[]{(byte)0xE0, (byte)0x7F, (byte)0xE0 , (byte)0x7F}//à
        };

        /// <summary>
        /// Characters that need the escape prefix: the first column is the source byte, the second
        /// the code sent after the escape. These rows are checked before the main table, so a byte
        /// listed here is always sent as two septets even if the main table has it too.
        /// </summary>
        private static readonly byte[][] SpecialCharacters = new byte[][] {
            new byte[] { (byte)0x80, (byte)0x65 },//€
            new byte[] { (byte)0x5B, (byte)0x3C },//[<
            new byte[] { (byte)0x5D, (byte)0x3E },//]>
            new byte[] { (byte)0x7B, (byte)0x28 },//{(
            new byte[] { (byte)0x7D, (byte)0x29 },//})
            new byte[] { (byte)0x5C, (byte)0x2F },//\/
            new byte[] { (byte)0x7E, (byte)0x3D },//~=
            new byte[] { (byte)0x5E, (byte)0x14 }//^NB
        };
        #endregion

        /// <summary>
        /// Konvertiert ein Sting in ein GSM-Byte-Array
        /// </summary>
        /// <param name="isoMsg"></param>
        /// <returns></returns>
        public static byte[] ConvertToGSM7Byte(string isoMsg)
        {
            // Encoding.Default is the system ANSI code page, so the byte values the tables match
            // depend on the machine's language settings.
            byte[] isoByte = Encoding.Default.GetBytes(isoMsg);
            return ConvertByteToGSM7Byte(isoByte);
        }

        /// <summary>
        /// Konvertiert ein byteArray in ein GSM-Byte-Array
        /// </summary>
        /// <param name="isoByte"></param>
        /// <returns></returns>
        public static byte[] ConvertByteToGSM7Byte(byte[] isoByte)
        {
            // Worst case is every byte escaped, giving two output bytes per input byte; the result
            // is trimmed to the real length at the end.
            byte[] gsm7BytePDU = new byte[isoByte.Length * 2];
            int doubleByteCount = 0;
            bool isEscapeCharFound = false;

            for (int isoByteIndex = 0; isoByteIndex < isoByte.Length; isoByteIndex++)
            {
                
                // Reset per character, so a match on the previous byte does not skip the main
                // table lookup for this one.
                isEscapeCharFound = false;

                for (int i = 0; i < SpecialCharacters.Length; i++)
                {
                    if (isoByte[isoByteIndex] == SpecialCharacters[i][0])
                    {
                        // Writes escape and extension code as a pair and advances by two.
                        gsm7BytePDU[doubleByteCount] = SpecialCharIndicator;
                        gsm7BytePDU[doubleByteCount + 1] = SpecialCharacters[i][1];
                        doubleByteCount += 2;
                        isEscapeCharFound = true;
                        break;
                    }
                }
                if (!isEscapeCharFound)
                {
                    // Only reached for bytes not in the escape table.
                    for (int i = 0; i < CharacterSets.Length; i++)
                    {
                        if (isoByte[isoByteIndex] == CharacterSets[i][0])
                        {
                            gsm7BytePDU[doubleByteCount] = CharacterSets[i][1];
                            doubleByteCount++;
                            break;
                        }
                    }
                }

            }
            // Trim to the bytes actually written; an empty input gives an empty array.
            byte[] tmpGsm7Byte = new byte[doubleByteCount];
            Array.Copy(gsm7BytePDU, 0, tmpGsm7Byte, 0, doubleByteCount);

            return tmpGsm7Byte;
        }


    }
}
