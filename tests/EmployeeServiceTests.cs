/*
 * Tests employee lookups on three seeded rows: Ann with a known id and two employees named Bob.
 */
using System;
using BELTETRA.Biz.System;
using BELTETRA.Persistence;
using Xunit;

namespace BELTETRA.Tests
{
    public class EmployeeServiceTests : DbTest
    {
        private readonly Guid _id = Guid.NewGuid();

        public EmployeeServiceTests()
        {
            var context = Open();
            // The two rows named Bob are there so the name lookup finds more than one match.
            context.Employee.AddRange(new Employee { EmployeeId = _id, Name = "Ann" },
                new Employee { EmployeeId = Guid.NewGuid(), Name = "Bob" }, new Employee { EmployeeId = Guid.NewGuid(), Name = "Bob" });
            context.SaveChanges();
        }

        private EmployeeService Service()
        {
            return new EmployeeService(new Repository<Employee>(Open()));
        }

        [Fact]
        public void GetEmployeeByID_FindsTheEmployee()
        {
            Assert.Equal("Ann", Service().GetEmployeeByID(_id).Name);
        }

        [Fact]
        public void GetEmployeeByName_FindsTheEmployee()
        {
            Assert.Equal(_id, Service().GetEmployeeByName("Ann").EmployeeId);
        }

        [Fact]
        public void GetEmployeeByName_NullForNobodyThrowsForTwo()
        {
            Assert.Null(Service().GetEmployeeByName("Cid"));
            // The test expects null when no name matches and InvalidOperationException when two
            // do.
            Assert.Throws<InvalidOperationException>(() => Service().GetEmployeeByName("Bob"));
        }
    }
}
