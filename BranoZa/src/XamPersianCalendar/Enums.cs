/*
 * Declares calendar change bit flags, where All is 7, the three flags combined, and a date mode
 * enum.
 */
using System;
namespace XamPersianCalendar
{
    [Flags]
    public enum CalandarChanges
    {
        MaxMin = 1,
        StartDate = 2,
        StartDay = 4,
        All = 7
    }

    public enum DateTypeEnum { Normal, Month, Year }
}
