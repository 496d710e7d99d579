using System;

namespace AppLock.Helper.Talvavel.System
{
    public class BackLightController
    {
        /// <summary>
        /// Messages of the exceptions a driver throws.
        /// </summary>
        public class ErrorMsg
        {
            public const string ERR_FUNC_NOT_SUPPORT = "Function Not Support!";
        }
    }
}
