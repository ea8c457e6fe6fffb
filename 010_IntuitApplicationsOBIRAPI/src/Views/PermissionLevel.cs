/*
 * Permission levels none, any and own, valued 0 to 2, with lowercase names.
 */
namespace Intuit.Applications.OBIR.API.Views
{
    public enum PermissionLevel
    {
        none = 0, 
        any = 1, 
        own = 2
    }

}
