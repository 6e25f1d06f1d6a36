/*
 * Empty component whose only content is the account layout attribute.
 */
using Microsoft.AspNetCore.Components;
using CyleLio.Web.Components.Account.Shared;

namespace CyleLio.Web.Components.Account.Pages
{
    [Layout(typeof(AccountLayout))]
    public class _Imports : ComponentBase
    {
    }
}
