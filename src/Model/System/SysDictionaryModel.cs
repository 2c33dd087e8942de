/*
 * Holds one data dictionary entry, either a root or a child node. The tests find IsRoot 1 on roots
 * and 0 on nodes, and IsValid 1 while enabled.
 */
using System;

namespace BELTETRA.Model.System
{
    /// <summary>
    /// 数据字典模型
    /// </summary>
    public class SysDictionaryModel
    {
        public int Id { get; set; }
        public string FieldName { get; set; }
        public string Value { get; set; }
        public string Remark { get; set; }
        public int IsRoot { get; set; }
        public int IsValid { get; set; }
        public int ParentId { get; set; }
        public string CreatedBy { get; set; }
        public DateTime CreatedDate { get; set; }
    }
}
