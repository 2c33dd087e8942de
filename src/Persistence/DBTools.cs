using System;

namespace BELTETRA.Persistence
{
    /// <summary>
    /// 数据库工具
    /// </summary>
    public static class DBTools
    {
        /// <summary>
        /// 系统当前时间
        /// </summary>
        public static DateTime GetSysDate()
        {
            return DateTime.Now;
        }
    }
}
