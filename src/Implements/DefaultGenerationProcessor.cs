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
        // Week keys use the year of the date plus a two-digit week, for example year 2024 with
        // week 5 gives "...202405".
        if (incrementType == (int)IncrementType.Week)
        {
            var group = "Week";
            var week = GetWeekOfYear(date);
            // Near the start or end of a year the week number can belong to the neighbouring year
            // while the year part stays that of the date.
            return Task.FromResult<string?>($"{barcodeGenerationId}{group}{segmentName}{date:yyyy}{week:D2}");
        }
        else if (incrementType == (int)IncrementType.Month)
        {
            var group = "Month";
            // Month keys end in year plus two-digit month, for example March 2024 gives
            // "...202403".
            return Task.FromResult<string?>($"{barcodeGenerationId}{group}{segmentName}{date:yyyy}{date.Month:D2}");
        }
        // Other increment types yield no key.
        return Task.FromResult<string?>(null);
    }

    public virtual Task<string?> GenerateTimeFormatAsync(int timeFormatType, DateTimeOffset now)
    {
        if (timeFormatType == (int)TimeFormatType.WeekOfYear)
        {
            var week = GetWeekOfYear(now);
            // Two-digit year and week, for example "24/05".
            return Task.FromResult<string?>($"{now:yy}/{week:D2}");
        }
        else if (timeFormatType == (int)TimeFormatType.LastNumberOfYear)
        { 
            // Last digit of the year, for example 2024 gives "4".
            return Task.FromResult<string?>($"{now.Year%10}");
        }
        else if (timeFormatType == (int)TimeFormatType.LetterOfMonth)
        {

            // Month mapped to a letter: January gives "A", December gives "L".
            return Task.FromResult<string?>($"{(char)((int)'A' + now.Month-1)}");
        }
        return Task.FromResult<string?>(null);
    }

    protected virtual int GetWeekOfYear(DateOnly date)
    {
        GregorianCalendar calendar = new(GregorianCalendarTypes.Localized);
        // Weeks begin on Monday and week 1 is the first week with at least four days in the new
        // year.
        return calendar.GetWeekOfYear(date.ToDateTime(TimeOnly.MinValue), CalendarWeekRule.FirstFourDayWeek, DayOfWeek.Monday);
    }
    protected virtual int GetWeekOfYear(DateTimeOffset date)
    {
        GregorianCalendar calendar = new(GregorianCalendarTypes.Localized);
        // Uses the clock time of the offset as stored, with no conversion to another zone.
        return calendar.GetWeekOfYear(date.DateTime, CalendarWeekRule.FirstFourDayWeek, DayOfWeek.Monday);
    }

    /// <summary>
    /// Default builds no processor; a derived class supplies one.
    /// </summary>
    public virtual TALDAREN.Plugin.BarcodeManagement.Abstractions.Processors.GenerationProcessor<ExtraPropertyDictionary>? BuildProcessor(BarcodeGenerationDetailModel generationDetailModel, Guid? workStationId = null)
    {
        return null;
    }
}
