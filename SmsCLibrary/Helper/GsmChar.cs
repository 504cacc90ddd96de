/*
 * Converts text into GSM 7-bit alphabet codes, one code per output byte, without packing them into
 * septets. The string is first encoded with the system default encoding. Each resulting byte is
 * looked up in the extension table, which yields the escape byte plus a code, and otherwise in the
 * main table, which yields a single code. Bytes found in neither table are dropped, and the output
 * is trimmed to the number of bytes written.
 */
using System;
using System.Text;
using System.Runtime.InteropServices; 

namespace SmsCLibrary.Helper
{
    [ClassInterface(ClassInterfaceType.None)]
    public class GsmChar : Singleton<GsmChar>
    {
        /// <summary>
        /// Written before each code taken from SpecialCharacters, to mark that code as belonging to
        /// the extension table.
        /// </summary>
        private static readonly byte SpecialCharIndicator = 0x1B;  // 27

        #region sms-Alphabet-Table
        /// <summary>
        /// Each row is matched on its first byte, the input byte value, and ConvertByteToGSM7Byte
        /// emits its second byte, the GSM code. The rows run in GSM code order from 0x00 to 0x7F.
        /// Lookup is a linear scan that stops at the first match, so if two rows shared a first
        /// byte only the earlier one would apply.
        /// </summary>
        private static readonly byte[][] CharacterSets = new byte[][] {
             new byte[]{0x40, 0x00, 0x40 , 0x40},//@    
             new byte[]{0xA3, 0x01, 0xA3 , 0x01},//£    
             new byte[]{0x24, 0x02, 0x24 , 0x24},//$                                    
             new byte[]{0xA5, 0x03, 0xA5 , 0x03},//¥    
             new byte[]{0xE8, 0x04, 0xE8 , 0x04},//è    
             new byte[]{0xE9, 0x05, 0xE9 , 0x05},//é    
             new byte[]{0xF9, 0x06, 0xF9 , 0x06},//ù    
             new byte[]{0xEC, 0x07, 0xEC , 0x07},//ì    
             new byte[]{0xF2, 0x08, 0xF2 , 0x08},//ò    
             new byte[]{0xC7, 0x09, 0xC7 , 0x09},//Ç    
             new byte[]{0x0A, 0x0A, 0x0A , 0x0A},//LF
             new byte[]{0xD8, 0x0B, 0xD8 , 0x0B},//Ø    
             new byte[]{0xF8, 0x0C, 0xF8 , 0x0C},//ø
             new byte[]{0x0D, 0x0D, 0x0A , 0x0D},//CR   
             new byte[]{0xC5, 0x0E, 0xC5 , 0x0E},//Å    
             new byte[]{0xE5, 0x0F, 0xE5 , 0x0F},//å    
             new byte[]{0x10, 0x10, 0x81 , 0x10},//    
             new byte[]{0x5F, 0x11, 0x5F , 0x5F},//_    
             new byte[]{0x12, 0x12, 0x82 , 0x12},//    
             new byte[]{0x13, 0x13, 0x83 , 0x13},//    
             new byte[]{0x14, 0x14, 0x84 , 0x14},//    
             new byte[]{0x15, 0x15, 0x85 , 0x15},//    
             new byte[]{0x16, 0x16, 0x86 , 0x16},//    
             new byte[]{0x17, 0x17, 0x87 , 0x17},//    
             new byte[]{0x18, 0x18, 0x88 , 0x18},//    
             new byte[]{0x19, 0x19, 0x89 , 0x19},//    
             new byte[]{0x1A, 0x1A, 0x8A , 0x1A},//    
             new byte[]{0x1B, 0x1B, 0x1B , 0x1B},//esc 
             new byte[]{0xC6, 0x1C, 0xC6 , 0x1C},//Æ    
             new byte[]{0xE6, 0x1D, 0xE6 , 0x1D},//æ    
             new byte[]{0xDF, 0x1E, 0x7E , 0x7E},//ß    
             new byte[]{0xC9, 0x1F, 0xC9 , 0x1F},//É    
             new byte[]{0x20, 0x20, 0x20 , 0x20},//    
             new byte[]{0x21, 0x21, 0x21 , 0x21},//!    
             new byte[]{0x22, 0x22, 0x22 , 0x22},//"    
             new byte[]{0x23, 0x23, 0x23 , 0x23},//#    
             new byte[]{0xA4, 0x24, 0xA4 , 0x02},//¤    
             new byte[]{0x25, 0x25, 0x25 , 0x25},//%    
             new byte[]{0x26, 0x26, 0x26 , 0x26},//&    
             new byte[]{0x27, 0x27, 0x27 , 0x27},//'    
             new byte[]{0x28, 0x28, 0x28 , 0x28},//(    
             new byte[]{0x29, 0x29, 0x29 , 0x29},//)    
             new byte[]{0x2A, 0x2A, 0x2A , 0x2A},//*    
             new byte[]{0x2B, 0x2B, 0x2B , 0x2B},//+    
             new byte[]{0x2C, 0x2C, 0x2C , 0x2C},//,    
             new byte[]{0x2D, 0x2D, 0x2D , 0x2D},//-    
             new byte[]{0x2E, 0x2E, 0x2E , 0x2E},//.    
             new byte[]{0x2F, 0x2F, 0x2F , 0x2F},///    
             new byte[]{0x30, 0x30, 0x30 , 0x30},//0    
             new byte[]{0x31, 0x31, 0x31 , 0x31},//1    
             new byte[]{0x32, 0x32, 0x32 , 0x32},//2    
             new byte[]{0x33, 0x33, 0x33 , 0x33},//3    
             new byte[]{0x34, 0x34, 0x34 , 0x34},//4    
             new byte[]{0x35, 0x35, 0x35 , 0x35},//5    
             new byte[]{0x36, 0x36, 0x36 , 0x36},//6    
             new byte[]{0x37, 0x37, 0x37 , 0x37},//7    
             new byte[]{0x38, 0x38, 0x38 , 0x38},//8    
             new byte[]{0x39, 0x39, 0x39 , 0x39},//9    
             new byte[]{0x3A, 0x3A, 0x3A , 0x3A},//:    
             new byte[]{0x3B, 0x3B, 0x3B , 0x3B},//;    
             new byte[]{0x3C, 0x3C, 0x3C , 0x3C},//<    
             new byte[]{0x3D, 0x3D, 0x3D , 0x3D},//=    
             new byte[]{0x3E, 0x3E, 0x3E , 0x3E},//>    
             new byte[]{0x3F, 0x3F, 0x3F , 0x3F},//?    
             new byte[]{0xA1, 0x40, 0xA1 , 0xA1},//¡    
             new byte[]{0x41, 0x41, 0x41 , 0x41},//A    
             new byte[]{0x42, 0x42, 0x42 , 0x42},//B    
             new byte[]{0x43, 0x43, 0x43 , 0x43},//C    
             new byte[]{0x44, 0x44, 0x44 , 0x44},//D    
             new byte[]{0x45, 0x45, 0x45 , 0x45},//E    
             new byte[]{0x46, 0x46, 0x46 , 0x46},//F    
             new byte[]{0x47, 0x47, 0x47 , 0x47},//G    
             new byte[]{0x48, 0x48, 0x48 , 0x48},//H    
             new byte[]{0x49, 0x49, 0x49 , 0x49},//I    
             new byte[]{0x4A, 0x4A, 0x4A , 0x4A},//J    
             new byte[]{0x4B, 0x4B, 0x4B , 0x4B},//K    
             new byte[]{0x4C, 0x4C, 0x4C , 0x4C},//L    
             new byte[]{0x4D, 0x4D, 0x4D , 0x4D},//M    
             new byte[]{0x4E, 0x4E, 0x4E , 0x4E},//N    
             new byte[]{0x4F, 0x4F, 0x4F , 0x4F},//O    
             new byte[]{0x50, 0x50, 0x50 , 0x50},//P    
             new byte[]{0x51, 0x51, 0x51 , 0x51},//Q    
             new byte[]{0x52, 0x52, 0x52 , 0x52},//R    
             new byte[]{0x53, 0x53, 0x53 , 0x53},//S    
             new byte[]{0x54, 0x54, 0x54 , 0x54},//T    
             new byte[]{0x55, 0x55, 0x55 , 0x55},//U    
             new byte[]{0x56, 0x56, 0x56 , 0x56},//V    
             new byte[]{0x57, 0x57, 0x57 , 0x57},//W    
             new byte[]{0x58, 0x58, 0x58 , 0x58},//X    
             new byte[]{0x59, 0x59, 0x59 , 0x59},//Y    
             new byte[]{0x5A, 0x5A, 0x5A , 0x5A},//Z    
             new byte[]{0xC4, 0x5B, 0x5B , 0x5B},//Ä    
             new byte[]{0xD6, 0x5C, 0x5C , 0x5C},//Ö    
             new byte[]{0xD1, 0x5D, 0x5F , 0x5F},//Ñ    
             new byte[]{0xDC, 0x5E, 0x5D , 0x5D},//Ü    
             new byte[]{0xA7, 0x5F, 0xA7 , 0x5E},//§    
             new byte[]{0xBF, 0x60, 0xBF , 0x60},//¿    
             new byte[]{0x61, 0x61, 0x61 , 0x61},//a    
             new byte[]{0x62, 0x62, 0x62 , 0x62},//b    
             new byte[]{0x63, 0x63, 0x63 , 0x63},//c    
             new byte[]{0x64, 0x64, 0x64 , 0x64},//d    
             new byte[]{0x65, 0x65, 0x65 , 0x65},//e    
             new byte[]{0x66, 0x66, 0x66 , 0x66},//f    
             new byte[]{0x67, 0x67, 0x67 , 0x67},//g    
             new byte[]{0x68, 0x68, 0x68 , 0x68},//h    
             new byte[]{0x69, 0x69, 0x69 , 0x69},//i    
             new byte[]{0x6A, 0x6A, 0x6A , 0x6A},//j    
             new byte[]{0x6B, 0x6B, 0x6B , 0x6B},//k    
             new byte[]{0x6C, 0x6C, 0x6C , 0x6C},//l    
             new byte[]{0x6D, 0x6D, 0x6D , 0x6D},//m    
             new byte[]{0x6E, 0x6E, 0x6E , 0x6E},//n    
             new byte[]{0x6F, 0x6F, 0x6F , 0x6F},//o    
             new byte[]{0x70, 0x70, 0x70 , 0x70},//p    
             new byte[]{0x71, 0x71, 0x71 , 0x71},//q    
             new byte[]{0x72, 0x72, 0x72 , 0x72},//r    
             new byte[]{0x73, 0x73, 0x73 , 0x73},//s    
             new byte[]{0x74, 0x74, 0x74 , 0x74},//t    
             new byte[]{0x75, 0x75, 0x75 , 0x75},//u    
             new byte[]{0x76, 0x76, 0x76 , 0x76},//v    
             new byte[]{0x77, 0x77, 0x77 , 0x77},//w    
             new byte[]{0x78, 0x78, 0x78 , 0x78},//x    
             new byte[]{0x79, 0x79, 0x79 , 0x79},//y    
             new byte[]{0x7A, 0x7A, 0x7A , 0x7A},//z    
             new byte[]{0xE4, 0x7B, 0x7B , 0x7B},//ä    
             new byte[]{0xF6, 0x7C, 0x7C , 0x7C},//ö    
             new byte[]{0xF1, 0x7D, 0xF1 , 0x1E},//ñ    
             new byte[]{0xFC, 0x7E, 0x7D , 0x7D},//ü    
             new byte[]{0xE0, 0x7F, 0xE0 , 0x7F}//à
        };

        /// <summary>
        /// Each row maps an input byte to the code that follows the escape byte, so these
        /// characters take two output bytes; input 0x80, for example, becomes 0x1B 0x65.
        /// </summary>
        private static readonly byte[][] SpecialCharacters = new byte[][] {
            new byte[] { 0x80, 0x65 },//€
            new byte[] { 0x5B, 0x3C },//[<
            new byte[] { 0x5D, 0x3E },//]>
            new byte[] { 0x7B, 0x28 },//{(
            new byte[] { 0x7D, 0x29 },//})
            new byte[] { 0x5C, 0x2F },//\/
            new byte[] { 0x7E, 0x3D },//~=
            new byte[] { 0x5E, 0x14 }//^NB
        };
        #endregion

        /// <summary>
        /// Konvertiert ein Sting in ein GSM-Byte-Array
        /// </summary>
        /// <param name="isoMsg"></param>
        /// <returns></returns>
        public static byte[] ConvertToGSM7Byte(string isoMsg)
        {
            // Encoding.Default depends on the machine, so the bytes matched against the tables
            // follow the code page in effect. Under a code page where € is not 0x80, for example,
            // the € row never matches. A null string throws here.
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
            // In the worst case every input byte is an extension character needing two bytes, so
            // twice the input length is always enough.
            byte[] gsm7BytePDU = new byte[isoByte.Length * 2];
            // Holds the number of output bytes written so far, which is also the next write
            // position; single-byte codes advance it too.
            int doubleByteCount = 0;
            bool isEscapeCharFound = false;

            for (int isoByteIndex = 0; isoByteIndex < isoByte.Length; isoByteIndex++)
            {
                
                // Reset for each input byte, so a match on the previous byte cannot skip the
                // main-table lookup.
                isEscapeCharFound = false;

                // The extension table is searched first, so a byte present in both tables would
                // take the two-byte escaped form.
                for (int i = 0; i < SpecialCharacters.Length; i++)
                {
                    if (isoByte[isoByteIndex] == SpecialCharacters[i][0])
                    {
                        gsm7BytePDU[doubleByteCount] = SpecialCharIndicator;
                        gsm7BytePDU[doubleByteCount + 1] = SpecialCharacters[i][1];
                        doubleByteCount += 2;
                        isEscapeCharFound = true;
                        break;
                    }
                }
                // Only bytes without an escape form reach the main table. A byte found in neither
                // table produces no output, so a grave accent (0x60) vanishes.
                if (!isEscapeCharFound)
                {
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
            // Copies only the written bytes. For example, input bytes 0x41 0x80 fill three of four
            // slots (0x41, 0x1B, 0x65), giving a result of length 3; empty input gives an empty
            // array.
            byte[] tmpGsm7Byte = new byte[doubleByteCount];
            Array.Copy(gsm7BytePDU, 0, tmpGsm7Byte, 0, doubleByteCount);

            return tmpGsm7Byte;
        }


    }
}
