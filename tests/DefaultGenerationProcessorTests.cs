/*
 * Checks the default IGenerationProcessor's date index keys and time-format strings, using one
 * provider per test instance. The dates sit on year edges. 2021-01-01 falls in week 53 of 2020 and
 * 2024-12-30 in week 1 of 2025, so weeks follow ISO 8601 and use the ISO week-year, not the
 * calendar year. A type code of -1, which is no enum member, gives null from both methods.
 */
using Microsoft.Extensions.DependencyInjection;
using TALDAREN.Plugin.BarcodeManagement.Abstractions;
using TALDAREN.Plugin.Shared.Model.Enums.BarcodeManagement;

namespace Tests;

public class DefaultGenerationProcessorTests
{
    private readonly IGenerationProcessor _processor = new ServiceCollection().TryAddBarcodeManagement()
        .BuildServiceProvider().GetRequiredService<IGenerationProcessor>();

    [Fact]
    public async Task Date_index_keys_by_week_and_by_month()
    {
        var id = Guid.NewGuid();

        // Key trace: id, then "Week", then "Serial", then the week-year 2024, then the week as two
        // digits, "05".
        Assert.Equal($"{id}WeekSerial202405", await _processor.GenerateDateIndexKeyAsync((int)IncrementType.Week, id, "Serial", new DateOnly(2024, 1, 31), null));
        Assert.Equal($"{id}WeekSerial202053", await _processor.GenerateDateIndexKeyAsync((int)IncrementType.Week, id, "Serial", new DateOnly(2021, 1, 1), null));
        Assert.Equal($"{id}WeekSerial202501", await _processor.GenerateDateIndexKeyAsync((int)IncrementType.Week, id, "Serial", new DateOnly(2024, 12, 30), null));
        // Month keys use the calendar year and a two-digit month: March 2024 gives "202403".
        Assert.Equal($"{id}MonthSerial202403", await _processor.GenerateDateIndexKeyAsync((int)IncrementType.Month, id, "Serial", new DateOnly(2024, 3, 15), null));
        Assert.Null(await _processor.GenerateDateIndexKeyAsync(-1, id, "Serial", new DateOnly(2024, 3, 15), null));
    }

    [Fact]
    public async Task Time_formats()
    {
        var january = new DateTimeOffset(2024, 1, 31, 0, 0, 0, TimeSpan.Zero);

        Assert.Equal("24/05", await _processor.GenerateTimeFormatAsync((int)TimeFormatType.WeekOfYear, january));
        Assert.Equal("20/53", await _processor.GenerateTimeFormatAsync((int)TimeFormatType.WeekOfYear, new DateTimeOffset(2021, 1, 1, 0, 0, 0, TimeSpan.Zero)));
        Assert.Equal("25/01", await _processor.GenerateTimeFormatAsync((int)TimeFormatType.WeekOfYear, new DateTimeOffset(2024, 12, 30, 0, 0, 0, TimeSpan.Zero)));
        // Only the last digit of the year is kept: 2024 gives "4".
        Assert.Equal("4", await _processor.GenerateTimeFormatAsync((int)TimeFormatType.LastNumberOfYear, january));
        // December is the only month checked here, and it gives "L".
        Assert.Equal("L", await _processor.GenerateTimeFormatAsync((int)TimeFormatType.LetterOfMonth, new DateTimeOffset(2024, 12, 1, 0, 0, 0, TimeSpan.Zero)));
        Assert.Null(await _processor.GenerateTimeFormatAsync(-1, january));
    }
}
