// Stand-in for the maker's shared model package (TALDAREN.Plugin.Shared.Model), which is not to be
// had here. Only the enum members that this library's code uses.
namespace TALDAREN.Plugin.Shared.Model.Enums.BarcodeManagement;

/// <summary>
/// 自增类型
/// </summary>
public enum IncrementType
{
    Week,
    Month,
}

/// <summary>
/// 时间格式类型
/// </summary>
public enum TimeFormatType
{
    WeekOfYear,
    LastNumberOfYear,
    LetterOfMonth,
}
