/*
 * Base class for one check in a barcode verification chain: it keeps the rule part and barcode
 * given at construction and passes them to ProcessAsync. A failed check ends the chain; otherwise
 * the last check's status and message are returned.
 */
using System.Threading.Tasks;

namespace TALDAREN.Plugin.BarcodeManagement.Abstractions.Processors;

/// <summary>
/// 条码校验处理器
/// </summary>
/// <typeparam name="TPart"></typeparam>
public abstract class VerificationProcessor<TPart> : Processor<(bool Status, string Msg)>
{
    private readonly TPart _part;
    private readonly string _barcode;

    protected abstract Task<(bool Status, string Msg)> ProcessAsync(TPart part, string barcode);

    protected VerificationProcessor(TPart part, string barcode)
    {
        _part = part;
        _barcode = barcode;
    }

    protected override Task<(bool Status, string Msg)> ExecuteProcessAsync() => ProcessAsync(_part, _barcode);
    /// <summary>
    /// A false status stops the chain at the first failing check.
    /// </summary>
    protected override Task<bool> AbortAsync((bool Status, string Msg) result) => Task.FromResult(!result.Status);
}
