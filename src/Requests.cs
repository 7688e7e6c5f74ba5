/*
 * MediatR request types for loading a user's ClaimsPrincipal by account and for password login.
 * Also holds the input shapes for profile updates and the local-login switch.
 */
using MediatR;
using Microsoft.Extensions.Logging;
using System.Security.Claims;

namespace FenbeRen.One.Shared;

public class Input_UpdateUserProfile
{
    public string Account { get; set; } = string.Empty;
    public string? UserCode { get; set; } = null;
    public string? Email { get; set; } = null;
    public string? Cellphone { get; set; } = null;
    public string? Remark { get; set; } = null;
}

public class Input_SetLocalLoginBehavior
{
    public string Account { get; set; } = string.Empty;
    public bool Allowed { get; set; }
}

public class LoadPrincipalRequest : IRequest<ClaimsPrincipal>
{
    public string Account { get; set; } = string.Empty;
}

public class LoginRequest : IRequest<LoginResponse>
{
    public string Account { get; set; } = string.Empty;
    public string Password { get; set; } = string.Empty;
}

public class LoginResponse
{
    public bool Status { get; set; }
    /// <summary>
    /// Nullable, so callers must check it even when Status is true, since nothing here ties the two
    /// together.
    /// </summary>
    public ClaimsPrincipal? Principal { get; set; } = null;
    public string Tip { get; set; } = string.Empty;
}
