/*
 * Chain-of-responsibility base: each processor runs its step, then passes control to the processor
 * linked by SetNext until a step asks to abort or the chain ends. All steps share one dictionary
 * of named values, written by SetAsync and read by GetAsync, so a later step can read what an
 * earlier step stored. SetNext hands the current dictionary to the next step. Link the steps front
 * to back: linking b to c before a to b leaves c holding b's old dictionary, which is not the one
 * a and b share.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace TALDAREN.Plugin.BarcodeManagement.Abstractions.Processors;


/// <summary>
/// 处理器
/// </summary>
/// <typeparam name="TResult"></typeparam>
public abstract class Processor<TResult>
{
    public string? ProcessorKey { set; get; }

    protected Processor<TResult>? _nextProcessor;
    protected Dictionary<string, object?> _processingDatas = [];

    /// <summary>
    /// 执行处理
    /// </summary>
    /// <returns></returns>
    protected abstract Task<TResult> ExecuteProcessAsync();
    /// <summary>
    /// 是否中断迭代处理
    /// </summary>
    /// <param name="result"></param>
    /// <returns></returns>
    protected abstract Task<bool> AbortAsync(TResult result);

    public void SetNext(Processor<TResult> nextProcessor)
    {
        _nextProcessor = nextProcessor;
        // The next step takes over this step's dictionary, which is what makes the values shared
        // along the chain.
        _nextProcessor?.SetProcessingDatas(_processingDatas);
    }
    internal void SetProcessingDatas(Dictionary<string, object?> processingDatas)
    {
        // A null argument keeps the dictionary this processor already has.
        _processingDatas = processingDatas ?? _processingDatas;
    }
    public virtual async Task<TResult?> IterateProcessAsync()
    {
        var result = await ExecuteProcessAsync().ConfigureAwait(false);
        // Only the result of the last step that ran is returned; earlier results are discarded.
        if (await AbortAsync(result).ConfigureAwait(false) || _nextProcessor is null) return result;
        return await _nextProcessor.IterateProcessAsync().ConfigureAwait(false);
    }

    protected Task SetAsync<TValue>(string key, TValue? value)
    {
        // Writing a key that already exists replaces its value.
        _processingDatas[key] = value;
        return Task.CompletedTask;
    }
    protected Task<TValue?> GetAsync<TValue>(string key)
    {
        // A missing key gives default(TValue); a stored value is converted through dynamic at run
        // time, so a type mismatch fails then rather than at compile time.
        return _processingDatas.ContainsKey(key) ? Task.FromResult((TValue?)(dynamic?)_processingDatas[key]) : Task.FromResult(default(TValue));
    }
}
