// Stand-in for I2 Localization's LocalizationManager: keeps the current language and reads term texts from the game's I2Languages.csv.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;

namespace I2.Loc
{
    public static class LocalizationManager
    {
        public const string TermFileName = "I2Languages.csv";

        private static readonly string[] RightToLeftLanguages =
        {
            "Arabic", "Hebrew", "Persian", "Farsi", "Urdu", "Pashto", "Dhivehi", "Yiddish", "Kurdish"
        };

        private static string currentLanguage = "English";
        private static List<string> languages;
        private static Dictionary<string, string[]> terms;

        public static string CurrentLanguage
        {
            get
            {
                return currentLanguage;
            }
            set
            {
                // Any non-empty name is kept, even one the term data lacks, and nothing is
                // re-localized; I2 keeps only languages its sources support and re-localizes on
                // change.
                if (!string.IsNullOrEmpty(value))
                {
                    currentLanguage = value;
                }
            }
        }

        public static bool IsRight2Left
        {
            get
            {
                return IsRightToLeft(currentLanguage);
            }
        }

        // The term's text in the current (or given) language; a language without text for it falls back to the
        // first language of the data (English); an unknown term gives an empty string.
        public static string GetTranslation(string Term, bool FixForRTL = true, int maxLineLengthForRTL = 0, bool ignoreRTLnumbers = true, string overrideLanguage = null)
        {
            string[] row;
            if (string.IsNullOrEmpty(Term) || !Terms.TryGetValue(Term, out row))
            {
                // I2 returns null here instead of an empty string.
                return string.Empty;
            }
            string language = overrideLanguage ?? currentLanguage;
            int column = languages.IndexOf(language);
            string text = column >= 0 && column < row.Length ? row[column] : string.Empty;
            if (string.IsNullOrEmpty(text) && row.Length > 0)
            {
                text = row[0];
            }
            if (FixForRTL && IsRightToLeft(language))
            {
                text = ApplyRTLfix(text, maxLineLengthForRTL, ignoreRTLnumbers);
            }
            return text;
        }

        public static string ApplyRTLfix(string line)
        {
            return ApplyRTLfix(line, 0, true);
        }

        // Puts right-to-left text in display order: each line reversed, long lines first wrapped at word breaks
        // to maxCharacters; {PLACEHOLDER} tokens stay readable for callers to replace, and with ignoreNumbers
        // numbers keep their left-to-right digit order.
        public static string ApplyRTLfix(string line, int maxCharacters, bool ignoreNumbers)
        {
            if (string.IsNullOrEmpty(line))
            {
                return line;
            }
            List<string> lines = new List<string>();
            foreach (string logicalLine in line.Replace("\r\n", "\n").Split('\n'))
            {
                lines.AddRange(Wrap(logicalLine, maxCharacters));
            }
            for (int i = 0; i < lines.Count; i++)
            {
                // This only reverses character order; I2 also reshapes Arabic letters into their
                // joined presentation forms.
                char[] chars = lines[i].ToCharArray();
                Array.Reverse(chars);
                string reversed = Regex.Replace(new string(chars), @"\}[^{}]*\{", ReverseMatch);
                if (ignoreNumbers)
                {
                    reversed = Regex.Replace(reversed, @"[0-9]+([.,][0-9]+)*", ReverseMatch);
                }
                lines[i] = reversed;
            }
            return string.Join("\n", lines);
        }

        private static string ReverseMatch(Match match)
        {
            char[] chars = match.Value.ToCharArray();
            Array.Reverse(chars);
            return new string(chars);
        }

        private static bool IsRightToLeft(string language)
        {
            foreach (string rtl in RightToLeftLanguages)
            {
                if (language != null && language.StartsWith(rtl, StringComparison.OrdinalIgnoreCase))
                {
                    return true;
                }
            }
            return false;
        }

        private static List<string> Wrap(string line, int maxCharacters)
        {
            List<string> result = new List<string>();
            if (maxCharacters <= 0 || line.Length <= maxCharacters)
            {
                result.Add(line);
                return result;
            }
            StringBuilder current = new StringBuilder();
            foreach (string word in line.Split(' '))
            {
                if (current.Length > 0 && current.Length + 1 + word.Length > maxCharacters)
                {
                    result.Add(current.ToString());
                    current.Clear();
                }
                if (current.Length > 0)
                {
                    current.Append(' ');
                }
                current.Append(word);
            }
            result.Add(current.ToString());
            return result;
        }

        // Loaded once, on first use, from the term file next to the running program.
        private static Dictionary<string, string[]> Terms
        {
            get
            {
                if (terms == null)
                {
                    // I2 reads terms from its LanguageSource assets; this stub reads the CSV
                    // beside the program, and a missing file throws on the first lookup.
                    Load(Path.Combine(AppContext.BaseDirectory, TermFileName));
                }
                return terms;
            }
        }

        private static void Load(string path)
        {
            if (!File.Exists(path))
            {
                throw new FileNotFoundException("The localization term data is missing next to the program.", path);
            }
            List<List<string>> records = ReadCsv(File.ReadAllText(path));
            Dictionary<string, string[]> table = new Dictionary<string, string[]>();
            List<string> header = records.Count > 0 ? records[0] : new List<string>();
            for (int i = 1; i < records.Count; i++)
            {
                List<string> record = records[i];
                if (record.Count > 0 && record[0].Length > 0)
                {
                    table[record[0]] = record.GetRange(1, record.Count - 1).ToArray();
                }
            }
            languages = header.Count > 0 ? header.GetRange(1, header.Count - 1) : header;
            terms = table;
        }

        // RFC 4180: comma-separated fields, double quotes around fields holding commas, quotes or line breaks.
        private static List<List<string>> ReadCsv(string text)
        {
            List<List<string>> records = new List<List<string>>();
            List<string> record = new List<string>();
            StringBuilder field = new StringBuilder();
            bool quoted = false;
            for (int i = 0; i < text.Length; i++)
            {
                char c = text[i];
                if (quoted)
                {
                    if (c == '"' && i + 1 < text.Length && text[i + 1] == '"')
                    {
                        field.Append('"');
                        i++;
                    }
                    else if (c == '"')
                    {
                        quoted = false;
                    }
                    else
                    {
                        field.Append(c);
                    }
                }
                else if (c == '"')
                {
                    quoted = true;
                }
                else if (c == ',')
                {
                    record.Add(field.ToString());
                    field.Clear();
                }
                else if (c == '\n' || c == '\r')
                {
                    if (c == '\r' && i + 1 < text.Length && text[i + 1] == '\n')
                    {
                        i++;
                    }
                    record.Add(field.ToString());
                    field.Clear();
                    records.Add(record);
                    record = new List<string>();
                }
                else
                {
                    field.Append(c);
                }
            }
            if (field.Length > 0 || record.Count > 0)
            {
                record.Add(field.ToString());
                records.Add(record);
            }
            return records;
        }
    }
}
