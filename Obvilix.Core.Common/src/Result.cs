namespace Obvilix.Core.Common;

/// <summary>
/// Outcome of an operation that reports failure as a value instead of throwing.
/// </summary>
public class Result
{
    protected Result(bool isSuccess, string message, Exception exception)
    {
        IsSuccess = isSuccess;
        Message = message;
        Exception = exception;
    }

    public bool IsSuccess { get; }

    /// <summary>Why the operation failed; null on success.</summary>
    public string Message { get; }

    /// <summary>The exception behind the failure, if any.</summary>
    public Exception Exception { get; }

    public static Result Ok() => new Result(true, null, null);

    public static Result<T> Ok<T>(T value) => new Result<T>(true, value, null, null);

    public static Result Fail(string message) => new Result(false, message, null);

    public static Result Fail(Exception exception, string message) => new Result(false, message, exception);

    public static Result<T> Fail<T>(string message) => new Result<T>(false, default, message, null);

    public static Result<T> Fail<T>(Exception exception) => new Result<T>(false, default, exception?.Message, exception);

    public static Result<T> Fail<T>(Exception exception, string message) => new Result<T>(false, default, message, exception);
}

/// <summary>
/// Outcome of an operation that yields a value on success.
/// </summary>
public class Result<T> : Result
{
    internal Result(bool isSuccess, T value, string message, Exception exception)
        : base(isSuccess, message, exception)
    {
        Value = value;
    }

    public T Value { get; }
}
