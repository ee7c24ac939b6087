/*
 * Base class for one step of a barcode parsing chain. The constructor captures the rule, barcode,
 * refer flag and reference details, and each run passes them unchanged to the subclass's
 * ProcessAsync. It inherits Processor's chaining, so a failed step stops the chain and the last
 * step that ran supplies the result. Details from earlier steps are not merged into that result.
 */
using TALDAREN.Plugin.BarcodeManagement.Abstractions.Models;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace TALDAREN.Plugin.BarcodeManagement.Abstractions.Processors;

/// <summary>
/// 条码解释处理器
/// </summary>
/// <typeparam name="TRule"></typeparam>
public abstract class AnalysisProcessor<TRule> : Processor<(bool Status, string Msg, List<(string SegmentName, string SegmentContent, int Digit)> Details)>
{
    private readonly TRule _rule;
    private readonly string _barcode;
    private readonly bool _refer;

    private readonly IEnumerable<BarcodeAnalysisDetailModel> _references;

    protected abstract Task<(bool Status, string Msg, List<(string SegmentName, string SegmentContent, int Digit)> Details)> ProcessAsync(TRule rule, string barcode, bool refer, IEnumerable<BarcodeAnalysisDetailModel> references);

    protected AnalysisProcessor(TRule rule, string barcode, bool refer, IEnumerable<BarcodeAnalysisDetailModel> references)
    {
        _rule = rule;
        _barcode = barcode;
        _refer = refer;
        _references = references;
    }

    protected override Task<(bool Status, string Msg, List<(string SegmentName, string SegmentContent, int Digit)> Details)> ExecuteProcessAsync() => ProcessAsync(_rule, _barcode, _refer, _references);

    /// <summary>
    /// A false status stops iteration, so later steps never run on a barcode that an earlier step
    /// rejected.
    /// </summary>
    protected override Task<bool> AbortAsync((bool Status, string Msg, List<(string SegmentName, string SegmentContent, int Digit)> Details) result) => Task.FromResult(!result.Status);
}
