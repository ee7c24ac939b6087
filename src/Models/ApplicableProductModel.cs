using System;
using Volo.Abp.ObjectExtending;

namespace TALDAREN.Plugin.BarcodeManagement.Abstractions.Models;

/// <summary>
/// 适用产品
/// </summary>
public class ApplicableProductModel : ExtensibleObject
{
    /// <summary>
    /// 序号
    /// </summary>
    public int Id { get; set; }

    /// <summary>
    /// 产品Id
    /// </summary>
    public Guid ProductId { get; set; }

    /// <summary>
    /// 产品名称
    /// </summary>
    public string ProductName { get; set; } = null!;
}
