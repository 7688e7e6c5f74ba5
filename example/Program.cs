/*
 * Demonstrates the shared library from the console: code matching against a rule, an inclusive
 * range check, and data-annotation validation of a request, printing each outcome.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using FenbeRen.One.Shared;
using FenbeRen.One.Shared.RuleMatchers;

foreach (var code in new[] { "AB12", "AC12" })
{
    // A '*' accepts any character, so "AB12" matches while "AC12" fails on its second character,
    // where the rule expects B.
    var (ok, msg) = CodeMatcher.Match("AB**", code);
    Console.WriteLine($"CodeMatcher.Match(\"AB**\", \"{code}\"): {ok} {msg}");
}

foreach (var input in new[] { 3m, 12m })
{
    var (ok, msg) = NumberMatcher.MatchMinMax(1m, 10m, input);
    Console.WriteLine($"NumberMatcher.MatchMinMax(1, 10, {input}): {ok} {msg}");
}

var request = new ResetPasswordParams { UserName = "admin", Password = "" };
var results = new List<ValidationResult>();
var valid = Validator.TryValidateObject(request, new ValidationContext(request), results, true);
Console.WriteLine($"ResetPasswordParams valid: {valid}");
foreach (var result in results)
{
    Console.WriteLine($"  {string.Join(",", result.MemberNames)}: {result.ErrorMessage}");
}
