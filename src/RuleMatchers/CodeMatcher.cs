/*
 * Checks an input code against a rule of equal length, where '*' in the rule matches any
 * character. It returns a pass flag with a Chinese error message, and a wrapper turns that pair
 * into an F# Result.
 */
using System;
using System.Linq;
using Itminus.FSharpExtensions;
using Microsoft.FSharp.Core;

namespace FenbeRen.One.Shared.RuleMatchers;
public static class CodeMatcher
{
    /// <summary>
    /// Treats null and empty as equal, so StrEquals(null, "") is true.
    /// </summary>
    public static bool StrEquals(string? s1, string? s2)
    {
        if (s1 == s2) return true;
        if (string.IsNullOrEmpty(s1) && string.IsNullOrEmpty(s2)) return true;
        return false;
    }

    private static bool MatchChar(char rule, char code)
    {
        if (rule == '*') // 匹配任何字符
        {
            return true;
        }

        if (rule == code)
        {
            return true;
        }

        return false;
    }

    public static (bool, string) Match(string? rule, string? code) // 规则可使用 *
    {
        if (string.IsNullOrEmpty(rule)) return (true, ""); // 规则 为空，任何输入通过

        // 先匹配长度
        if (rule.Length != code?.Length)
        {
            // A null code also lands here, because code?.Length is null and the lifted comparison
            // counts as unequal, so the message shows an empty actual length.
            return
            (
                false
                ,
                $"输入码长度应为{rule.Length},实际长度={code?.Length}.(输入={code},规则={rule})"
            )
            ;
        }


        var pos = 0;
        // Positions are 1-based. Rule "AB*1" against "AC71" fails at position 2, while "AB71"
        // passes because '*' accepts '7'.
        foreach (var (ruleChar, codeChar) in rule.Zip(code))
        {
            pos++;
            if (!MatchChar(ruleChar, codeChar))
            {
                return (false, $"输入码的第{pos}位应为{ruleChar},实际为{codeChar}.(输入={code},规则={rule})");
            }
        }

        return (true, "");
    }

    public static FSharpResult<ValueTuple, string> MatchAsResult(string? rule, string? code)
    {
        var (ok, msg) = Match(rule, code);
        if (!ok) return FSharpResultFactory.ToErrResult<ValueTuple, string>(msg);
        return FSharpResultFactory.ToOkResult<ValueTuple, string>(default);
    }
}
