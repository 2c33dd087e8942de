/*
 * Tests the dictionary service on a private database. Each helper opens its own context, so Stored
 * and the Single lookups read saved rows rather than copies the service still tracks. Names are
 * unique within each test because the helpers find ids by name with Single.
 */
using System.Linq;
using BELTETRA.Biz.System;
using BELTETRA.Core;
using BELTETRA.Model.System;
using BELTETRA.Persistence;
using BELTETRA.QModel.System;
using Xunit;

namespace BELTETRA.Tests
{
    public class DicServiceTests : DbTest
    {
        public DicServiceTests()
        {
            // Sets the shared static current user; the stamp tests expect "admin" in CreatedBy and
            // ModifiedBy.
            GlobalContext.Current.UserInfo = new LoginModel { Logincode = "admin" };
        }

        private DicService Service()
        {
            return new DicService(new Repository<Sys_Dictionary>(Open()));
        }

        private int AddRoot(string name)
        {
            // IsValid is passed as 0 here, but the stamp test expects 1 to be stored, so the
            // service sets it.
            Service().AddRootDictionary(new SysDictionaryModel { FieldName = name, IsValid = 0 });
            return Open().Sys_Dictionary.Single(a => a.FieldName == name).Id;
        }

        private int AddNode(int rootId, string name)
        {
            // IsRoot is passed as 1, but the node test expects 0 to be stored.
            Service().AddNodesDictionary(new SysDictionaryModel { FieldName = name, Value = name, ParentId = rootId, IsRoot = 1 });
            return Open().Sys_Dictionary.Single(a => a.FieldName == name).Id;
        }

        private Sys_Dictionary Stored(int id)
        {
            return Open().Sys_Dictionary.Find(id);
        }

        [Fact]
        public void GetPagedRootDictionaries_FiltersByNamePart()
        {
            AddRoot("Color");
            AddNode(AddRoot("Size"), "Colored");
            // The spaces must be trimmed, and "Col" must match part of a name. "Colored" is a
            // node, so it is left out even though it matches.
            var query = new DictionaryQModel { FieldName = " Col ", PagedSetting = { PagedIndex = 1, PagedSize = 10 } };
            Assert.Equal("Color", Assert.Single(Service().GetPagedRootDictionaries(query)).FieldName);
        }

        [Fact]
        public void GetPagedRootDictionaries_FiltersByIsValidAndCountsTotalBeforePaging()
        {
            AddRoot("A");
            AddRoot("B");
            // LogicDelete with 1 disables C, leaving A and B enabled.
            Service().LogicDelete(AddRoot("C"), 1);
            var query = new DictionaryQModel { IsValid = "1", PagedSetting = { PagedIndex = 2, PagedSize = 1 } };
            var page = Service().GetPagedRootDictionaries(query);
            Assert.Equal(2, page.TotalCount);
            // A and B match, so TotalCount is 2. Page 2 of size 1 skips one row and returns B.
            Assert.Equal("B", Assert.Single(page).FieldName);
            query.IsValid = "x";
            query.PagedSetting.PagedIndex = 1;
            // With "x" the test expects only the disabled root C, so text that is not a number
            // filters like 0.
            Assert.Equal("C", Assert.Single(Service().GetPagedRootDictionaries(query)).FieldName);
        }

        [Fact]
        public void AddRootDictionary_StoresEnabledRootStamped()
        {
            var root = Stored(AddRoot("Color"));
            Assert.Equal(new[] { 1, 1 }, new[] { root.IsRoot, root.IsValid });
            Assert.Equal("admin", root.CreatedBy);
        }

        [Fact]
        public void UpdateRootDictionary_ChangesNameAndRemark()
        {
            int id = AddRoot("Color");
            Service().UpdateRootDictionary(new SysDictionaryModel { Id = id, FieldName = "Colour", Remark = "r" });
            var root = Stored(id);
            Assert.Equal(new[] { "Colour", "r", "admin" }, new[] { root.FieldName, root.Remark, root.ModifiedBy });
        }

        [Fact]
        public void LogicDelete_StoresTheOppositeState()
        {
            int id = AddRoot("Color");
            Service().LogicDelete(id, 1);
            Assert.Equal(0, Stored(id).IsValid);
            Service().LogicDelete(id, 0);
            Assert.Equal(1, Stored(id).IsValid);
        }

        [Fact]
        public void GetNodesDictoriesByRoot_ListsEnabledChildrenOfTheRoot()
        {
            int root = AddRoot("Color");
            AddNode(root, "Red");
            // Blue is disabled and Big sits under another root, so only Red remains.
            Service().LogicDelete(AddNode(root, "Blue"), 1);
            AddNode(AddRoot("Size"), "Big");
            Assert.Equal("Red", Assert.Single(Service().GetNodesDictoriesByRoot(root)).Value);
        }

        [Fact]
        public void AddNodesDictionary_StoresEnabledNodeUnderRoot()
        {
            int root = AddRoot("Color");
            var node = Stored(AddNode(root, "Red"));
            Assert.Equal(new[] { 0, 1, root }, new[] { node.IsRoot, node.IsValid, node.ParentId });
        }

        [Fact]
        public void UpdateNodesDictionary_ChangesValueAndRemark()
        {
            int id = AddNode(AddRoot("Color"), "Red");
            // FieldName "x" is passed too; the assertion below expects the name to stay "Red".
            Service().UpdateNodesDictionary(new SysDictionaryModel { Id = id, Value = "#f00", Remark = "r", FieldName = "x" });
            var node = Stored(id);
            Assert.Equal(new[] { "#f00", "r", "Red" }, new[] { node.Value, node.Remark, node.FieldName });
        }

        [Fact]
        public void CheckDataIsExists_MatchesTrimmedName()
        {
            AddRoot("Color");
            Assert.True(Service().CheckDataIsExists(" Color "));
            // The match must be exact after trimming; part of a name does not count.
            Assert.False(Service().CheckDataIsExists("Col"));
        }
    }
}
