/*
 * Builds counter keys for weekly or monthly sequence numbers and short date strings for barcode
 * segments, using ISO 8601 week numbering through ISOWeek. GenerateDateIndexKeyAsync joins the
 * generation id, a group word, the segment name and the period, so counters for different rules,
 * segments and periods get different keys. GenerateTimeFormatAsync turns a timestamp into a year
 * and week, a year digit or a month letter. A type code that matches no branch gives null in both
 * methods. BuildProcessor returns null here, and all members are virtual so a subclass can replace
 * them.
 */
using TALDAREN.Plugin.BarcodeManagement.Abstractions.Models;
using TALDAREN.Plugin.BarcodeManagement.Abstractions.Processors;
using TALDAREN.Plugin.Shared.Model.Enums.BarcodeManagement;
using System;
using System.Globalization;
using System.Threading.Tasks;
using Volo.Abp.Data;

namespace TALDAREN.Plugin.BarcodeManagement.Abstractions.Implements;

public class DefaultGenerationProcessor : IGenerationProcessor
{
    public virtual Task<string?> GenerateDateIndexKeyAsync(int incrementType, Guid barcodeGenerationId, string segmentName, DateOnly date, Guid? workStationId)
    {
        if (incrementType == (int)IncrementType.Week)
        {
            var group = "Week";
            var week = GetWeekOfYear(date);
            // The first days of January that fall in the last week of the previous year, and the
            // last days of December that fall in week 1 of the next, take the year of their week.
            var year = date.Month == 1 && week > 50 ? date.Year - 1 : date.Month == 12 && week == 1 ? date.Year + 1 : date.Year;
            // Example: 2024-12-30 is in ISO week 1 of 2025, so the key ends in 202501 rather than
            // 202401.
            return Task.FromResult<string?>($"{barcodeGenerationId}{group}{segmentName}{year:D4}{week:D2}");
        }
        else if (incrementType == (int)IncrementType.Month)
        {
            var group = "Month";
            // Example: 2024-03-05 gives a key ending in 202403; a month never crosses a year, so
            // the calendar year is used as is.
            return Task.FromResult<string?>($"{barcodeGenerationId}{group}{segmentName}{date:yyyy}{date.Month:D2}");
        }
        return Task.FromResult<string?>(null);
    }

    public virtual Task<string?> GenerateTimeFormatAsync(int timeFormatType, DateTimeOffset now)
    {
        if (timeFormatType == (int)TimeFormatType.WeekOfYear)
        {
            var week = GetWeekOfYear(now);
            // Two-digit year of the week and week, for example "24/05".
            var year = now.Month == 1 && week > 50 ? now.Year - 1 : now.Month == 12 && week == 1 ? now.Year + 1 : now.Year;
            return Task.FromResult<string?>($"{year % 100:D2}/{week:D2}");
        }
        else if (timeFormatType == (int)TimeFormatType.LastNumberOfYear)
        { 
            // The last digit of the calendar year, for example "4" for 2024, so the value repeats
            // every ten years.
            return Task.FromResult<string?>($"{now.Year%10}");
        }
        else if (timeFormatType == (int)TimeFormatType.LetterOfMonth)
        {

            // January gives A and December gives L.
            return Task.FromResult<string?>($"{(char)('A' + now.Month-1)}");
        }
        return Task.FromResult<string?>(null);
    }

    protected virtual int GetWeekOfYear(DateOnly date)
    {
        // The date is taken at midnight; ISO weeks start on Monday and are numbered 1 to 53.
        return ISOWeek.GetWeekOfYear(date.ToDateTime(TimeOnly.MinValue));
    }
    protected virtual int GetWeekOfYear(DateTimeOffset date)
    {
        // DateTime is the clock time as written in the offset, not UTC, so the week follows that
        // local date.
        return ISOWeek.GetWeekOfYear(date.DateTime);
    }

    public virtual GenerationProcessor<ExtraPropertyDictionary>? BuildProcessor(BarcodeGenerationDetailModel generationDetailModel, Guid? workStationId = null)
    {
        return null;
    }
}
