using BELTETRA.Model.System;

namespace BELTETRA.Core
{
    /// <summary>
    /// 全局上下文: the logged-in user, set by the caller after a successful login
    /// </summary>
    public class GlobalContext
    {
        public static GlobalContext Current { get; } = new GlobalContext();

        public LoginModel UserInfo { get; set; }
    }
}
