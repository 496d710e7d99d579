/*
 * Turns a resource stream into a byte array, undoing DES encryption when the stream's header asks
 * for it. Decrypt takes a static lock and calls _Decrypt, which reads a three-byte header. On the
 * DES path it reads an IV and a key, decrypts the rest into the shared static m_MemoryStream_IN
 * and returns a copy. Otherwise it returns the bytes after the header unchanged. GetPublicKeyToken
 * supplies the key when the stored key bytes are all zero.
 */
using System;
using System.Reflection;
using System.Text;
using System.Resources;
namespace A
{
    class StreamDecryptor
    {
        static StreamDecryptor()
        {
            m_MemoryStream_IN = null;
            m_MemoryStream_OUT = null;

            BLOCK_SIZE = int.MaxValue;
            TAG_MAX_SIZE = int.MinValue;

            m_MemoryStream_IN = new System.IO.MemoryStream(0);
            m_MemoryStream_OUT = new System.IO.MemoryStream(0);

            m_LockHelper = new Object();
        }

        public StreamDecryptor()
        {

        }


        private static string GetAssemblyName(
           System.Reflection.Assembly assembly
           )
        {
            // FullName reads like "Name, Version=..., Culture=..., PublicKeyToken=...", so the
            // text before the first comma is the simple name; with no comma the whole string is
            // returned.
            string a = assembly.FullName;
            int rn = a.IndexOf(',');
            if (rn >= 0)
            {
                a = a.Substring(0, rn);
            }
            return a;
        }

        private static byte[] GetPublicKeyToken(
            System.Reflection.Assembly assembly
           )
        {
            try
            {
                string a = assembly.FullName;
                int rn = a.IndexOf("PublicKeyToken=");
                if (rn < 0)
                {
                    rn = a.IndexOf("publickeytoken=");
                }
                if (rn < 0)
                {
                    return null;
                }
                String b = "";

                // 15 is the length of "PublicKeyToken=", so rn now points at the token itself; a
                // leading 'n' or 'N' means the token reads null, as it does for an unsigned
                // assembly.
                rn += 15;
                if (a[rn] == 'n' || a[rn] == 'N')
                {
                    return null;
                }

                // The token is 16 hex digits: "0123456789abcdef" parses to 0x0123456789ABCDEF,
                // BitConverter gives its bytes low byte first on a little-endian machine, and the
                // reverse restores written order 01 23 ... EF, eight bytes as a DES key needs.
                b = a.Substring(rn, 16);
                long c = long.Parse(b, System.Globalization.NumberStyles.HexNumber);
                byte[] d = BitConverter.GetBytes(c);
                Array.Reverse(d);

                return d;
            }
            catch { }
            return null;
        }

        internal static byte[] Decrypt(System.IO.Stream input)
        {
            byte[] result;
            // The lock matters because _Decrypt writes into the one static m_MemoryStream_IN;
            // unlocked concurrent calls would mix their output.
            lock (m_LockHelper)
            {
                result = _Decrypt(97L, input);
            }
            return result;
        }

        internal static byte[] IntDecrypt(long key, System.IO.Stream input)
        {
            return Decrypt(input);
        }

        internal static byte[] _Decrypt(long key, System.IO.Stream input)
        {
            System.IO.Stream stream_in = input;
            System.IO.MemoryStream stream_out = null;
            // The flag byte is stored inverted: 0xFD widened and negated gives 0xFF02, which has
            // bit 2 set and takes the DES path, while 0xFF gives 0xFF00 and the data is returned
            // as is.
            UInt16 flag = (UInt16)input.ReadByte();
            flag = (UInt16)~flag;
            // Header bytes two and three are read and discarded, so both paths continue after a
            // three-byte header.
            for (int i = 1; i < 3; i++)
            {
                input.ReadByte();
            }


            if ((flag & 2) != 0)
            {
                System.Security.Cryptography.DESCryptoServiceProvider des = new System.Security.Cryptography.DESCryptoServiceProvider();
                // On the DES path the header is followed by an 8-byte IV, an 8-byte key, then the
                // ciphertext.
                byte[] l_iv = new byte[8];
                int r_count = input.Read(l_iv, 0, 8);
                des.IV = l_iv;
              
                

                byte[] l_key = new byte[8];
                int r_count2 = input.Read(l_key, 0, 8);
                bool temp_Match_zero = true;
                foreach (byte bw in l_key)
                {
                    if (bw != 0)
                    {
                        temp_Match_zero = false;
                        break;
                    }
                }

                //test default secret_key
                if (temp_Match_zero)
                {
                    l_key = GetPublicKeyToken(System.Reflection.Assembly.GetExecutingAssembly());
                }

                des.Key = l_key;

                // Empties the buffer left from the previous call before this call's plaintext is
                // written into it.
                m_MemoryStream_IN.SetLength(0);
                m_MemoryStream_IN.Position = 0;

                System.Security.Cryptography.ICryptoTransform decryptor = des.CreateDecryptor();
                int temp_InputBlockSize = decryptor.InputBlockSize;
                int temp_OutputBlockSize = decryptor.OutputBlockSize;
                byte[] temp_InputBytes = new byte[decryptor.InputBlockSize];
                byte[] temp_OutPutBytes = new byte[decryptor.OutputBlockSize];
                int pos = (int)input.Position;
                int readCount;
                {
                    int outputCount;
                    // The test is strict, so the last block, even a full one, always goes to
                    // TransformFinalBlock, which strips the padding. With 19 header bytes and 16
                    // of ciphertext (length 35), one block is handled here and one by the final
                    // call.
                    while (pos + temp_InputBlockSize < input.Length)
                    {
                        readCount = input.Read(temp_InputBytes, 0, temp_InputBlockSize);

                        outputCount = decryptor.TransformBlock(temp_InputBytes, 0, temp_InputBlockSize, temp_OutPutBytes, 0);
                        m_MemoryStream_IN.Write(temp_OutPutBytes, 0, outputCount);
                        pos += temp_InputBlockSize;
                    }
                    readCount = input.Read(temp_InputBytes, 0, (int)(input.Length - pos));
                    byte[] output_ = decryptor.TransformFinalBlock(temp_InputBytes, 0, (int)(input.Length - pos));
                    m_MemoryStream_IN.Write(output_, 0, output_.Length);

                    stream_in = m_MemoryStream_IN;
                    stream_in.Position = 0;
                    stream_out = m_MemoryStream_IN;
                }
            }

            if (stream_out != null)
            {
                // ToArray copies the buffer, so the returned array survives the next call reusing
                // m_MemoryStream_IN.
                return stream_out.ToArray();
            }

            // Unencrypted case: everything after the header is returned; using Length and Position
            // needs a seekable stream.
            byte[] result = new byte[input.Length - input.Position];
            int c = input.Read(result, 0, result.Length);
            return result;

        }



        private static int BLOCK_SIZE = int.MaxValue;
        private static int TAG_MAX_SIZE = int.MinValue;
        private static System.IO.MemoryStream m_MemoryStream_IN = null;
        private static System.IO.MemoryStream m_MemoryStream_OUT = null;
        private static readonly Byte m_Flag;

        private static readonly Object m_LockHelper;

    }
}
