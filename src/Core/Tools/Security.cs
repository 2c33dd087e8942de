using System;
using System.Security.Cryptography;
using System.Text;

namespace BELTETRA.Core.Tools
{
    /// <summary>
    /// 密码加密
    /// </summary>
    public static class Security
    {
        /// <summary>
        /// 加密: MD5 as hex, the form in which passwords are stored
        /// </summary>
        public static string ToEncrypt(string value)
        {
            return Convert.ToHexString(MD5.HashData(Encoding.UTF8.GetBytes(value)));
        }
    }
}
