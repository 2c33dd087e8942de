/*
 * Looks up one employee, as an EmployeeModel, by its id or by its name.
 */
using System;
using BELTETRA.Model.System;

namespace BELTETRA.Biz.System
{
    /// <summary>
    /// 员工业务层接口
    /// </summary>
    public interface IEmployeeService
    {
        EmployeeModel GetEmployeeByID(Guid id);
        EmployeeModel GetEmployeeByName(string name);
    }
}
