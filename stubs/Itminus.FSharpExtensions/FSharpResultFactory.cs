// Stand-in for the Itminus.FSharpExtensions package, which NuGet does not serve here.
// It holds only the two members FenbeRen.One.Shared calls, handing on to FSharp.Core's FSharpResult.
using Microsoft.FSharp.Core;

namespace Itminus.FSharpExtensions;

public static class FSharpResultFactory
{
    public static FSharpResult<T, TError> ToOkResult<T, TError>(T value)
    {
        return FSharpResult<T, TError>.NewOk(value);
    }

    public static FSharpResult<T, TError> ToErrResult<T, TError>(TError error)
    {
        return FSharpResult<T, TError>.NewError(error);
    }
}
