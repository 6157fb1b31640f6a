using System.Text.RegularExpressions;

namespace MrBuggy.Classes
{
    /// <summary>
    /// Sprawdzanie tekstów wyrażeniami regularnymi.
    /// </summary>
    class RegexUtilities
    {
        /// <summary>
        /// Czy tekst jest adresem e-mail postaci nazwa@domena.pl.
        /// </summary>
        public bool IsValidEmail(string text)
        {
            return Regex.IsMatch(text, @"^[\w!#$%&'*+/=?^`{|}~-]+(\.[\w!#$%&'*+/=?^`{|}~-]+)*@([a-z0-9]([a-z0-9-]*[a-z0-9])?\.)+[a-z]{2,}$", RegexOptions.IgnoreCase);
        }
    }
}
