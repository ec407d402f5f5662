using System;

namespace Obvilix.PrivilegeManager.Dto
{
    public class RandomizedPasswordAccount
    {
        public RandomizedPasswordAccount() { }

        public LocalUser User { get; set; }
        // The time when password was generated
        public DateTime? LastGenerated { get; set; }
    }
}
