/*
 * Classifies characters by Unicode script block. UnicodeBlocks.GetBlock tests whitespace and
 * punctuation first and then the block table. ScriptChanges tells whether a character has a script
 * of its own or only follows its neighbours. ScriptString holds a piece of text together with its
 * block type. ITransliterator is the contract for script converters.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Cylazo.LanguageUtils.Model
{
    public enum UnicodeBlockTypes
    {
        Undefined = 0,
        Unsupported = 1,
        Space = 2,
        Punctuation = 3,
        Latin = 4,
        IPAExtensions = 5,
        SpacingModifierLetters = 6,
        CombiningDiacriticalMarks = 7,
        GreekandCoptic = 8,
        Cyrillic = 9,
        Armenian = 10,
        Hebrew = 11,
        Arabic = 12,
        Syriac = 13,
        Thaana = 14,
        Devanagari = 15,
        Thai = 16,
        PhoneticExtensionsSupplement = 17
    }

    /// <summary>Converts text from one script to another</summary>
    public interface ITransliterator
    {
        /// <summary> Returns true if transliteration data is available </summary>
        bool HasItems();

        /// <summary> Transliterate string from roman to latin </summary>
        /// <param name="from"> String to transliterate </param>
        /// <returns> Transliterated string </returns>
        string Transliterate(string from);
    }

    internal class UnicodeBlocks
    {
        /// <summary>
        /// Ranges are inclusive and searched in list order, so the first match wins. A character in
        /// no range, such as U+0750–U+077F or a surrogate half of a character beyond U+FFFF, comes
        /// back Unsupported. U+0250–U+02AF and U+1D80–U+1DBF map to Latin, so GetBlock never
        /// returns IPAExtensions, PhoneticExtensionsSupplement or Undefined.
        /// </summary>
        private readonly List<UnicodeBlock> _blocks = new List<UnicodeBlock>
            {
                new UnicodeBlock(0x0000, 0x007F, UnicodeBlockTypes.Latin),
                new UnicodeBlock(0x0080, 0x00FF, UnicodeBlockTypes.Latin),
                new UnicodeBlock(0x0100, 0x017F, UnicodeBlockTypes.Latin),
                new UnicodeBlock(0x0180, 0x024F, UnicodeBlockTypes.Latin),
                new UnicodeBlock(0x0250, 0x02AF, UnicodeBlockTypes.Latin),
                new UnicodeBlock(0x02B0, 0x02FF, UnicodeBlockTypes.SpacingModifierLetters),
                new UnicodeBlock(0x0300, 0x036F, UnicodeBlockTypes.CombiningDiacriticalMarks),
                new UnicodeBlock(0x0370, 0x03FF, UnicodeBlockTypes.GreekandCoptic),
                new UnicodeBlock(0x0400, 0x04FF, UnicodeBlockTypes.Cyrillic),
                new UnicodeBlock(0x0500, 0x052F, UnicodeBlockTypes.Cyrillic),
                new UnicodeBlock(0x0530, 0x058F, UnicodeBlockTypes.Armenian),
                new UnicodeBlock(0x0590, 0x05FF, UnicodeBlockTypes.Hebrew),
                new UnicodeBlock(0x0600, 0x06FF, UnicodeBlockTypes.Arabic),
                new UnicodeBlock(0x0700, 0x074F, UnicodeBlockTypes.Syriac),
                new UnicodeBlock(0x0780, 0x07BF, UnicodeBlockTypes.Thaana),
                new UnicodeBlock(0x0900, 0x097F, UnicodeBlockTypes.Devanagari),
                new UnicodeBlock(0x2000, 0x200f, UnicodeBlockTypes.SpacingModifierLetters),
                new UnicodeBlock(0x0E00, 0x0E7F, UnicodeBlockTypes.Thai),
                new UnicodeBlock(0x1D80, 0x1DBF, UnicodeBlockTypes.Latin)
            };

        /// <summary>
        /// The space and punctuation tests run before the table, so U+2000–U+200A give Space and
        /// ASCII punctuation gives Punctuation, although their ranges map to other types. Example:
        /// 'a' gives Latin, ',' gives Punctuation, U+200B gives SpacingModifierLetters.
        /// </summary>
        public UnicodeBlockTypes GetBlock(char c)
        {
            if (CharIsSpace(c))
            {
                return UnicodeBlockTypes.Space;
            }
            if (CharIsPunctuation(c))
            {
                return UnicodeBlockTypes.Punctuation;
            }
            foreach (var b in _blocks)
            {
                if (c >= b.Low && c <= b.High)
                {
                    return b.BlockType;
                }
            }
            return UnicodeBlockTypes.Unsupported;
        }

        /// <summary>
        /// Returns false for characters with no script of their own: whitespace, punctuation,
        /// combining marks and spacing modifiers. Returns true for everything else, Unsupported
        /// included.
        /// </summary>
        public bool ScriptChanges(char c)
        {
            switch (GetBlock(c))
            {
                case UnicodeBlockTypes.Space:
                case UnicodeBlockTypes.CombiningDiacriticalMarks:
                case UnicodeBlockTypes.Punctuation:
                case UnicodeBlockTypes.SpacingModifierLetters:
                    return false;
            }
            return true;
        }

        private bool CharIsPunctuation(char c)
        {
            // '-' is excluded up front, so a hyphen is not Punctuation and, lying in
            // U+0000–U+007F, is reported as Latin.
            if ("-".Contains(c.ToString()))
            {
                return false;
            }
            var uc = System.Globalization.CharUnicodeInfo.GetUnicodeCategory(c);
            switch (uc)
            {
                case System.Globalization.UnicodeCategory.ClosePunctuation:
                case System.Globalization.UnicodeCategory.ConnectorPunctuation:
                case System.Globalization.UnicodeCategory.DashPunctuation:
                case System.Globalization.UnicodeCategory.FinalQuotePunctuation:
                case System.Globalization.UnicodeCategory.InitialQuotePunctuation:
                case System.Globalization.UnicodeCategory.OpenPunctuation:
                case System.Globalization.UnicodeCategory.OtherPunctuation:
                    return true;
            }
            return false;
        }

        private bool CharIsSpace(char c)
        {
            var uc = System.Globalization.CharUnicodeInfo.GetUnicodeCategory(c);
            // Tab, line feed, form feed and carriage return are listed explicitly because their
            // Unicode category is Control, not a separator.
            return (c == '\u0009' || c == '\u000a' || c == '\u000c' || c == '\u000d' ||
                    uc == System.Globalization.UnicodeCategory.SpaceSeparator ||
                    uc == System.Globalization.UnicodeCategory.LineSeparator ||
                    uc == System.Globalization.UnicodeCategory.ParagraphSeparator);
        }
    }

    /// <summary>
    /// Low and High are both inclusive bounds, compared directly against a UTF-16 char value.
    /// </summary>
    internal class UnicodeBlock
    {
        public UnicodeBlock(uint low, uint high, UnicodeBlockTypes type)
        {
            Low = low;
            High = high;
            BlockType = type;
        }

        public uint Low { get; set; }
        public uint High { get; set; }
        public UnicodeBlockTypes BlockType { get; set; }
    }

    public class ScriptString
    {
        public ScriptString(string text, UnicodeBlockTypes blockType)
        {
            Text = text;
            BlockType = blockType;
        }

        public string Text { get; set; }
        public UnicodeBlockTypes BlockType { get; set; }
    }
}
