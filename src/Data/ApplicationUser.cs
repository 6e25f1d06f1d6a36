/*
 * Identity user type that adds nothing to IdentityUser; the database context and Identity
 * registration use it.
 */
using Microsoft.AspNetCore.Identity;

namespace CyleLio.Web.Data
{
    public class ApplicationUser : IdentityUser
    {
    }
}
