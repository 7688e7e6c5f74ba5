/*
 * Options for the password hashing pepper, the card-login switch and the reset-password token key.
 */
namespace FenbeRen.One.Shared;

public class OneSettings 
{
    // password hasher
    public string PasswordPepper { get; set; } = "<password-pepper>";
    public bool DisableCardLogin { get; set; } = false;
    public string? ResetPasswordTokenKey { get; set; }
}
