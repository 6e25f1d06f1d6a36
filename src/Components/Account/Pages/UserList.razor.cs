/*
 * Account page, open only to signed-in users and shown in the account layout, that lists users.
 * When first initialized it copies every user from the Identity user manager into a list for the
 * page's markup to render.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Identity;
using CyleLio.Web.Components.Account.Shared;
using CyleLio.Web.Data;
using CyleLio.Web.Shared.Models;
using CyleLio.Web.Shared.Models.Data;
using Microsoft.AspNetCore.Authorization;
using MudBlazor;
using MudBlazor.Charts;

namespace CyleLio.Web.Components.Account.Pages
{
    [Authorize]
    [Layout(typeof(AccountLayout))]
    [Route("/Account/UserList")]
    public partial class UserList
    {
        [SupplyParameterFromQuery]
        private string ReturnUrl { get; set; }

        [Inject]
        private ProfileDataRepository profileDataRepository { get; set; }

        [Inject]
        private NavigationManager NavigationManager { get; set; }

        [Inject]
        private RoleManager<IdentityRole> RoleManager { get; set; }

        [Inject]
        private UserManager<ApplicationUser> UserManager { get; set; }

        /// <summary>
        /// Starts as an empty list so the markup never sees null.
        /// </summary>
        private List<ApplicationUser> userInformation = new List<ApplicationUser>();
        protected override async Task OnInitializedAsync()
        {
            // Runs the user query synchronously and keeps the result as a snapshot taken once at
            // initialization.
            userInformation = UserManager.Users.ToList();
        }
    }
}
