/*
 * Reports which barcode configuration ids are already in use, with a message for each used id.
 * Every batch method falls back to HasBeenUsedAsync, which returns an empty list unless
 * overridden, so by default nothing counts as used. Each single-id method wraps its batch method:
 * it passes a one-element collection and looks for that id in the returned list. An implementer
 * can override HasBeenUsedAsync once to cover analysis, generation and verification alike, or
 * override one batch method to handle a single kind.
 */
namespace TALDAREN.Plugin.BarcodeManagement.Abstractions;

/// <summary>
/// 条码关联性检查器
/// </summary>
public interface IBarcodeAssociationChecker
{
    /// <summary>
    /// 检查条码关联性使用情况
    /// </summary>
    /// <param name="barcodeIds"></param>
    /// <returns></returns>
    Task<List<(Guid Id, string Msg)>> HasBeenUsedAsync(IEnumerable<Guid> barcodeIds) => Task.FromResult(new List<(Guid Id, string Msg)>());

    #region BarcodeAnalysis
    /// <summary>
    /// 条码解析是否已被使用
    /// </summary>
    /// <param name="barcodeAnalysisId"></param>
    /// <returns></returns>
    async Task<(bool IsUsed, string Msg)> BarcodeAnalysisHasBeenUsedAsync(Guid barcodeAnalysisId)
    {
        // Going through the batch method means an override of the batch method also changes the
        // result of this single-id check.
        var results = await BarcodeAnalysisesHasBeenUsedAsync([barcodeAnalysisId]).ConfigureAwait(false);
        // Only entries whose Id equals the requested id count; any other ids in the returned list
        // are ignored.
        var isUsed = results.Any(o => o.Id == barcodeAnalysisId);
        // If the id appears more than once, the first entry's message is used; an unused id gives
        // an empty message.
        return (isUsed, isUsed ? results.First(o => o.Id == barcodeAnalysisId).Msg : string.Empty);
    }
    /// <summary>
    /// 条码解析是否已被使用
    /// </summary>
    /// <param name="barcodeAnalysisIds"></param>
    /// <returns></returns>
    Task<List<(Guid Id, string Msg)>> BarcodeAnalysisesHasBeenUsedAsync(IEnumerable<Guid> barcodeAnalysisIds) => HasBeenUsedAsync(barcodeAnalysisIds);
    #endregion

    #region BarcodeGeneration
    /// <summary>
    /// 条码生成是否已被使用
    /// </summary>
    /// <param name="barcodeGenerationId"></param>
    /// <returns></returns>
    async Task<(bool IsUsed, string Msg)> BarcodeGenerationHasBeenUsedAsync(Guid barcodeGenerationId)
    {
        var results = await BarcodeGenerationsHasBeenUsedAsync([barcodeGenerationId]).ConfigureAwait(false);
        // Same lookup as the analysis check: used only when the batch result holds this exact id.
        var isUsed = results.Any(o => o.Id == barcodeGenerationId);
        return (isUsed, isUsed ? results.First(o => o.Id == barcodeGenerationId).Msg : string.Empty);
    }
    /// <summary>
    /// 条码生成是否已被使用
    /// </summary>
    /// <param name="barcodeGenerationIds"></param>
    /// <returns></returns>
    Task<List<(Guid Id, string Msg)>> BarcodeGenerationsHasBeenUsedAsync(IEnumerable<Guid> barcodeGenerationIds) => HasBeenUsedAsync(barcodeGenerationIds);
    #endregion

    #region BarcodeVerification
    /// <summary>
    /// 条码校验是否已被使用
    /// </summary>
    /// <param name="barcodeVerificationId"></param>
    /// <returns></returns>
    async Task<(bool IsUsed, string Msg)> BarcodeVerificationHasBeenUsedAsync(Guid barcodeVerificationId)
    {
        var results = await BarcodeVerificationsHasBeenUsedAsync([barcodeVerificationId]).ConfigureAwait(false);
        // An empty batch result, the default, reports the verification as unused with an empty
        // message.
        var isUsed = results.Any(o => o.Id == barcodeVerificationId);
        return (isUsed, isUsed ? results.First(o => o.Id == barcodeVerificationId).Msg : string.Empty);
    }
    /// <summary>
    /// 条码校验是否已被使用
    /// </summary>
    /// <param name="barcodeVerificationIds"></param>
    /// <returns></returns>
    Task<List<(Guid Id, string Msg)>> BarcodeVerificationsHasBeenUsedAsync(IEnumerable<Guid> barcodeVerificationIds) => HasBeenUsedAsync(barcodeVerificationIds);
    #endregion
}
