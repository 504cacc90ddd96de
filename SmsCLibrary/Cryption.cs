/*
 * Turns strings into Base64 ciphertext and back using Rijndael with 256-bit blocks and keys, built
 * from the key and IV strings set in the constructor. Each Encrypt or Decrypt call builds a new
 * algorithm object and reassigns the shared stream fields. Nothing carries over between calls
 * except the key and IV bytes. The config classes call it only for non-empty values.
 */
using System;
using System.IO;
using System.Security.Cryptography;
using System.Runtime.InteropServices;

namespace SmsCLibrary
{
    [ClassInterface(ClassInterfaceType.None)]
    public class Cryption : Singleton<Cryption>
    {
        private RijndaelManaged Algorithm;
        MemoryStream memStream;
        ICryptoTransform EncryptorDecryptor;
        CryptoStream crStream;
        StreamWriter strWriter;
        StreamReader strReader;

        private string m_key;
        private string m_iv;
        private byte[] key;
        private byte[] iv;

        byte[] pwd_byte;
        

        public Cryption()
        {
            this.key = new byte[32];
            this.iv = new byte[32];
            this.m_iv = "CRYPTION-IV-PLACEHOLDER-32-CHARS";
            this.m_key = "CRYPTION-KEY-PLACEHOLDER-32CHARS";

            // Each character becomes one byte, so both strings must be at most 32 characters with
            // code points below 256; a shorter string leaves trailing zero bytes.
            for (int i = 0; i < m_key.Length; i++)
            {
                this.key[i] = Convert.ToByte(m_key[i]);
            }

            for (int i = 0; i < m_iv.Length; i++)
            {
                this.iv[i] = Convert.ToByte(m_iv[i]);
            }
        }

        public string Encrypt(string s)
        {
            Algorithm = new RijndaelManaged();
            // A 256-bit block needs the 32-byte IV built in the constructor. Decrypt must use the
            // same sizes, or stored values cannot be read back.
            Algorithm.BlockSize = 256;
            Algorithm.KeySize = 256;

            memStream = new MemoryStream();
            EncryptorDecryptor = Algorithm.CreateEncryptor(key, iv);

            crStream = new CryptoStream(memStream, EncryptorDecryptor, CryptoStreamMode.Write);
            strWriter = new StreamWriter(crStream);

            strWriter.Write(s);

            strWriter.Flush();
            // FlushFinalBlock writes the padded last block; without it the ciphertext is
            // incomplete. The output is a multiple of 32 bytes, so a 5-character password gives 32
            // bytes and 44 Base64 characters.
            crStream.FlushFinalBlock();

            pwd_byte = new byte[memStream.Length];
            memStream.Position = 0;
            memStream.Read(pwd_byte, 0, pwd_byte.Length);

            return Convert.ToBase64String(pwd_byte);
        }

        public string Decrypt(string s)
        {
            Algorithm = new RijndaelManaged();
            Algorithm.BlockSize = 256;
            Algorithm.KeySize = 256;

            EncryptorDecryptor = Algorithm.CreateDecryptor(key, iv);
            // Text that is not valid Base64 throws FormatException here, before any decryption
            // happens.
            byte[] cryptoByte = Convert.FromBase64String(s);
            MemoryStream ms = new MemoryStream(cryptoByte);
            ms.Position = 0;
            CryptoStream cs = new CryptoStream(ms, EncryptorDecryptor, CryptoStreamMode.Read);
            strReader = new StreamReader(cs);
            return strReader.ReadToEnd();
        }
    }
}
