/*
 * A sample generation step. The detail's extra properties become its segment data, and processing
 * only prints the values shared across the chain, then returns success with an empty barcode part.
 * Because it adds no characters, a chain that includes it yields the barcode built by the other
 * steps alone.
 */
using TALDAREN.Plugin.BarcodeManagement.Abstractions.Models;
using TALDAREN.Plugin.BarcodeManagement.Abstractions.Processors;
using System;
using System.Threading.Tasks;
using Volo.Abp.Data;

namespace TALDAREN.Plugin.BarcodeManagement.Abstractions.Implements;

public class MyGenerationProcessor : GenerationProcessor<ExtraPropertyDictionary>
{
    private readonly BarcodeGenerationDetailModel _generationDetailModel;

    public MyGenerationProcessor(BarcodeGenerationDetailModel generationDetailModel, Guid? workStationId = null)
    {
        this._generationDetailModel = generationDetailModel;

        //自定义实现
        //获取数据若需要调用上一个处理器(未置顶)执行的结果，请执行GetAsync，若需要将执行结果传送给上一个处理器，请执行SetAsync。

        //若ProcessorKey不为空，则执行结果将传入过程参数中
        this.SegmentContent = this._generationDetailModel?.ExtraProperties;
    }

    protected override Task<(bool Status, string Msg, string Barcode)> ProcessAsync(ExtraPropertyDictionary? segment)
    {
        //默认实现
        var data = string.Join(",", _processingDatas.Values);
        Console.WriteLine("Processing data: " + data);

        // Success with an empty part lets the chain go on without adding characters to the
        // barcode.
        return Task.FromResult((true,(string?)null,string.Empty));
    }
}
