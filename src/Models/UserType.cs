/*
 * Wraps a user type id with its display name from Items, mirroring UserStatus: ids 1 to 3 name the
 * roles and 0 means none.
 */
using System.Collections.Generic;
using MrBuggy.Classes;

namespace MrBuggy.Models
{
    public class UserType : DataType
    {
        public UserType(int id)
        {
            Id   = id;
            // Id 0 yields an empty name; other ids absent from Items throw.
            Name = id != 0 ? Items[id] : string.Empty;
        }

        public static Dictionary<int, string> Items => items;
        /// <summary>
        /// Ids other than 1, 2 or 3 fall back to None.
        /// </summary>
        public static implicit operator UserType(int id)
        {
            switch (id)
            {
                case 1:  return SuperAdministrator;
                case 2:  return Administrator;
                case 3:  return User;
                default: return None;
            }
        }

        /// <summary>
        /// Each property read returns a new instance.
        /// </summary>
        public static UserType None                => new UserType(0);
        public static UserType SuperAdministrator  => new UserType(1);
        public static UserType Administrator       => new UserType(2);
        public static UserType User                => new UserType(3);

        private static Dictionary<int, string> items = new Dictionary<int, string>
        {
            { 1, "Super administrator" },
            { 2, "Administrator"       },
            { 3, "Zwykły użytkownik"   }
        };
    }
}
