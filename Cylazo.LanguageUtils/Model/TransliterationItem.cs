/*
 * Pairs a Latin string with its Roman counterpart. The XML variant strips literal
 * backslash-u-space sequences from the roman text before storing it. It also exposes the two parts
 * of a Latin value that contains a brace group, as produced by Common.ExtractInfo and
 * Common.DeleteInfo.
 */
using System;
using System.Linq;

namespace Cylazo.LanguageUtils.Model
{
    public class TransliterationItemForXml : TransliterationItem
    {
        public TransliterationItemForXml(string latin, string roman) : base(latin, roman.Replace("\\u ", ""))
        {
        }

        public string PeekValue
        {
            get
            {
                string token;

                // Both peeks return null when Latin has no '{', begins with '{', or
                // Common.ExtractInfo fails.
                if (!Latin.Contains("{") || Latin.StartsWith("{") || !Common.ExtractInfo(Latin, '{', '}', out token))
                {
                    return null;
                }
                return Common.DeleteInfo(Latin, '{', '}');
            }
        }

        public string PeekToken
        {
            get
            {
                string token;

                if (!Latin.Contains("{") || Latin.StartsWith("{") || !Common.ExtractInfo(Latin, '{', '}', out token))
                {
                    return null;
                }
                return token;
            }
        }
    }

    public class TransliterationItem
    {
        public TransliterationItem(string latin, string roman)            
        {
            Roman = roman;
            Latin = latin;
        }

        public string Roman { get; }

        public string Latin { get; }
    }
}
