/*
 * Decides, per password type, whether a local user's password is reset and whether the change is
 * reported. PasswordTypeActionsProvider maps a PasswordType to one of the nested implementations,
 * creating a new instance per call and passing the time provider to Temporary.
 */
using Obvilix.PrivilegeManager.Dto;
using Obvilix.PrivilegeManager.Dto.Enums;
using Obvilix.PrivilegeManager.Shared.Functions.Services;

using System;

namespace Obvilix.PrivilegeManager.Agent
{
    public abstract class PasswordTypeActions
    {
        public class Randomized : IPasswordTypeActions
        {
            /// <summary>
            /// Reset and report both follow the user's RegeneratePassword flag; actionLog is set
            /// whatever the result.
            /// </summary>
            public bool ResetPassword(LocalUser user, out string actionLog)
            {
                actionLog = $"Type is randomized and regenerate password true. Report will be sent.";

                return user.RegeneratePassword;
            }

            public bool ReportPasswordChange(LocalUser user)
            {
                return user.RegeneratePassword;
            }
        }

        public class Temporary : IPasswordTypeActions
        {
            private readonly IDateTimeProvider _dateTime;

            public Temporary(IDateTimeProvider dateTime)
            {
                _dateTime = dateTime;
            }

            public bool ResetPassword(LocalUser user, out string actionLog)
            {
                actionLog = $"Type is temporary and timestamp reached.";
                
                // Timestamp is read as DateTime ticks and compared against local time; zero or a
                // negative value means the password is never reset. E.g. a timestamp one hour
                // ahead returns false until that hour has passed.
                return user.Timestamp > 0 && _dateTime.Now > new DateTime(user.Timestamp);
            }

            public bool ReportPasswordChange(LocalUser user)
            {
                // Temporary resets are never reported.
                return false;
            }
        }
    }

    public class PasswordTypeActionsProvider : IPasswordTypeActionsProvider
    {
        private readonly IDateTimeProvider _dateTime;

        public PasswordTypeActionsProvider(IDateTimeProvider dateTime)
        {
            _dateTime = dateTime;
        }

        public IPasswordTypeActions Create(PasswordType type)
        {
            switch (type)
            {
                case PasswordType.Temporary: return new PasswordTypeActions.Temporary(_dateTime);
                case PasswordType.Randomized: return new PasswordTypeActions.Randomized();
            }

            // Any other PasswordType value throws NotImplementedException.
            throw new NotImplementedException($"{nameof(IPasswordTypeActions)} does not have implementation for {nameof(PasswordType)}.{type}");
        }
    }
}
