/*
 * Wraps a user status id with its display name from Items; the named properties and the implicit
 * int conversion build instances for ids 0 to 3.
 */
using System.Collections.Generic;
using MrBuggy.Classes;

namespace MrBuggy.Models
{
    public class UserStatus : DataType
    {
        public UserStatus(int id)
        {
            Id   = id;
            // Id 0 gets an empty name; any other id missing from Items throws here.
            Name = id != 0 ? Items[id] : string.Empty;
        }

        public static Dictionary<int, string> Items => items;
        /// <summary>
        /// Unlike the constructor, unknown ids fall back to None rather than throwing.
        /// </summary>
        public static implicit operator UserStatus(int id)
        {
            switch (id)
            {
                case 1:  return Inactive;
                case 2:  return Active;
                case 3:  return Deleted;
                default: return None;
            }
        }

        public static UserStatus None      => new UserStatus(0);
        public static UserStatus Inactive  => new UserStatus(1);
        public static UserStatus Active    => new UserStatus(2);
        public static UserStatus Deleted   => new UserStatus(3);

        private static Dictionary<int, string> items = new Dictionary<int, string>
        {
            { 1, "Nieaktywny" },
            { 2, "Aktywny"    },
            { 3, "Usunięty"   }
        };
    }
}
