using System;
using System.Collections.Generic;
using Pelnetor.SDK.Common.Interfaces;

namespace Pelnetor.SDK.UI.WPF.Common.Core
{
    /// <summary>
    /// The filters of an entity type, each under a category and filter id with a key (e.g. the
    /// manufacturer a camera model is listed under).
    /// </summary>
    public class EntityFilter : IEntityFilter
    {
        private readonly Dictionary<(Guid, Guid), (Delegate Filter, string Key)> _filters = new Dictionary<(Guid, Guid), (Delegate, string)>();

        public void AddFilter<T>(Guid filterCategoryId, Guid filterId, Func<T, bool> filter, string filterKey)
        {
            _filters[(filterCategoryId, filterId)] = (filter, filterKey);
        }

        public string GetFilterKey(Guid filterCategoryId, Guid filterId) =>
            _filters.TryGetValue((filterCategoryId, filterId), out var entry) ? entry.Key : null;

        /// <summary>
        /// Runs the filter on the value; with no filter of that type, noFilterValue is the answer.
        /// </summary>
        public bool Filter<T>(Guid filterCategoryId, Guid filterId, T filterValue, bool noFilterValue = false) =>
            _filters.TryGetValue((filterCategoryId, filterId), out var entry) && entry.Filter is Func<T, bool> filter
                ? filter(filterValue)
                : noFilterValue;

        public bool HasFilter(Guid filterCategoryId, Guid filterId) => _filters.ContainsKey((filterCategoryId, filterId));
    }
}
