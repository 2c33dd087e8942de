/*
 * Holds an employee's id and name as returned by the employee service.
 */
using System;

namespace BELTETRA.Model.System
{
    /// <summary>
    /// 员工模型
    /// </summary>
    public class EmployeeModel
    {
        public Guid EmployeeId { get; set; }
        public string Name { get; set; }
    }
}
