/*
 * Checks the rule matchers in both their (bool, message) tuple form and their FSharpResult form,
 * asserting that each pair agrees: success maps to Ok and failure maps to Error carrying the same
 * message.
 */
using System;
using FenbeRen.One.Shared.RuleMatchers;
using Microsoft.FSharp.Core;
using Xunit;

namespace FenbeRen.One.Shared.Tests;

public class RuleMatcherTests
{
    /// <summary>
    /// Builds the FSharpResult equivalent of a tuple outcome; Ok carries a default ValueTuple, so
    /// the empty success message is not part of the comparison.
    /// </summary>
    private static FSharpResult<ValueTuple, string> Expected(bool ok, string msg) =>
        ok ? FSharpResult<ValueTuple, string>.NewOk(default) : FSharpResult<ValueTuple, string>.NewError(msg);

    /// <summary>
    /// Length is checked before characters, so "AB" reports only the length mismatch. A null code
    /// leaves the actual length and the input blank in the message. An empty rule accepts any code.
    /// Positions in messages count from 1, as "ABD" failing at position 3 shows.
    /// </summary>
    [Theory]
    [InlineData("A*C", "ABC", true, "")]
    [InlineData("A*C", "AB", false, "输入码长度应为3,实际长度=2.(输入=AB,规则=A*C)")]
    [InlineData("A*C", null, false, "输入码长度应为3,实际长度=.(输入=,规则=A*C)")]
    [InlineData("A*C", "ABD", false, "输入码的第3位应为C,实际为D.(输入=ABD,规则=A*C)")]
    [InlineData("", "anything", true, "")]
    public void CodeMatcher_Match_ChecksLengthThenEachCharacter(string? rule, string? code, bool ok, string msg)
    {
        Assert.Equal((ok, msg), CodeMatcher.Match(rule, code));
        Assert.Equal(Expected(ok, msg), CodeMatcher.MatchAsResult(rule, code));
    }

    [Theory]
    [InlineData(null, "", true)]
    [InlineData("a", "a", true)]
    [InlineData("a", "b", false)]
    public void CodeMatcher_StrEquals_TreatsNullAsEmpty(string? s1, string? s2, bool equal)
    {
        Assert.Equal(equal, CodeMatcher.StrEquals(s1, s2));
    }

    /// <summary>
    /// Inputs 1 and 5 both pass, which shows both limits are inclusive; the same cases run through
    /// the decimal and double overloads.
    /// </summary>
    [Theory]
    [InlineData(1, true, "")]
    [InlineData(5, true, "")]
    [InlineData(0, false, "当前输入低于下限.(下限=1,输入=0)")]
    [InlineData(6, false, "当前输入高于上限.(上限=5,输入=6)")]
    public void NumberMatcher_MatchMinMax_BoundsAreInclusive(int input, bool ok, string msg)
    {
        Assert.Equal((ok, msg), NumberMatcher.MatchMinMax(1m, 5m, (decimal)input));
        Assert.Equal((ok, msg), NumberMatcher.MatchMinMax(1d, 5d, (double)input));
        Assert.Equal(Expected(ok, msg), NumberMatcher.MatchMinMaxAsResult(1m, 5m, (decimal)input));
        Assert.Equal(Expected(ok, msg), NumberMatcher.MatchMinMaxAsResult(1d, 5d, (double)input));
    }

    /// <summary>
    /// Each method checks one bound only, so 100 passes a minimum of 1 and -100 passes a maximum of
    /// 5.
    /// </summary>
    [Fact]
    public void NumberMatcher_MatchMinAndMatchMax_CheckOneBoundEach()
    {
        Assert.Equal((true, ""), NumberMatcher.MatchMin(1, 1));
        Assert.Equal((false, "当前输入低于下限.(下限=1,输入=0)"), NumberMatcher.MatchMin(1, 0));
        Assert.Equal((true, ""), NumberMatcher.MatchMax(5, 5));
        Assert.Equal((false, "当前输入高于上限.(上限=5,输入=6)"), NumberMatcher.MatchMax(5, 6));

        Assert.Equal(Expected(true, ""), NumberMatcher.MatchMinAsResult(1, 100));
        Assert.Equal(Expected(false, "当前输入低于下限.(下限=1,输入=0)"), NumberMatcher.MatchMinAsResult(1, 0));
        Assert.Equal(Expected(true, ""), NumberMatcher.MatchMaxAsResult(5, -100));
        Assert.Equal(Expected(false, "当前输入高于上限.(上限=5,输入=6)"), NumberMatcher.MatchMaxAsResult(5, 6));
    }
}
