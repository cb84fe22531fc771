/*
 * Carries paging, sorting and result-type options for a query.
 */
namespace Pelnetor.SDK.Common.Core
{
    public class QueryModifiers
    {
        public int MaxEntitiesPerMessage { get; set; }
        public int RecordLimit { get; set; }
        public bool IgnoreSkip { get; set; }
        public int RecordsToSkip { get; set; }
        public string SortFieldAscend { get; set; }
        public string SortFieldDescend { get; set; } 
        public string ReturnStrongType { get; set; }

        public QueryModifiers()
        {
            // Both counts default to int.MaxValue and the skip to zero, so an untouched instance
            // puts no practical cap on entities or records.
            MaxEntitiesPerMessage = int.MaxValue;
            RecordLimit = int.MaxValue;
            RecordsToSkip = 0;
            IgnoreSkip = false;
        }
    }
}
