using System;

namespace TALDAREN.Plugin.BarcodeManagement.Abstractions.Models;

/// <summary>
/// 条码解析
/// </summary>
public class BarcodeAnalysisModel
{
    /// <summary>
    /// id
    /// </summary>
    public Guid? Id { get; set; }
    /// <summary>
    /// 名称
    /// </summary>
    public string Name { get; set; } = null!;
    /// <summary>
    /// 规则
    /// </summary>
    public string BarcodeAnalysisDetail { get; set; } = null!;
    /// <summary>
    /// 条码案例
    /// </summary>
    public string? CodeDemo { get; set; }
    /// <summary>
    /// 类型
    /// </summary>
    public string Type { get; set; } = null!;
    /// <summary>
    /// 条码规则
    /// </summary>
    public string? Rule { get; set; }
    /// <summary>
    /// 修改时间
    /// </summary>
    public DateTime? LastModificationTime { get; set; }
    /// <summary>
    /// 备注
    /// </summary>
    public string? Remark { get; set; }
}
