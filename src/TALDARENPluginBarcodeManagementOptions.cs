namespace TALDAREN.Plugin.BarcodeManagement.Abstractions;

/// <summary>
/// Values start at zero unless set through TryAddBarcodeManagement.
/// </summary>
public class TALDARENPluginBarcodeManagementOptions
{
    /// <summary>
    /// 预分配数量
    /// </summary>
    public int PreAllocation { get; set; }

    /// <summary>
    /// 分配阈值
    /// </summary>
    public double AllocationThreshold { get; set; }
}
