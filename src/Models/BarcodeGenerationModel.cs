using System;
using System.Collections.Generic;

namespace TALDAREN.Plugin.BarcodeManagement.Abstractions.Models;

/// <summary>
/// 条码生成
/// </summary>
public class BarcodeGenerationModel
{
    /// <summary>
    /// 条码生成Id
    /// </summary>
    public Guid? Id { get; set; }
    /// <summary>
    /// 名称
    /// </summary>
    public string Name { get; set; } = null!;
    /// <summary>
    /// 工段Id
    /// </summary>
    public Guid? WorkSectionId { get; set; }
    /// <summary>
    /// 工段名称
    /// </summary>
    public string? WorkSectionName { get; set; }
    /// <summary>
    /// 规则
    /// </summary>
    public string BarcodeGenerationDetail { get; set; } = null!;
    /// <summary>
    /// 实例条码
    /// </summary>
    public string? CodeDemo { get; set; }
    /// <summary>
    /// 最近修改时间
    /// </summary>
    public DateTime? LastModificationTime { get; set; }
    /// <summary>
    /// 备注
    /// </summary>
    public string? Remark { get; set; }
    /// <summary>
    /// 适用产品
    /// </summary>
    public List<ApplicableProductModel> Products { get; set; } = [];
    /// <summary>
    /// 类型
    /// </summary>
    public string Type { get; set; } = null!;
}
