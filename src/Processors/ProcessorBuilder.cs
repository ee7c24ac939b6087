namespace TALDAREN.Plugin.BarcodeManagement.Abstractions.Processors;

/// <summary>
/// 处理器构建器
/// </summary>
/// <typeparam name="TResult"></typeparam>
public abstract class ProcessorBuilder<TResult>
{
    /// <summary>
    /// Returns the first processor of a chain.
    /// </summary>
    public abstract Processor<TResult> Build();
}
