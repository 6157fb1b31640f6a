using System;
using System.Text;

namespace Ixtevex
{
    class Text
    {
        /// <summary>
        /// 16 characters of an MD5 digest of a new GUID, which fits the 16-character salt column.
        /// </summary>
        public static string GenerateSalt()
        {
            return Hash.MD5(Guid.NewGuid().ToString()).Substring(0, 16);
        }

        public static string GenerateToken()
        {
            return Hash.MD5(Guid.NewGuid().ToString());
        }

        /// <summary>
        /// Returns how many characters of the line starting at pos to take, with at most max of
        /// them. It scans back from pos+max for whitespace and drops any trailing whitespace, so it
        /// can return 0 when whitespace is found only at the start. Requires pos+max to be inside
        /// text, which WordWrap ensures because it only calls this when more than width characters
        /// remain before eol.
        /// </summary>
        private static int BreakLine(string text, int pos, int max)
        {
            int i = max;
            while (i >= 0 && !Char.IsWhiteSpace(text[pos + i]))
                i--;

            if (i < 0)
                return max; // jeśli nie znaleziono odpowiedniego miejsca, ucinamy co się da

            while (i >= 0 && Char.IsWhiteSpace(text[pos + i]))
                i--;
            return i + 1;
        }

        /// <summary>
        /// Wraps each line to width characters and appends a NewLine after every output line,
        /// including the last one. For example "ab cd" with width 3 gives "ab", NewLine, "cd",
        /// NewLine. A width below 1 returns text unchanged, and a null text throws.
        /// </summary>
        public static string WordWrap(string text, int width)
        {
            int pos, next;
            StringBuilder sb = new StringBuilder();

            // sprawdź poprawność argumentów
            if (width < 1)
                return text;

            // wykonuj pętlę po liniach
            for (pos = 0; pos < text.Length; pos = next)
            {
                // znajdź koniec bieżącej linii
                int eol = text.IndexOf(Environment.NewLine, pos);

                // The last line has no terminator, so text.Length acts as its end.
                if (eol == -1)
                    next = eol = text.Length;
                else
                    next = eol + Environment.NewLine.Length;

                // kopiuj zawartość linii po linii z podziałem tekstu
                if (eol > pos)
                {
                    do
                    {
                        int len = eol - pos;

                        if (len > width)
                            len = BreakLine(text, pos, width);

                        sb.Append(text, pos, len);
                        sb.Append(Environment.NewLine);

                        // aby zapobiec pustym liniom na wyjściu usuń wszelkie zaczepy dla obecnego tekstu od new line
                        pos += len;
                        while (pos < eol && Char.IsWhiteSpace(text[pos]))
                            pos++;

                    } while (eol > pos);
                }
                else sb.Append(Environment.NewLine); // puste wiersze
            }
            return sb.ToString();
        }
    }
}
