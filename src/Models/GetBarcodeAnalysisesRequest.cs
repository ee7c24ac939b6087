using TALDAREN.Plugin.MesSuite.Abstractions.Models;

namespace TALDAREN.Plugin.BarcodeManagement.Abstractions.Models;

/// <summary>
/// 条码解析列表查询条件
/// </summary>
public class GetBarcodeAnalysisesRequest : PagedAndSortedResultRequest
{
    /// <summary>
    /// 筛选值
    /// </summary>
    public string Filter { set; get; } = string.Empty;
}
