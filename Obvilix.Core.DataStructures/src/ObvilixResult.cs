/*
 * Success-or-failure wrapper that carries an optional payload and, on failure, error text, the
 * exception's full text and an error link. The static Success and Failure factories build it. The
 * Failure overloads differ in whether they take the given message or the message of the innermost
 * exception in the InnerException chain. ObvilixResult<T> keeps its typed payload in the same base
 * Result slot, so both views read one value.
 */
using System;
using System.Runtime.Serialization;

namespace Obvilix.Core.DataStructures
{
    [DataContract]
    public class ObvilixResult
    {
        [DataMember]
        public string ErrorMessage { get; set; }

        [DataMember]
        public string StackTrace { get; set; }

        [DataMember]
        public string ErrorUrl { get; set; }

        [DataMember]
        public bool IsSuccessful { get; set; }

        [DataMember]
        public object Result { get; set; }

        public static ObvilixResult Success()
        {
            return new ObvilixResult { IsSuccessful = true };
        }

        public static ObvilixResult Success(object result)
        {
            return new ObvilixResult { Result = result, IsSuccessful = true };
        }

        /// <summary>
        /// Both e.ToString() and Message are captured first, then the loop replaces the message
        /// with each inner exception's message in turn. For an outer "Save failed" wrapping "Disk
        /// full", ErrorMessage ends as "Disk full". A null e leaves all error fields null.
        /// </summary>
        public static ObvilixResult Failure(Exception e)
        {
            var retVal = new ObvilixResult {
                IsSuccessful = false,
                StackTrace = e?.ToString(),
                ErrorMessage = e?.Message
            };
            var exception = e;
            while (exception != null)
            {
                retVal.ErrorMessage = exception.Message;
                exception = exception.InnerException;
            }

            return retVal;
        }

        public static ObvilixResult Failure(string errorMessage)
        {
            return new ObvilixResult {
                IsSuccessful = false,
                ErrorMessage = errorMessage
            };
        }

        /// <summary>
        /// Unlike the single-exception overload, the given message is kept as is and never replaced
        /// by an exception message.
        /// </summary>
        public static ObvilixResult Failure(Exception e, string errorMessage)
        {
            return new ObvilixResult {
                IsSuccessful = false,
                ErrorMessage = errorMessage,
                StackTrace = e?.ToString()
            };
        }


        /// <summary>
        /// When errorMessage is null or empty, the innermost exception's message is used instead.
        /// The result argument lets partial data travel alongside the failure.
        /// </summary>
        public static ObvilixResult Failure(object result = null, Exception e = null, string errorMessage = null)
        {
            if (String.IsNullOrEmpty(errorMessage))
            {
                var ex = e;
                while (ex != null)
                {
                    errorMessage = ex.Message;
                    ex = ex.InnerException;
                }
            }

            return new ObvilixResult {
                IsSuccessful = false,
                Result = result,
                StackTrace = e?.ToString(),
                ErrorMessage = errorMessage
            };
        }

        /// <summary>
        /// Same message rule as the three-argument form, and also records errorUrl unchanged.
        /// </summary>
        public static ObvilixResult Failure(object result = null, Exception e = null, string errorMessage = null, string errorUrl = null)
        {
            if (String.IsNullOrEmpty(errorMessage))
            {
                var ex = e;
                while (ex != null)
                {
                    errorMessage = ex.Message;
                    ex = ex.InnerException;
                }
            }

            return new ObvilixResult {
                IsSuccessful = false,
                Result = result,
                StackTrace = e?.ToString(),
                ErrorMessage = errorMessage,
                ErrorUrl = errorUrl
            };
        }
    }

    [DataContract]
    public class ObvilixResult<T> : ObvilixResult
    {
        /// <summary>
        /// Hides the base property and casts on read. A base slot holding another type throws
        /// InvalidCastException, and a null slot read as a non-nullable value type throws as well.
        /// </summary>
        public new T Result
        {
            get => (T)base.Result;
            set => base.Result = value;
        }

        /// <summary>
        /// Hides only this signature: calling Success() with no argument still reaches the base
        /// method and returns a non-generic ObvilixResult.
        /// </summary>
        public static new ObvilixResult<T> Success(T result)
        {
            return new ObvilixResult<T> { Result = result, IsSuccessful = true };
        }

        /// <summary>
        /// Same message rule as the base overloads; result defaults to default(T).
        /// </summary>
        public static new ObvilixResult<T> Failure(T result = default(T), Exception e = null, string errorMessage = null)
        {
            if (String.IsNullOrEmpty(errorMessage))
            {
                var ex = e;
                while (ex != null)
                {
                    errorMessage = ex.Message;
                    ex = ex.InnerException;
                }
            }

            return new ObvilixResult<T> {
                IsSuccessful = false,
                Result = result,
                StackTrace = e?.ToString(),
                ErrorMessage = errorMessage
            };
        }
    }
}
