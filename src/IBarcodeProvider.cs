using TALDAREN.Plugin.BarcodeManagement.Abstractions.Models;
using TALDAREN.Plugin.MesSuite.Abstractions.Models;
using System.Threading;
using System.Threading.Tasks;

namespace TALDAREN.Plugin.BarcodeManagement.Abstractions;

/// <summary>
/// 条码提供器
/// </summary>
public interface IBarcodeProvider
{
    #region Analysis
    /// <summary>
    /// 条码解析
    /// </summary>
    /// <param name="id"></param>
    /// <param name="includeDetails">是否包含详细信息</param>
    /// <returns></returns>
    public Task<BarcodeAnalysisModel?> FindBarcodeAnalysisByIdAsync(Guid id, bool includeDetails = false, CancellationToken cancellationToken = default) => Task.FromResult<BarcodeAnalysisModel?>(null);
    /// <summary>
    /// 条码解析
    /// </summary>
    /// <param name="name"></param>
    /// <param name="includeDetails">是否包含详细信息</param>
    /// <returns></returns>
    public Task<BarcodeAnalysisModel?> FindBarcodeAnalysisByNameAsync(string name, bool includeDetails = false, CancellationToken cancellationToken = default) => Task.FromResult<BarcodeAnalysisModel?>(null);
    /// <summary>
    /// 条码解析数据列表
    /// </summary>
    /// <param name="input"></param>
    /// <param name="includeDetails"></param>
    /// <param name="cancellationToken"></param>
    /// <returns></returns>
    public Task<PagedResult<BarcodeAnalysisModel>> BarcodeAnalysisGetListAsync(GetBarcodeAnalysisesRequest input, bool includeDetails = false, CancellationToken cancellationToken = default) => Task.FromResult(new PagedResult<BarcodeAnalysisModel>());
    #endregion

    #region Generation
    /// <summary>
    /// 条码生成
    /// </summary>
    /// <param name="id"></param>
    /// <param name="includeDetails">是否包含详细信息</param>
    /// <returns></returns>
    public Task<BarcodeGenerationModel?> FindBarcodeGenerationByIdAsync(Guid id, bool includeDetails = false, CancellationToken cancellationToken = default) => Task.FromResult<BarcodeGenerationModel?>(null);
    /// <summary>
    /// 条码生成
    /// </summary>
    /// <param name="name"></param>
    /// <param name="includeDetails">是否包含详细信息</param>
    /// <returns></returns>
    public Task<BarcodeGenerationModel?> FindBarcodeGenerationByNameAsync(string name, bool includeDetails = false, CancellationToken cancellationToken = default) => Task.FromResult<BarcodeGenerationModel?>(null);
    /// <summary>
    /// 条码生成
    /// </summary>
    /// <param name="workSectionId"></param>
    /// <param name="productId"></param>
    /// <returns></returns>
    public Task<BarcodeGenerationModel?> FindBarcodeGenerationAsync(Guid workSectionId, Guid productId, CancellationToken cancellationToken = default) => Task.FromResult<BarcodeGenerationModel?>(null);
    /// <summary>
    /// 条码生成数据列表
    /// </summary>
    /// <param name="input"></param>
    /// <param name="includeDetails"></param>
    /// <param name="cancellationToken"></param>
    /// <returns></returns>
    public Task<PagedResult<BarcodeGenerationModel>> BarcodeGenerationGetListAsync(GetBarcodeGenerationsRequest input, bool includeDetails = false, CancellationToken cancellationToken = default) => Task.FromResult(new PagedResult<BarcodeGenerationModel>());
    #endregion

    #region Verification
    /// <summary>
    /// 条码校验
    /// </summary>
    /// <param name="id"></param>
    /// <param name="includeDetails">是否包含详细信息</param>
    /// <returns></returns>
    public Task<BarcodeVerificationModel?> FindBarcodeVerificationByIdAsync(Guid id, bool includeDetails = false, CancellationToken cancellationToken = default) => Task.FromResult<BarcodeVerificationModel?>(null);
    /// <summary>
    /// 条码校验
    /// </summary>
    /// <param name="name"></param>
    /// <returns></returns>
    public Task<BarcodeVerificationModel?> FindBarcodeVerificationByNameAsync(string name) => Task.FromResult<BarcodeVerificationModel?>(null);
    /// <summary>
    /// 条码校验数据列表
    /// </summary>
    /// <param name="input"></param>
    /// <param name="includeDetails"></param>
    /// <param name="cancellationToken"></param>
    /// <returns></returns>
    public Task<PagedResult<BarcodeVerificationModel>> BarcodeVerificationGetListAsync(GetBarcodeVerificationsRequest input, bool includeDetails = false, CancellationToken cancellationToken = default) => Task.FromResult(new PagedResult<BarcodeVerificationModel>());
    #endregion

    #region Function
    /// <summary>
    /// 条码解析
    /// </summary>
    /// <param name="barcodeAnalysisId"></param>
    /// <param name="barcode"></param>
    /// <returns></returns>
    public Task<(bool Status, string Msg, List<(string SegmentName, string SegmentContent, int Digit)> Details)> AnalysisAsync(Guid barcodeAnalysisId, string barcode) => Task.FromResult<(bool, string, List<(string, string, int)>)>(default);
    /// <summary>
    /// 生成条码
    /// </summary>
    /// <param name="barcodeGenerationId"></param>
    /// <param name="barcode">条码，为空时则生成，不为空则验证。</param>
    /// <param name="segmentId">段id</param>
    /// <returns></returns>
    public Task<(bool Status, string Msg, string Barcode)> GenerateAsync(Guid barcodeGenerationId, string? barcode = null, Guid? segmentId = null) => Task.FromResult<(bool, string, string)>(default);
    /// <summary>
    /// 生成条码
    /// </summary>
    /// <param name="barcodeGenerationId"></param>
    /// <param name="barcode">条码，为空时则生成，不为空则验证。</param>
    /// <param name="workSectionId">工段id</param>
    /// <param name="workStationId">工位id</param>
    /// <returns></returns>
    public Task<(bool Status, string Msg, string Barcode)> GenerateAsync(Guid barcodeGenerationId, string? barcode = null, Guid? workSectionId = null, Guid? workStationId = null) => Task.FromResult<(bool, string, string)>(default);
    /// <summary>
    /// 条码校验
    /// </summary>
    /// <param name="barcodeVerificationId"></param>
    /// <param name="barcode"></param>
    /// <param name="anyPass">任意一个校验通过则返回校验通过</param>
    /// <param name="materialCode">校验物料表中是否存在物料编码，为空则不校验物料表</param>
    /// <param name="productModel">校验当前机型是否与给定机型匹配，为空则不校验</param>
    /// <param name="ignoreSegmentNames">校验中需要忽略的段名称</param>
    /// <returns></returns>
    public Task<(bool Status, string Msg)> VerifyAsync(Guid barcodeVerificationId, string barcode, bool anyPass = false, string? materialCode = null, string? productModel = null, IEnumerable<string>? ignoreSegmentNames = null) => Task.FromResult<(bool, string)>(default);
    /// <summary>
    /// 条码校验
    /// </summary>
    /// <param name="barcodeVerificationId"></param>
    /// <param name="barcode"></param>
    /// <param name="materialCode">校验物料表中是否存在物料编码，为空则不校验物料表</param>
    /// <returns></returns>
    public Task<(bool Status, string Msg)> VerifyAsync(Guid barcodeVerificationId, string barcode, string? materialCode = null) => Task.FromResult<(bool, string)>(default);
    #endregion
}
