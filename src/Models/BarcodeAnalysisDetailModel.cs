using System;
using Volo.Abp.ObjectExtending;

namespace TALDAREN.Plugin.BarcodeManagement.Abstractions.Models;

/// <summary>
/// 条码解析详细规则
/// </summary>
public class BarcodeAnalysisDetailModel : ExtensibleObject
{
    /// <summary>
    ///  条码解析Id
    /// </summary>
    public Guid Id { get; set; }
    /// <summary>
    /// 序号
    /// </summary>
    public int Sort { get; set; }
    /// <summary>
    /// 名称
    /// </summary>
    public string Name { get; set; } = null!;
    /// <summary>
    /// 规则
    /// </summary>
    public string? Content { get; set; }
    /// <summary>
    /// 编码位数
    /// </summary>
    public int Digit { get; set; }
    /// <summary>
    /// 创建时间
    /// </summary>
    public DateTime CreationTime { get; set; }
}
