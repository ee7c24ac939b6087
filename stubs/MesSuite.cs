// Stand-in for the host suite's own abstractions package (TALDAREN.Plugin.MesSuite.Abstractions),
// which is not to be had here. Only what this library's code and its callers use.
namespace TALDAREN.Plugin.MesSuite.Abstractions.Models;

/// <summary>
/// One page of a list, with the count of all items.
/// </summary>
public class PagedResult<T>
{
    public long TotalCount { get; set; }

    public IReadOnlyList<T> Items { get; set; } = [];
}

/// <summary>
/// Base of the list requests.
/// </summary>
public class PagedAndSortedResultRequest
{
}
