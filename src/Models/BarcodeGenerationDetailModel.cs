using System;
using Volo.Abp.ObjectExtending;

namespace TALDAREN.Plugin.BarcodeManagement.Abstractions.Models;


/// <summary>
/// 条码生成详细规则
/// </summary>
public class BarcodeGenerationDetailModel : ExtensibleObject
{
    /// <summary>
    /// 条码关联Id
    /// </summary>
    public Guid BarcodeGenerationId { get; set; }
    /// <summary>
    /// 主键
    /// </summary>
    public Guid Id { get; set; }
    /// <summary>
    /// 序号
    /// </summary>
    public int Sort { get; set; }
    /// <summary>
    /// 生成方式
    /// </summary>
    public int GenerationType { get; set; }
}
