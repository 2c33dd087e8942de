/*
 * Stored staff login. EmployeeId with the Employee navigation forms the foreign key, so saving a
 * Login with a new Employee inserts both.
 */
using System;

namespace BELTETRA.Persistence
{
    /// <summary>
    /// 系统用户登录
    /// </summary>
    public class Login
    {
        public Guid LoginId { get; set; }
        public string Logincode { get; set; }
        public string Password { get; set; }
        public Guid EmployeeId { get; set; }
        public Employee Employee { get; set; }
    }
}
