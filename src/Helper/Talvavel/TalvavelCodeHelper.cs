/*
 * Reads a system code string from the Windows CE kernel and maps it to an enum value.
 * GetTalvavelCodeID calls GetTalvavelCode, which builds a control code and fills a 20-byte buffer
 * through KernelIoControl before converting it to a string.
 */
using System;
using System.Runtime.InteropServices;

namespace Helper.Talvavel
{
    public class TalvavelCodeHelper
    {
        #region Get TalvavelCode ID

        private const uint IOCTL_GET_SYS_CODE = 257;
        private const uint METHOD_BUFFERED = 0;
        private const uint FILE_ANY_ACCESS = 0;
        [DllImport("coredll.dll", SetLastError = true)]
        static extern Boolean KernelIoControl(
        UInt32 dwIoControlCode,
        IntPtr lpInBuf,
        Int32 nInBufSize,
        Byte[] lpOutBuf,
        Int32 nOutBufSize,
        ref Int32 lpBytesReturned);
        /// <summary>
        /// Packs the fields as device type from bit 16, access from bit 14, function from bit 2 and
        /// method in the low bits; for example 257, 3112, 0, 0 gives 16842752 + 12448 = 16855200.
        /// </summary>
        private static UInt32 CTL_CODE(UInt32 DeviceType, UInt32 Function, UInt32 Method, UInt32 Access)
        {
            return ((DeviceType) << 16) | ((Access) << 14) | ((Function) << 2) | (Method);
        }
        public TalvavelCodeHelper()
        {
        }

        public static TalvavelCodeIDEnum GetTalvavelCodeID()
        {
            String id = GetTalvavelCode();
            // Comparison is exact and case-sensitive; any other string returns UnKnow.
            if (id.Equals("CLSWDIV6160"))
                return TalvavelCodeIDEnum.CLSWDIV6160;

            return TalvavelCodeIDEnum.UnKnow;
        }
        private static String GetTalvavelCode()
        {
            Byte[] IDBuffer = new Byte[20];
            int IDBufferLen = IDBuffer.Length;
            int returnedByte = 0;
            UInt32 IOCTL;
            IOCTL = CTL_CODE(IOCTL_GET_SYS_CODE, 3112, METHOD_BUFFERED, FILE_ANY_ACCESS);
            Boolean ret = KernelIoControl(IOCTL, IntPtr.Zero, 0, IDBuffer, IDBufferLen, ref returnedByte);
            String strSystemCode = ASCIIEncodingHelper.UnicodeString(IDBuffer);
            return strSystemCode;
        }
        #endregion
    }

}
