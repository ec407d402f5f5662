/*
 * Names the parameters that go with an action request. Each constant is built with nameof, so its
 * value equals its own identifier; for example, Parameters.Unlock holds "Unlock".
 */
namespace Obvilix.RightClickTools.Plugins.ActiveDirectory.Abstractions {

    public class Parameters {

        public const string ComputerNames = nameof(ComputerNames);

        public const string DisablePasswordNeverExpires = nameof(DisablePasswordNeverExpires);

        /// <summary>
        /// Renaming any constant here changes the string that both sides must match, such as this
        /// one's "LAPSPasswordExpiration".
        /// </summary>
        public const string LAPSPasswordExpiration = nameof(LAPSPasswordExpiration);

        public const string MaximumLapsExpirationTime = nameof(MaximumLapsExpirationTime);

        public const string MustChange = nameof(MustChange);

        public const string Password = nameof(Password);

        public const string SearchString = nameof(SearchString);

        public const string Unlock = nameof(Unlock);

        public const string IncludeLAPS = nameof(IncludeLAPS);

        public const string BitLockerSearchAd = nameof(BitLockerSearchAd);

        public const string LapsSearchAd = nameof(LapsSearchAd);

    }
}
