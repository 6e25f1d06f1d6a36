/*
 * Declares an empty class that Program.cs registers as a scoped service, giving one instance per
 * dependency-injection scope.
 */
namespace CyleLio.Web.Shared.Models.Data
{
    public class ProfileDataRepository
    {
    }
}
