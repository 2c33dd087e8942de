/*
 * Carries dictionary query filters plus a nested paging object.
 */
namespace BELTETRA.QModel.System
{
    /// <summary>
    /// 数据字典查询条件
    /// </summary>
    public class DictionaryQModel
    {
        public string FieldName { get; set; }
        public string IsValid { get; set; }
        /// <summary>
        /// Initialised here so a new query starts with a non-null PagedSetting whose index and size
        /// are both 0.
        /// </summary>
        public PagedSetting PagedSetting { get; set; } = new PagedSetting();
    }

    /// <summary>
    /// 分页设置: PagedIndex counts from 1
    /// </summary>
    public class PagedSetting
    {
        public int PagedIndex { get; set; }
        public int PagedSize { get; set; }
    }
}
