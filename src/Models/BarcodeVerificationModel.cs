using System;

namespace TALDAREN.Plugin.BarcodeManagement.Abstractions.Models;

/// <summary>
/// 条码校验
/// </summary>
public class BarcodeVerificationModel
{
    /// <summary>
    /// Id
    /// </summary>
    public Guid? Id { get; set; }
    /// <summary>
    /// 名称
    /// </summary>
    public string Name { get; set; } = null!;
    /// <summary>
    /// 校验规则
    /// </summary>
    public string VerificationRule { get; set; } = null!;
    /// <summary>
    /// 校验类型
    /// </summary>
    public string VerificationType { get; set; } = null!;
    /// <summary>
    /// 修改时间
    /// </summary>
    public DateTime? LastModificationTime { get; set; }
    /// <summary>
    /// 备注
    /// </summary>
    public string? Remark { get; set; }
}
