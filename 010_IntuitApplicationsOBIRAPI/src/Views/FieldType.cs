/*
 * Field data types numbered 0 to 12; the explicit values keep each number fixed whatever the
 * member order.
 */
namespace Intuit.Applications.OBIR.API.Views
{
    public enum FieldType
    {
        Checkbox = 0,
        Dblink = 1,
        Date = 2,
        Duration = 3,
        Email = 4,
        File = 5,
        Float = 6,
        Currency = 7,
        Rating = 8,
        Phone = 9,
        Text = 10,
        Timeofday = 11,
        Url = 12
    }
}
