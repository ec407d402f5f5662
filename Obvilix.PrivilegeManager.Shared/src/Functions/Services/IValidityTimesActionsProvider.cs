using System;
using System.Collections.Generic;
using Obvilix.PrivilegeManager.Dto.Enums;

namespace Obvilix.PrivilegeManager.Shared.Functions.Services
{
    public interface IValidityTimesActions
    {
        /// <summary>
        /// The issue times (UTC) an activation code still valid at utcNow can carry.
        /// </summary>
        IEnumerable<DateTime> GetUtcDatesForValidityCheck(DateTime utcNow, int maximumKeyValidationHours);

        /// <summary>
        /// When an account enabled at now by such a code expires.
        /// </summary>
        DateTime GetExpirationTime(DateTime now);
    }

    public interface IValidityTimesActionsProvider
    {
        IValidityTimesActions Create(ValidityTimes validityTime);
    }

    public class ValidityTimesActionsProvider : IValidityTimesActionsProvider
    {
        public IValidityTimesActions Create(ValidityTimes validityTime)
        {
            switch (validityTime)
            {
                case ValidityTimes.SingleUse: return new ValidityTimesActions.SingleUse();
            }

            throw new NotImplementedException($"{nameof(IValidityTimesActions)} does not have implementation for {nameof(ValidityTimes)}.{validityTime}");
        }
    }

    public abstract class ValidityTimesActions
    {
        /// <summary>
        /// Codes are issued for the whole UTC hour. A code can wait maximumKeyValidationHours before
        /// it is used, so the current hour and that many hours before it are candidates.
        /// </summary>
        public static IEnumerable<DateTime> IssueHours(DateTime utcNow, int maximumKeyValidationHours)
        {
            var hour = new DateTime(utcNow.Year, utcNow.Month, utcNow.Day, utcNow.Hour, 0, 0, DateTimeKind.Utc);
            for (var i = 0; i <= Math.Max(0, maximumKeyValidationHours); i++)
            {
                yield return hour.AddHours(-i);
            }
        }

        /// <summary>
        /// Enables the account for the logon it is used for, with no period after it.
        /// </summary>
        public class SingleUse : IValidityTimesActions
        {
            public IEnumerable<DateTime> GetUtcDatesForValidityCheck(DateTime utcNow, int maximumKeyValidationHours)
                => IssueHours(utcNow, maximumKeyValidationHours);

            public DateTime GetExpirationTime(DateTime now) => now;
        }
    }
}
