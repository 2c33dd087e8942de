/*
 * Runs one pass through the services against a fresh SQLite file. It seeds an admin login with its
 * employee and a member account, each password stored through Security.ToEncrypt, then logs in as
 * admin and keeps the filled model in GlobalContext on state 0. It then adds a Color root with two
 * child nodes, lists the nodes with their creator, and logs in the member by email. The dictionary
 * rows are added only after GlobalContext is set, the same order the dictionary tests use before
 * they expect CreatedBy to be the login code.
 */
using System;
using System.IO;
using System.Linq;
using BELTETRA.Biz.System;
using BELTETRA.Core;
using BELTETRA.Core.Tools;
using BELTETRA.Model.Member;
using BELTETRA.Model.System;
using BELTETRA.Persistence;

namespace BELTETRA.Example
{
    /// <summary>
    /// A caller of the services
    /// </summary>
    public static class Program
    {
        public static void Main()
        {
            // Removes the previous run's file so EnsureCreated builds a fresh schema; otherwise
            // the fixed key "A1" would already exist and SaveChanges would fail.
            File.Delete("example.db");
            var context = new DataContext("Data Source=example.db");
            context.Login.Add(new Login { LoginId = Guid.NewGuid(), Logincode = "admin", Password = Security.ToEncrypt("admin123"), Employee = new Employee { EmployeeId = Guid.NewGuid(), Name = "Ann" } });
            context.Mem_Account.Add(new Mem_Account { AccountId = "A1", LoginName = "bob", LoginEmail = "bob@mail", Password = Security.ToEncrypt("bob123"), MemberId = "M1" });
            context.SaveChanges();

            var login = new LoginModel { Logincode = "admin", Password = "admin123" };
            // The model goes in by ref and comes back filled, including the employee's Name. The
            // tests expect 0 for success, 1 for an unknown code and 2 for a wrong password.
            int state = new UserService(new Repository<Login>(context)).LoginValidate(ref login);
            Console.WriteLine("User login: " + state + ", " + login.Name);
            if (state == 0)
                GlobalContext.Current.UserInfo = login;

            var dictionary = new DicService(new Repository<Sys_Dictionary>(context));
            dictionary.AddRootDictionary(new SysDictionaryModel { FieldName = "Color" });
            // AddRootDictionary returns nothing, so the new id is read back by name; Single throws
            // if there is no "Color" row or more than one.
            int rootId = context.Sys_Dictionary.Single(a => a.FieldName == "Color").Id;
            dictionary.AddNodesDictionary(new SysDictionaryModel { FieldName = "Red", Value = "#f00", ParentId = rootId });
            dictionary.AddNodesDictionary(new SysDictionaryModel { FieldName = "Blue", Value = "#00f", ParentId = rootId });
            foreach (SysDictionaryModel node in dictionary.GetNodesDictoriesByRoot(rootId))
                Console.WriteLine("Color: " + node.FieldName + " = " + node.Value + " by " + node.CreatedBy);

            var account = new AccountModel { LoginName = "bob@mail", Password = "bob123" };
            var member = new UserAccountService(new Repository<Mem_Account>(context)).LoginValidate(ref account);
            Console.WriteLine("Member login: " + member.State + ", " + member.memberId);
        }
    }
}
