namespace BELTETRA.Core.Tools
{
    /// <summary>
    /// 字符串工具
    /// </summary>
    public static class StringExtensions
    {
        public static bool IsNullOrEmpty(this string value)
        {
            return string.IsNullOrEmpty(value);
        }

        /// <summary>
        /// 转为整数; text that is not a number gives 0
        /// </summary>
        public static int ToInt(this string value)
        {
            int result;
            return int.TryParse(value, out result) ? result : 0;
        }
    }
}
