/*
 * Decides whether a word contains profanity. It normalises the input by lowercasing it, dropping
 * underscores and mapping or removing digits. A second copy collapses runs of repeated letters.
 * Both copies are searched for any substring in WORDS_SIMPLE, and only the uncollapsed copy is
 * tested against the WORDS_REGEX patterns.
 */
using System.Text.RegularExpressions;

public static class DirtyLanguage
{
    /// <summary>
    /// Plain substrings, so a match anywhere inside a longer word counts, e.g. "class" contains
    /// "ass".
    /// </summary>
    private static readonly string[] WORDS_SIMPLE = new[]
                                                        {
"ahole", "anus", "arschloch", "arsehole", "ass", "aswipe",
"asmonkey", "azhole", "bobs", "bitch", "bastard", "biatch", "binladen",
"blowjob", "breasts", "buceta", "cock", "cabron", "carpetmuncher", "cawk", "chink", 
"chuj", "cipa", "clit", "crap", "cum", "cunt", "cnts", "cntz",
"damn", "dick", "dildo", "dupa", "dyke", "dziwka", "ejackulate", "ejakulate", "enema",
"faen", "fagit", "faget", "fagot", "fags", "fagz", "faig", "fanculo", "fart", "fatass",
"fcuk", "feces", "felcher", "ficken", "foreskin", "fotze", "fuck", "fudge", "fukah", "fuken", "fuker", "fukin", "fukmun", "futkretzn", "fuxor",
"gayboy", "gaygirl", "gays", "gayz", "guiena", "gondon",
"hoar", "hore", "helvete", "hoer", "honkey", "huevon", "hitler", "hyi", "hui",
"injun",  "japs", "jerk", "jisim", "jism", "jizm", "kawk", "kike", "knob", "kraut", "kuksuger", "kunt", "kurac", "kurwa",
"lesbian", "lesbo", "lipshits", "lipshitz",
"malaka", "malaca", "maldita", "masochist", "masokist", "masterbaiter", "masterbat", "masturbate", "mibun", "mofo", "monkleigh", "mouliewop", "muie", "muschi",
"nigr", "nazi", "nepesaurio", "nigur", "nutsack",
"orafis", "orgasim", "orgasm", "orgasum", "oriface", "orospu",
"packi", "packy", "paki", "paky", "pecker", "penus", "peinus", "penis", "penas", "perse", "phuc", "phuk",
"picka", "pinche", "pimpis", "pizda", "pizdec", "polac", "polak", "porn", "pron", "pric", "prik", "pula", "pule", "puse", "pusy", "puta", "puto",
"qahbeh", "qweir", "rautenberg", "recktum", "rectum", "retard",
"sadist", "scank", "schlampe", "schlong", "schmuck", "screw", "scrotum", "semen", "sexy", "shit", "sharmuta", "sharmute", "shemale", "shipal", "shiz", "shyt", "skanck", "skank", "skribz", "skurwysyn", "slut", "smut", "sphencter", "spic", "spierdalaj", "suka", "shizer",
"taint", "testical", "testicle", "tits", "turd", "twat",
"vaijina", "vagina", "vajina", "vulva",  "wank", "whore", "whove", "whoar", "wichser",
"xrated",  "zabourah", "zadrot",
                                                        };

    /// <summary>
    /// These patterns need doubled letters ({2,}), so they run against the uncollapsed string;
    /// after collapsing, "fukk" would be "fuk" and miss "f+u+k{2,}".
    /// </summary>
    private static readonly string[] WORDS_REGEX = new[]
                                                       {
"a+s{2,}h+o+l+e+",
"a+s{2,}f+a+c+e+",
"a+s{2,}h+o+l+z+",
"a+s{2,}r+a+m{2,}e+r+",
"b+a+s{2,}t+e+r+d+s+",
"b+o+f{2,}i+n+g+",
"b+o{2,}b+s+",
"b+u+t{2,}h+o+l+e+",
"b+u+t{2,}w+i+p+e+",
"b+u+t{2,}p+i+r+a+t+e+",
"c+a+z{2,}o+",
"d+e+r{2,}i+e+r+e+",
"f+a+n{2,}y+",
"f+l+i+k{2,}e+r+",
"f+l+i+p{2,}i+n+g+",
"f+u+k{2,}",
"g+o{2,}k+",
"h+o{2,}r+",
"h+e+l{2,}",
"j+a+c+k+o+f{2,}",
"j+i+s{2,}",
"j+i+z{2,}",
"k+l+o{2,}t+z+a+k+",
"k+n+u+l{2,}e+",
"l+e+z{2,}i+a+n+",
"m+a+m+h+o{2,}n+",
"m+a+s{2,}t+e+r+b+a+i+t+",
"m+a+s{2,}t+r+b+a+i+t+",
"m+a+s{2,}t+r+b+a+t+e+",
"m+u+l+k{2,}u+",
"n+a+s+t{2,}",
"n+i+g{2,}",
"n+i{2,}g+e+r+",
"n+i{2}g+r+",
"o+r+i+f+i+s{2,}",
"p+i+m{2,}e+l+",
"p+o{2,}n+a+n+i+",
"p+o{2,}n+t+s+e{2,}",
"p+o{2,}p+",
"p+r+e+t+e{2,}n+",
"p+u{2,}k+e+",
"p+u{2,}k+e+r+",
"q+u+e{2,}r+",
"q+w+e{2,}r+s+",
"q+w+e{2,}r+z+",
"s+c+h+a+f{2,}e+r+",
"s+p+l+o{2,}g+e+",
"t+e{2,}t+s+",
"t+e{2,}z+",
"t+i+t{2,}",
"v+i+t{2,}u+",
"w+o{2,}s+e+",
"w+h+o{2,}r+",
                                                       };

    /// <summary>
    /// Each row is {digit, replacement}, applied in order; digits mapped to the empty string are
    /// removed outright, e.g. "a2ss" becomes "ass" and "sh1t" becomes "shit".
    /// </summary>
    private static readonly string[,] REPLACE_SYMBOLS = new[,]
                                                            {
                                                                {"0", "o"},
                                                                {"1", "i"},
                                                                {"2", ""},
                                                                {"3", ""},
                                                                {"4", "a"},
                                                                {"5", ""},
                                                                {"6", ""},
                                                                {"7", "t"},
                                                                {"8", ""},
                                                                {"9", ""},
                                                            };


    public static bool IsBadWord(string word)
    {
        var checkString = word.ToLower();
        // Underscores are removed so separated spellings such as "f_u_c_k" join into one word.
        checkString = checkString.Replace("_", string.Empty);
        for (int i = 0, count = REPLACE_SYMBOLS.GetLength(0); i < count; i++)
        {
            checkString = checkString.Replace(REPLACE_SYMBOLS[i, 0], REPLACE_SYMBOLS[i, 1]);
        }

        // Input made only of underscores or removed digits ends up empty here and is treated as
        // clean; this also protects the checkString[0] read below.
        if (checkString.Length == 0)
        {
            return false;
        }

        var filteredString = string.Empty;

        // Keeps a character only when it differs from the one before it, so "fuuuuck" collapses to
        // "fuck" while checkString keeps the repeats.
        char prevSymbol = checkString[0];
        for (int i = 0; i < checkString.Length; i++)
        {
            if (i == 0 || checkString[i] != prevSymbol)
            {
                filteredString += checkString[i];
            }

            prevSymbol = checkString[i];
        }

        //check simple
        foreach (var badWord in WORDS_SIMPLE)
        {
            // Checking both forms catches stretched spellings through filteredString and words
            // that genuinely contain double letters, such as "ass", through checkString, since
            // collapsing would turn that into "as".
            if (checkString.Contains(badWord)
                || filteredString.Contains(badWord))
            {
                return true;
            }
        }

        foreach (var pattern in WORDS_REGEX)
        {
            // Patterns are unanchored, so they match anywhere in the word.
            if (Regex.IsMatch(checkString, pattern))
            {
                return true;
            }
        }

        return false;
    }
}
