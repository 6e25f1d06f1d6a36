/*
 * Wires up and runs the web app with Razor components, MudBlazor, a SQLite-backed Identity store
 * with roles, and the repository, then creates the schema and maps the routes.
 */
using CyleLio.Web.Components;
using CyleLio.Web.Data;
using CyleLio.Web.Shared.Models.Data;
using Microsoft.AspNetCore.Identity;
using Microsoft.EntityFrameworkCore;
using MudBlazor.Services;

var builder = WebApplication.CreateBuilder(args);

builder.Services.AddRazorComponents();
builder.Services.AddMudServices();
builder.Services.AddDbContext<ApplicationDbContext>(options => options.UseSqlite("Data Source=app.db"));
builder.Services.AddDefaultIdentity<ApplicationUser>()
    .AddRoles<IdentityRole>()
    .AddEntityFrameworkStores<ApplicationDbContext>();
builder.Services.AddRazorPages(options => options.Conventions.AddAreaPageRoute("Identity", "/Account/Register", "Account/Register"));
builder.Services.AddScoped<ProfileDataRepository>();

var app = builder.Build();

// The context is scoped, so it is resolved from a temporary scope; EnsureCreated builds the schema
// only when no database exists and applies no migrations.
using (var scope = app.Services.CreateScope())
{
    scope.ServiceProvider.GetRequiredService<ApplicationDbContext>().Database.EnsureCreated();
}

app.MapStaticAssets();
app.UseAntiforgery();
app.MapGet("/", () => Results.Redirect("/Account/UserList"));
app.MapRazorPages();
app.MapRazorComponents<App>();

app.Run();
