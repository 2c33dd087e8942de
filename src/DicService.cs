/*
 * Manages dictionary entries kept in one table as roots (IsRoot 1) and child nodes (IsRoot 0),
 * where each node points to its root through ParentId. Roots are listed with paging and filters,
 * added, renamed and switched between valid and invalid. Nodes are read per root, added and
 * edited. Each write stamps the current user's login code and the database time, then commits
 * through SubmitChanges on the shared repository.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BELTETRA.Biz.System;
using BELTETRA.Core;
using BELTETRA.Persistence;
using BELTETRA.QModel.System;
using BELTETRA.Model.System;
using BELTETRA.Core.Tools;
using BELTETRA.Core.Web;
using BELTETRA.Model;
namespace BELTETRA.Biz.System
{
    /// <summary>
    /// 数据字典业务层实现
    /// </summary>
    public class DicService : BaseService<SysDictionaryModel, Sys_Dictionary, int>, IDicService
    {
        public DicService(IRepository<Sys_Dictionary> session) : base(session)
        {

        }

        /// <summary>
        /// 获取根节点
        /// </summary>
        /// <param name="qModel"></param>
        /// <returns></returns>
        public PagedList<SysDictionaryModel> GetPagedRootDictionaries(DictionaryQModel qModel)
        {
            //查询条件
            var queryCondition = _session.GetAll().Where(a => a.IsRoot == 1);
            // The name filter is a substring match on the trimmed input, and it is skipped when
            // the input is null or empty.
            if (!qModel.FieldName.IsNullOrEmpty())
            {
                queryCondition = queryCondition.Where(a => a.FieldName.Contains(qModel.FieldName.Trim()));
            }
            // IsValid arrives as text and is converted with ToInt before it is compared with the
            // stored flag; an empty value leaves roots of both states in the result.
            if (!qModel.IsValid.IsNullOrEmpty())
                queryCondition = queryCondition.Where(a => a.IsValid == qModel.IsValid.ToInt());


            // The filtered query is paged by the index and size in the query model, then mapped
            // into a PagedList of models.
            return queryCondition.ToPagedList(qModel.PagedSetting.PagedIndex, qModel.PagedSetting.PagedSize).ToMapList(new PagedList<SysDictionaryModel>());
        }

        /// <summary>
        /// 添加根节点
        /// </summary>
        /// <param name="model"></param>
        public void AddRootDictionary(SysDictionaryModel model)
        {
            // The flags are set here, so any IsRoot or IsValid sent by the caller is ignored and a
            // new root always starts valid.
            model.IsRoot = 1;
            model.IsValid = 1;
            model.CreatedBy = GlobalContext.Current.UserInfo.Logincode;
            model.CreatedDate = DBTools.GetSysDate();
            _session.Add(model.ToMap(new Sys_Dictionary()));
            _session.SubmitChanges();
        }

        /// <summary>
        /// 更新根节点
        /// </summary>
        /// <param name="model"></param>
        public void UpdateRootDictionary(SysDictionaryModel model)
        {
            // Only the name and remark are copied onto the loaded entity; the valid flag changes
            // only through LogicDelete.
            Sys_Dictionary entity = _session.GetById(model.Id);
            entity.ModifiedBy =GlobalContext.Current.UserInfo.Logincode;
            entity.ModifiedDate =DBTools.GetSysDate();
            entity.FieldName = model.FieldName;
            entity.Remark = model.Remark;
            _session.SubmitChanges();

        }

        /// <summary>
        ///  禁用根节点
        /// </summary>
        /// <param name="id">根节点ID</param>
        /// <param name="isValid"></param>
        public void LogicDelete(int id,int isValid)
        {
            Sys_Dictionary entity = _session.GetById(id);
            // The flag is flipped from the state the caller passes in, not from the stored value:
            // isValid 1 stores 0 and disables the entry, while isValid 0 stores 1 and enables it
            // again.
            if (isValid == 0)
                entity.IsValid = 1;
            else
                entity.IsValid = 0;
            _session.SubmitChanges();
        }

        /// <summary>
        /// 获取节点数据集
        /// </summary>
        /// <param name="rootId"></param>
        /// <returns></returns>
        public IList<SysDictionaryModel> GetNodesDictoriesByRoot(int rootId)
        {

            IList<SysDictionaryModel> nodes = new List<SysDictionaryModel>();
             // Only valid child nodes of the given root are returned, so nodes disabled through
             // LogicDelete drop out; the list is empty when none match.
             _session.GetAll().Where(a => a.IsRoot == 0&&a.IsValid==1&&a.ParentId==rootId).ToList().ToMapList(nodes);
            return nodes;
        }

        /// <summary>
        /// 添加节点
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        public int AddNodesDictionary(SysDictionaryModel model)
        {
            // ParentId is taken from the model unchanged, and that is what ties the node to its
            // root for GetNodesDictoriesByRoot.
            model.IsRoot = 0;
            model.IsValid = 1;
            model.CreatedBy = GlobalContext.Current.UserInfo.Logincode;
            model.CreatedDate = DBTools.GetSysDate();
            _session.Add(model.ToMap(new Sys_Dictionary()));
            _session.SubmitChanges();
            // The result is a fixed 1 after the commit.
            return 1;
        }

        /// <summary>
        /// 更新节点
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        public int UpdateNodesDictionary(SysDictionaryModel model)
        {
            // Only Remark and Value are changed; the modified stamps take the current user and time.
            Sys_Dictionary entity = _session.GetById(model.Id);
            entity.Remark = model.Remark;
            entity.Value = model.Value;
            entity.ModifiedBy = GlobalContext.Current.UserInfo.Logincode;
            entity.ModifiedDate = DBTools.GetSysDate();
            _session.SubmitChanges();
            return 1;
        }

        public bool CheckDataIsExists(string value)
        {
            // The trimmed value is matched exactly against FieldName over every row, roots and
            // nodes alike, so this reports true if any entry already has that name.
            var list = _session.GetAll().Where(a => a.FieldName == value.Trim()).ToList();
            if (list.Count > 0)
                return true;
            else
                return false;
        }
    }
}
