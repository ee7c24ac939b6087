// Does the host's part: registers the library, resolves its services and calls them for one date.
// Usage: dotnet run --project example -- [yyyy-MM-dd]   (today when no date is given)
using System.Globalization;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Options;
using TALDAREN.Plugin.BarcodeManagement.Abstractions;
using TALDAREN.Plugin.BarcodeManagement.Abstractions.Implements;
using TALDAREN.Plugin.BarcodeManagement.Abstractions.Models;
using TALDAREN.Plugin.BarcodeManagement.Abstractions.Processors;
using TALDAREN.Plugin.Shared.Model.Enums.BarcodeManagement;
using Volo.Abp.Data;

// The date stays today when no argument is given. A failed parse overwrites date, so the program
// exits with 1 before using it.
var date = DateOnly.FromDateTime(DateTime.Today);
if (args.Length > 0 && !DateOnly.TryParseExact(args[0], "yyyy-MM-dd", CultureInfo.InvariantCulture, DateTimeStyles.None, out date))
{
    Console.Error.WriteLine($"error: cannot read the date '{args[0]}'; give it as yyyy-MM-dd");
    return 1;
}

// TryAddBarcodeManagement returns the collection, so the provider can be built in one chain. With
// nothing registered before it, the tests show it supplies the default services and options.
var services = new ServiceCollection().TryAddBarcodeManagement().BuildServiceProvider();
var options = services.GetRequiredService<IOptions<TALDARENPluginBarcodeManagementOptions>>().Value;
Console.WriteLine($"options: AllocationThreshold={options.AllocationThreshold} PreAllocation={options.PreAllocation}");

var generation = services.GetRequiredService<IGenerationProcessor>();
var barcodeGenerationId = Guid.Parse("3f2a9c1e-0000-4000-8000-000000000001");
foreach (var incrementType in new[] { IncrementType.Week, IncrementType.Month })
{
    // Enum values are passed as int codes. Per the tests, 2024-01-31 gives the id followed by
    // "WeekSerial202405".
    Console.WriteLine($"{incrementType} index key: {await generation.GenerateDateIndexKeyAsync((int)incrementType, barcodeGenerationId, "Serial", date, null)}");
}
// Midnight UTC of the chosen date, so the formats depend only on the date and not on the machine's
// offset.
var now = new DateTimeOffset(date.ToDateTime(TimeOnly.MinValue), TimeSpan.Zero);
var formats = new Dictionary<TimeFormatType, string?>();
// Every format is kept in the dictionary, because the chain below reads the WeekOfYear entry from
// it.
foreach (var timeFormatType in Enum.GetValues<TimeFormatType>())
{
    formats[timeFormatType] = await generation.GenerateTimeFormatAsync((int)timeFormatType, now);
    Console.WriteLine($"{timeFormatType}: {formats[timeFormatType]}");
}

// A small chain: a prefix stored under a ProcessorKey, the week of year, the custom-segment template, a serial.
var prefix = new TextSegment("SN") { ProcessorKey = "Prefix" };
// The ! assumes WeekOfYear gives a value. Removing the slash turns "24/05" into "2405".
var week = new TextSegment(formats[TimeFormatType.WeekOfYear]!.Replace("/", ""));
// Only BarcodeGenerationId is set on the model this template segment reads.
var custom = new MyGenerationProcessor(new BarcodeGenerationDetailModel { BarcodeGenerationId = barcodeGenerationId });
var serial = new TextSegment("0001");
// Each SetNext links one segment to the next. IterateProcessAsync on the head then runs them in
// order, joins their texts and stops at the first failure, so the chain is started from prefix.
prefix.SetNext(week);
week.SetNext(custom);
custom.SetNext(serial);
var (status, msg, barcode) = await prefix.IterateProcessAsync();
Console.WriteLine($"chain: Status={status} Msg={msg} Barcode={barcode}");

// The default checker answers (false, empty) for any id, so this prints unused unless a host
// checker was registered.
var (isUsed, usedMsg) = await services.GetRequiredService<IBarcodeAssociationChecker>().BarcodeGenerationHasBeenUsedAsync(barcodeGenerationId);
Console.WriteLine($"generation {barcodeGenerationId} used: {isUsed} {usedMsg}");
return 0;

/// <summary>
/// A host's segment that adds fixed text.
/// </summary>
class TextSegment(string text) : GenerationProcessor<ExtraPropertyDictionary>
{
    /// <summary>
    /// Always succeeds with an empty message and the fixed text, and ignores the segment argument.
    /// </summary>
    protected override Task<(bool Status, string Msg, string Barcode)> ProcessAsync(ExtraPropertyDictionary? segment) => Task.FromResult((true, string.Empty, text));
}
