/*
 * Holds the request and response shapes for card and password login, password reset and change,
 * and user creation. Two of the classes validate themselves through IValidatableObject. They yield
 * one ValidationResult per empty required field, keyed by the member name so a validator can
 * attach the error to that field.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;

namespace FenbeRen.One.Shared;
public class LoginByCard
{
    public string CardNo { get; set; } = "";
    // PC机器的系统名称
    public string Equipment { get; set; } = "";
}


public class LoginParams
{
    public string UserName { get; set; } = "";
    public string Password { get; set; } = "";

    // PC机器的系统名称
    public string Equipment { get; set; } = "";
}

public class LoginResultDto
{
    public bool Status { get; set; }
    public string Type { get; set; } = "";
    public string CurrentAuthority { get; set; } = "";
}


public class ForgetPasswordParams : IValidatableObject
{
    /// <summary>
    /// Runs lazily through yield. A null or empty Account yields exactly one result; otherwise the
    /// sequence is empty.
    /// </summary>
    public IEnumerable<ValidationResult> Validate(ValidationContext validationContext)
    {
        if (string.IsNullOrEmpty(Account))
        {
            yield return new ValidationResult("Account不可为空！", new[] { "Account" });
        }
    }

    // 用户名
    public string Account { get; set; } = "";
}

public class ResetPasswordParams : IValidatableObject
{
    /// <summary>
    /// The two checks run independently, so an instance with neither field set yields two results,
    /// with UserName's first.
    /// </summary>
    public IEnumerable<ValidationResult> Validate(ValidationContext validationContext)
    {
        if (string.IsNullOrEmpty(UserName))
        {
            yield return new ValidationResult("UserName不可为空！", new[] { "UserName" });
        }

        if (string.IsNullOrEmpty(Password))
        {
            yield return new ValidationResult("Password不可为空！", new[] { "Password" });
        }
    }

    public string UserName { get; set; } = "";
    public string Password { get; set; } = "";
}

public class ChangePasswordParams
{
    // 用户名
    public string UserName { get; set; } = "";
    // 新密码
    public string NewPassword { get; set; } = "";
    // 旧密码
    public string OldPassword { get; set; } = "";
}

/// <summary>
/// Explicit values start at 1, so an unset Role keeps the default 0, which matches none of the
/// members.
/// </summary>
public enum CreateUserRoles
{
    超级管理员 = 1,
    PE = 2,
    ME = 3,
    Tec = 4,
    Ope = 5
}

public class CreateUserParams
{
    // 角色
    public CreateUserRoles Role { get; set; }

    // 用户名
    public string UserName { get; set; } = "";

    // 密码
    public string Password { get; set; } = "";

    public string Sername { get; set; } = "";

    public List<int> Settings { get; set; } = new List<int>();

    // 邮箱
    public string Email { get; set; } = "";

    public string UserCode { get; set; } = "";
}
