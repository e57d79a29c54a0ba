namespace BranoZa.CustomControl.XamPersianCalendar
{
    /// <summary>
    /// The same Persian calendar control under the namespace PersianCalenderPage names.
    /// </summary>
    public class Calendar : global::XamPersianCalendar.Calendar
    {
    }
}
