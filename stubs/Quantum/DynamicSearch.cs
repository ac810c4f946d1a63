// Stand-in for the Quantum framework's dynamic search (Quantum.FrameWorkCore.EFEx.DynamicSearch),
// which can't be had: the search parameters that this library hands to the RoleManage service.
using System.Collections.Generic;
using Quantum.FrameWorkCore.EFEx.DynamicSearch.Model;

namespace Quantum.FrameWorkCore.EFEx.DynamicSearch
{
    public class SearchParameters
    {
        public PageInfo PageInfo { get; } = new PageInfo();

        public QueryModel QueryModel { get; set; } = new QueryModel();
    }

    public class PageInfo
    {
        public int CurrentPage { get; set; } = 1;

        public int PageSize { get; set; } = 20;

        public string SortField { get; set; }
    }
}

namespace Quantum.FrameWorkCore.EFEx.DynamicSearch.Model
{
    public class QueryModel
    {
        public List<ConditionItem> Items { get; set; } = new List<ConditionItem>();
    }

    public class ConditionItem
    {
        public ConditionItem()
        {
        }

        public ConditionItem(string field, QueryMethod method, object value)
        {
            Field = field;
            Method = method;
            Value = value;
        }

        public string Field { get; set; }

        public QueryMethod Method { get; set; }

        public object Value { get; set; }
    }

    public enum QueryMethod
    {
        Equal,
        EqualTo,
        In
    }
}

namespace Quantum.FrameWorkCore.EFEx
{
    public enum SaveAction
    {
    }
}
