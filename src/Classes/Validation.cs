/*
 * Checks form input and turns each result into a numeric code that indexes a table of Polish
 * messages. Each check returns CodeOK (0) or a single error code. GetMessage turns a code into
 * text and fills the %0% and %1% placeholders from its parameters.
 */
using System;
using System.Text.RegularExpressions;

namespace MrBuggy.Classes
{
    class Validation
    {
        public const int CodeOK = 0;
        public const int CodeIsEmpty = 1;
        public const int CodeInvalidRange = 2;
        public const int CodeInvalidInclusiveRange = 3;
        public const int CodeInvalidRepeatPassword = 4;
        public const int CodeInvalidEmail = 5;
        public const int CodeUserNotExists = 6;
        public const int CodeInvalidUserName = 7;
        public const int CodeInvalidFirstName = 8;
        public const int CodeInvalidLastName = 9;

        /// <summary>
        /// Each code constant is its own index here, so a new code needs its message appended at
        /// the same position.
        /// </summary>
        public static String[] Messages = new string[]{
            "", // CodeOK
            "Pole jest wymagane", // CodeIsEmpty
            "Pole może zawierać od %0% do %1% znaków.", // CodeInvalidRange
            "Pole może zawierać od %0% do %1% znaków włącznie.", // CodeInvalidInclusiveRange
            "Powtórzone hasło jest niepoprawne.", // CodeInvalidRepeatPassword
            "Niepoprawny adres e-mail", // CodeInvalidEmail
            "Podany użytkownik nie istnieje.", // CodeUserNotExists
            "Niepoprawna nazwa użytkownika. Dozwolone znaki to małe i duże litery, cyfry oraz znaki: ._-", // CodeInvalidUserName
             "Niepoprawne imię. Dozwolone znaki to małe i duże litery, spacja oraz apostrof.", // CodeInvalidFirstName
            "Niepoprawne nazwisko. Dozwolone znaki to małe i duże litery oraz znaki: -'" // CodeInvalidLastName
        };        

        public static string GetMessage(int code)
        {
            return GetMessage(code, new string[] {});
        }

        /// <summary>
        /// Replaces each %i% with parameters[i]; for example, code 2 with {"3", "20"} gives "Pole
        /// może zawierać od 3 do 20 znaków." A code outside 0 to 9 throws IndexOutOfRangeException.
        /// </summary>
        public static string GetMessage(int code, string[] parameters)
        {
            string message = Validation.Messages[code];
            for (int i = 0; i < parameters.Length; i++)
            {
                message = message.Replace("%" + i + "%", parameters[i]);
            }
            return message;
        }

        /// <summary>
        /// Whitespace-only text counts as empty; text must not be null, since Trim is called on it.
        /// </summary>
        public static int IsNotEmpty(string text)
        {
            if (text.Trim().Length <= 0) return CodeIsEmpty;
            return CodeOK;
        }

        /// <summary>
        /// A number equal to emptyValue, -1 unless another value is given, counts as empty.
        /// </summary>
        public static int IsNotEmpty(int number, int emptyValue = -1)
        {
            if (number == emptyValue) return CodeIsEmpty;
            return CodeOK;
        }

        public static int Range(string text, int min, int max)
        {
            return Range(text, min, max, true);
        }

        /// <summary>
        /// Measures the trimmed length. With min 3 and max 20, the inclusive check accepts lengths
        /// 3 to 20, while the exclusive one rejects both ends and accepts only 4 to 19.
        /// </summary>
        public static int Range(string text, int min, int max, bool inclusive)
        {
            text = text.Trim();

            if (inclusive)
            {
                if (text.Length < min || text.Length > max) return CodeInvalidInclusiveRange;
            }
            else
            {
                if (text.Length <= min || text.Length >= max) return CodeInvalidRange;
            }
            return CodeOK;
        }

        public static int Email(string text)
        {
            RegexUtilities regex = new RegexUtilities();
            if (!regex.IsValidEmail(text)) return CodeInvalidEmail;
            return CodeOK;
        }

        public static int UserName(string text)
        {
            // The whole string must be one or more ASCII letters, digits, '-', '_' or '.';
            // IgnoreCase lets a-z match capitals, and empty text fails.
            if (!Regex.IsMatch(text, @"^([-_\.a-z0-9])+$", RegexOptions.IgnoreCase)) return CodeInvalidUserName;
            return CodeOK;
        }

        public static int FirstName(string text)
        {
            // \p{L} matches letters of any script, and the anchors require the whole string to
            // match, so empty text fails.
            if (!Regex.IsMatch(text, @"^([\p{L}-' ]+)$", RegexOptions.IgnoreCase)) return CodeInvalidFirstName;
            return CodeOK; 
        }

        public static int LastName(string text)
        {
            if (!Regex.IsMatch(text, @"^([\p{L}-']+)$", RegexOptions.IgnoreCase)) return CodeInvalidLastName;
            return CodeOK;
        }
    }
}
