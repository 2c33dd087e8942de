/*
 * Holds one data dictionary entry with its creation and modification audit fields, with flags
 * stored as ints rather than bools.
 */
using System;

namespace BELTETRA.Persistence
{
    /// <summary>
    /// 数据字典: a root (IsRoot 1) or a child node under ParentId
    /// </summary>
    public class Sys_Dictionary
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
        public string ModifiedBy { get; set; }
        /// <summary>
        /// Nullable, unlike CreatedDate, so an entry can exist with no modification time.
        /// </summary>
        public DateTime? ModifiedDate { get; set; }
    }
}
