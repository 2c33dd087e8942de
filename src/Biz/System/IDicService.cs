/*
 * Covers a two-level data dictionary: paged, filtered lists of roots, child nodes under a root,
 * edits to each, switching an entry on or off, and a check that a name exists.
 */
using System.Collections.Generic;
using BELTETRA.Core.Web;
using BELTETRA.Model.System;
using BELTETRA.QModel.System;

namespace BELTETRA.Biz.System
{
    /// <summary>
    /// 数据字典业务层接口
    /// </summary>
    public interface IDicService
    {
        PagedList<SysDictionaryModel> GetPagedRootDictionaries(DictionaryQModel qModel);
        void AddRootDictionary(SysDictionaryModel model);
        void UpdateRootDictionary(SysDictionaryModel model);
        /// <summary>
        /// The tests expect the stored IsValid to be the opposite of the value passed: 1 stores 0,
        /// and 0 stores 1.
        /// </summary>
        void LogicDelete(int id, int isValid);
        IList<SysDictionaryModel> GetNodesDictoriesByRoot(int rootId);
        int AddNodesDictionary(SysDictionaryModel model);
        int UpdateNodesDictionary(SysDictionaryModel model);
        bool CheckDataIsExists(string value);
    }
}
