/*
 * Inclusive range checks for decimal and double inputs. Each returns a pass flag with a Chinese
 * message naming the broken bound and the input. Each also has an AsResult twin that maps the pair
 * to an F# Result, carrying a ValueTuple on success.
 */
using System;
using Itminus.FSharpExtensions;
using Microsoft.FSharp.Core;

namespace FenbeRen.One.Shared.RuleMatchers;
public static class NumberMatcher
{
    /// <summary>
    /// Bounds are inclusive: with min 0 and max 10, input 10 passes and 10.5 fails the upper check.
    /// The lower bound is tested first, so it alone is reported when both would fail.
    /// </summary>
    public static (bool, string) MatchMinMax(decimal min, decimal max, decimal input)
    {
        if (input < min) return (false, $"当前输入低于下限.(下限={min},输入={input})");
        if (input > max) return (false, $"当前输入高于上限.(上限={max},输入={input})");

        return (true, "");
    }

    /// <summary>
    /// Ok carries default(ValueTuple), which holds no data; Error carries the message from
    /// MatchMinMax.
    /// </summary>
    public static FSharpResult<ValueTuple, string> MatchMinMaxAsResult(decimal min, decimal max, decimal input)
    {
        var (ok, msg) = MatchMinMax(min, max, input);
        if (!ok) return FSharpResultFactory.ToErrResult<ValueTuple, string>(msg);
        return FSharpResultFactory.ToOkResult<ValueTuple, string>(default);
    }

    public static (bool, string) MatchMinMax(double min, double max, double input)
    {
        if (input < min) return (false, $"当前输入低于下限.(下限={min},输入={input})");
        if (input > max) return (false, $"当前输入高于上限.(上限={max},输入={input})");

        return (true, "");
    }

    public static FSharpResult<ValueTuple, string> MatchMinMaxAsResult(double min, double max, double input)
    {
        var (ok, msg) = MatchMinMax(min, max, input);
        if (!ok) return FSharpResultFactory.ToErrResult<ValueTuple, string>(msg);
        return FSharpResultFactory.ToOkResult<ValueTuple, string>(default);
    }

    /// <summary>
    /// One-sided checks for when only a floor or a ceiling applies; a value equal to the bound
    /// passes.
    /// </summary>
    public static (bool, string) MatchMin(double min, double input)
    {
        if (input < min) return (false, $"当前输入低于下限.(下限={min},输入={input})");
        return (true, "");
    }

    public static FSharpResult<ValueTuple, string> MatchMinAsResult(double min, double input)
    {
        var (ok, msg) = MatchMin(min, input);
        if (!ok) return FSharpResultFactory.ToErrResult<ValueTuple, string>(msg);
        return FSharpResultFactory.ToOkResult<ValueTuple, string>(default);
    }

    public static (bool, string) MatchMax(double max, double input)
    {
        if (input > max) return (false, $"当前输入高于上限.(上限={max},输入={input})");
        return (true, "");
    }

    public static FSharpResult<ValueTuple, string> MatchMaxAsResult(double max, double input)
    {
        var (ok, msg) = MatchMax(max, input);
        if (!ok) return FSharpResultFactory.ToErrResult<ValueTuple, string>(msg);
        return FSharpResultFactory.ToOkResult<ValueTuple, string>(default);
    }

}
