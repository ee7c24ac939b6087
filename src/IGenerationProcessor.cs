using TALDAREN.Plugin.BarcodeManagement.Abstractions.Models;
using TALDAREN.Plugin.BarcodeManagement.Abstractions.Processors;
using Volo.Abp.Data;

namespace TALDAREN.Plugin.BarcodeManagement.Abstractions;

/// <summary>
/// Every member has a default body returning null, so an implementer overrides only what it
/// supports.
/// </summary>
public interface IGenerationProcessor
{
    /// <summary>
    /// 生成Index对应的key
    /// </summary>
    /// <param name="incrementType">自增类型</param>
    /// <param name="barcodeGenerationId"></param>
    /// <param name="segmentName"></param>
    /// <param name="date"></param>
    /// <param name="workStationId"></param>
    /// <returns></returns>
    Task<string?> GenerateDateIndexKeyAsync(int incrementType, Guid barcodeGenerationId, string segmentName, DateOnly date, Guid? workStationId) => Task.FromResult<string?>(null);
    /// <summary>
    /// 生成一卡系统编码
    /// </summary>
    /// <param name="carrySystemType"></param>
    /// <param name="index"></param>
    /// <param name="demo"></param>
    /// <returns></returns>
    Task<string?> GenerateCarrySystemCodeAsync(int carrySystemType, long index, string demo) => Task.FromResult<string?>(null);
    /// <summary>
    /// 生成时间格式
    /// </summary>
    /// <param name="timeFormatType"></param>
    /// <param name="now"></param>
    /// <returns></returns>
    Task<string?> GenerateTimeFormatAsync(int timeFormatType, DateTimeOffset now) => Task.FromResult<string?>(null);

    /// <summary>
    /// 构建处理器
    /// </summary>
    /// <param name="generationDetailModel"></param>
    /// <param name="workStationId"></param>
    /// <returns></returns>
    GenerationProcessor<ExtraPropertyDictionary>? BuildProcessor(BarcodeGenerationDetailModel generationDetailModel, Guid? workStationId = null)
    {
        // Default body yields no processor; callers must handle null.
        return null;
    }
}
