/*
 * Three field modes with explicit integer values, starting at Standard as zero.
 */
namespace Intuit.Applications.OBIR.API.Views
{
    public enum FieldMode
    {
        Standard = 0,
        Formula = 1,
        Lookup = 2
    }
}
