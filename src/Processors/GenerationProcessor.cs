/*
 * Base class for one segment step of a barcode generation chain: each step produces part of the
 * barcode, and the parts are joined in chain order. It overrides the base iteration to concatenate
 * results instead of keeping only the last one. It also stores each step's part under ProcessorKey
 * so that later steps can read it with GetAsync.
 */
using System.Text;
using System.Threading.Tasks;

namespace TALDAREN.Plugin.BarcodeManagement.Abstractions.Processors;

/// <summary>
/// 条码生成处理器
/// </summary>
/// <typeparam name="TSegment">规则段数据类型</typeparam>
public abstract class GenerationProcessor<TSegment> : Processor<(bool Status, string Msg, string Barcode)>
{
    /// <summary>
    /// Set by subclasses, for example in their constructor, and passed to ProcessAsync on each run.
    /// </summary>
    protected TSegment? SegmentContent { set; get; }

    protected abstract Task<(bool Status, string Msg, string Barcode)> ProcessAsync(TSegment? segment);

    public override async Task<(bool Status, string Msg, string Barcode)> IterateProcessAsync()
    {
        var result = await ExecuteProcessAsync().ConfigureAwait(false);
        // A failing step returns its own result, so its message reaches the caller unchanged.
        if (await AbortAsync(result).ConfigureAwait(false) || _nextProcessor is null)
        {
            return result;
        }
        var sbBarcode = new StringBuilder(result.Barcode);
        var nextResult = await _nextProcessor.IterateProcessAsync().ConfigureAwait(false);
        // Example: parts "AB" then "12" give "AB12" with a null message; if a later step fails,
        // that step's message and barcode are returned and this step's part is dropped.
        return nextResult.Status ? (true, null!, sbBarcode.Append(nextResult.Barcode).ToString()) : (false, nextResult.Msg, nextResult.Barcode);
    }

    protected override async Task<(bool Status, string Msg, string Barcode)> ExecuteProcessAsync()
    {
        var result = await ProcessAsync(SegmentContent).ConfigureAwait(false);
        // The part is stored before the next step runs, so later steps can read it; two steps with
        // the same key overwrite each other.
        if (!string.IsNullOrWhiteSpace(ProcessorKey))
        {
            await SetAsync(ProcessorKey, result.Barcode).ConfigureAwait(false);
        }
        return result;
    }

    protected override Task<bool> AbortAsync((bool Status, string Msg, string Barcode) result) => Task.FromResult(!result.Status);
}
