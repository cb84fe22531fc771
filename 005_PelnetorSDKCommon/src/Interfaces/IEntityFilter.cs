/*
 * Holds typed predicate filters addressed by a category id and a filter id, each with a string
 * key; Filter takes a value and a noFilterValue that defaults to false.
 */
using System;

namespace Pelnetor.SDK.Common.Interfaces;

public interface IEntityFilter
{
	void AddFilter<T>(Guid filterCategoryId, Guid filterId, Func<T, bool> filter, string filterKey);

	string GetFilterKey(Guid filterCategoryId, Guid filterId);

	bool Filter<T>(Guid filterCategoryId, Guid filterId, T filterValue, bool noFilterValue = false);

	bool HasFilter(Guid filterCategoryId, Guid filterId);
}
