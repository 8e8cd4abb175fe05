/*
 * Builds one Dictionary, inside LanguageInfo's static constructor, that maps each CylazoLanguages
 * key to a LanguageProperty describing it, and then stores it in Info. Each entry is created with
 * a three- or four-argument LanguageProperty constructor. An object initializer then fills in
 * codes (Silcode, Wiktionary, PrimaryCountry), a flag image name, booleans and, for some entries,
 * LanguageFamily plus a TenseMap returned by GetTenseMapIndicativePresent. Entries whose second
 * constructor argument is "XmlLanguage" also get ClassParameters: the key itself, an XML file name
 * and an integer. Because everything runs in the static constructor, the table is built once,
 * before the class is first used, and a single failing entry makes the whole class unusable.
 */
using System.Collections.Generic;
using Cylazo.LanguageUtils.Model;
using Cylazo.LanguageUtils.Model.Languages;
using Cylazo.LanguageUtils.Model.LanguageFamilies;

using Cylazo.LanguageUtils;

namespace Cylazo.LanguageUtils
{
    /// <summary>
    /// This static class provides language info for all languages in a <see cref="Dictionary{CylazoLanguages,LanguageProperty}" /> called Info.
    /// </summary>
    public static partial class LanguageInfo
    {
        /// <summary>
        /// Runs once, before the first use of LanguageInfo. Dictionary.Add throws ArgumentException
        /// if a key is added twice, so each CylazoLanguages value may appear only once here. An
        /// exception anywhere in this body becomes a TypeInitializationException, and every later
        /// access to LanguageInfo fails, not just the entry that failed.
        /// </summary>
        static LanguageInfo()
        {
            // The table is filled through the local d and assigned to Info only in the last
            // statement, so nothing here ever points Info at a partly filled dictionary. No
            // comparer is passed, so lookups use the default equality comparer for the
            // CylazoLanguages enum, which compares underlying values; two enum members with the
            // same numeric value would count as one key. Under CLR type-initialization rules,
            // threads that touch LanguageInfo while this runs wait until the static constructor
            // finishes.
            var d = new Dictionary<CylazoLanguages, LanguageProperty>();
            // Every entry is built in the same order. The LanguageProperty constructor runs first
            // with the positional strings (here "Spanish", "core1.html", "spanish.html"). Then
            // each initializer setter runs left to right, so TenseMap is assigned last for this
            // entry. GetTenseMapIndicativePresent(0) is evaluated on the spot during type
            // initialization, and if it throws, LanguageInfo itself fails. Once built,
            // Info[CylazoLanguages.core1].Silcode yields "spa" and PrimaryCountry yields "ES".
            d.Add(CylazoLanguages.core1, new LanguageProperty("Spanish", "core1.html", "spanish.html") { Silcode = "spa", Wiktionary = "es", Flag = "Spain.png", Morphology = true, Draft = false, HasSampleSentences=true, PrimaryCountry="ES", LanguageFamily= CylazoLanguageFamilies.romance, TenseMap=GetTenseMapIndicativePresent(0) });
            
            // GetTenseMapIndicativePresent is called once for each entry that sets TenseMap, not
            // once for the whole table, so Spanish and Portuguese each receive whatever their own
            // call returns for argument 0. Whether those results are one shared object or separate
            // ones is decided inside that method. Changing a TenseMap reached through one entry
            // could affect another entry only if the method hands back a shared instance.
            d.Add(CylazoLanguages.core2, new LanguageProperty("Portuguese", "core2.html", "portuguese.html") { Silcode = "por", Wiktionary = "pt", Flag = "Portugal.png", Morphology = true, Draft = false, HasSampleSentences=true, PrimaryCountry="PT", LanguageFamily= CylazoLanguageFamilies.romance, TenseMap = GetTenseMapIndicativePresent(0) });
            
            // Property values are not unique across entries. Flag "France.png" here is also given
            // to Occitan, and "Spain.png" appears on Spanish, Galician, Catalan, Asturian and
            // Valencian. Only the dictionary key must be distinct, so searching Info by Flag, or
            // by any other property, can return several matches.
            d.Add(CylazoLanguages.core3, new LanguageProperty("French", "core3.html", "french.html") { Silcode = "fra", Wiktionary = "fr", Flag = "France.png", Morphology = true, Draft = false, HasSampleSentences=true, PrimaryCountry="FR", LanguageFamily = CylazoLanguageFamilies.romance, TenseMap = GetTenseMapIndicativePresent(0) });
            
            d.Add(CylazoLanguages.core4, new LanguageProperty("Italian", "core4.html", "italian.html") { Silcode = "ita", Wiktionary = "it", Flag = "Italy.png", Morphology = true, Draft = false, HasSampleSentences = true, PrimaryCountry="IT", LanguageFamily = CylazoLanguageFamilies.romance, TenseMap = GetTenseMapIndicativePresent(0) });
            
            // Romanian leaves HasSampleSentences out of its initializer, unlike Spanish through
            // Italian above. An omitted property keeps whatever value LanguageProperty gives it by
            // default. Writing "HasSampleSentences = true" here would change this entry; writing
            // false would change it only if that default were something else.
            d.Add(CylazoLanguages.core5, new LanguageProperty("Romanian", "core5.html", "romanian.html") { Silcode = "ron", Wiktionary = "ro", Flag = "Romania.png", Morphology = true, Draft = false, PrimaryCountry="RO", LanguageFamily = CylazoLanguageFamilies.romance, TenseMap = GetTenseMapIndicativePresent(0) });

            // Galician shares PrimaryCountry "ES" and the flag image with Spanish, and Asturian
            // shares them too. A country code therefore works as a grouping value that can cover
            // several entries, not as an identifier for one language.
            d.Add(CylazoLanguages.core6, new LanguageProperty("Galician", "core6.html", "galician.html") { Silcode = "glg", Wiktionary = "gl", Flag = "Spain.png", Morphology = true, Draft = false, PrimaryCountry="ES", LanguageFamily = CylazoLanguageFamilies.romance, TenseMap = GetTenseMapIndicativePresent(0) });
            
            // PrimaryCountry is not limited to two letters. Catalan uses "ES-CT", and further down
            // core23 uses "GB-ENG", core29 "GB-WLS" and xml_sco "GB-SCT", all in the
            // country-hyphen-region form of ISO 3166-2. Anything that parses, compares or builds
            // names from PrimaryCountry has to accept this longer form as well as plain codes such
            // as "FR".
            d.Add(CylazoLanguages.core7, new LanguageProperty("Catalan", "core7.html", "catalan.html") { Silcode = "cat", Wiktionary = "ca", Flag = "Spain.png", Morphology = true, Draft = false, HasSampleSentences=true, PrimaryCountry="ES-CT", LanguageFamily = CylazoLanguageFamilies.romance, TenseMap = GetTenseMapIndicativePresent(0) });
            
            // Occitan has Silcode "oci" and Wiktionary "oc", while Old Occitan (core55) has "xlnc"
            // and no Wiktionary value. Related modern and historical entries share no codes, so
            // one cannot be derived from the other.
            d.Add(CylazoLanguages.core8, new LanguageProperty("Occitan", "core8.html", "occitan.html") { Silcode = "oci", Wiktionary = "oc", Flag = "France.png", Morphology = true, Draft = false, PrimaryCountry="FR", LanguageFamily = CylazoLanguageFamilies.romance, TenseMap = GetTenseMapIndicativePresent(0) });

            // LanguageFamily takes only two values in this constructor:
            // CylazoLanguageFamilies.romance and CylazoLanguageFamilies.germanic. Entries outside
            // those groups, such as Finnish just below, leave it unset. Latin gets romance and the
            // common TenseMap argument 0, so code that branches on family treats it like the
            // modern Romance entries above.
            d.Add(CylazoLanguages.core9, new LanguageProperty("Latin", "core9.html", "latin.html") { Silcode = "lat", Wiktionary = "la", Flag = "Vatican-City.png", Morphology = true, Draft = false, HasSampleSentences = true, PrimaryCountry="VA", LanguageFamily = CylazoLanguageFamilies.romance, TenseMap = GetTenseMapIndicativePresent(0) }); 
            
            // Finnish is the first entry with neither LanguageFamily nor TenseMap, so both keep
            // their defaults; code that reads TenseMap must cope with entries where it was never
            // assigned. Primary = true is set on only nine entries here: core10, core13, core21,
            // core121, core122, core123, core124, core2186104 and rusCS.
            d.Add(CylazoLanguages.core10, new LanguageProperty("Finnish", "core10.html", "finnish.html") { Silcode = "fin", Wiktionary = "fi", Flag = "Finland.png", Morphology = true, Draft = false, Primary=true, HasSampleSentences = true, PrimaryCountry="FI" });
            
            // This entry uses the four-argument constructor: display name "Finnish nouns", then
            // "FinnishNoun", then the file and page strings. Silcode "fin" is shared with core10
            // and core14, so mapping a Silcode back to one CylazoLanguages value is ambiguous. The
            // same holds later for "swe", "deu", "rus", "arb", "jpn", "hun", "ltz" and "xosc". Use
            // the key whenever one exact entry is wanted.
            d.Add(CylazoLanguages.core1010, new LanguageProperty("Finnish nouns", "FinnishNoun", "core1010.html", "finnish-nouns.html") { Silcode = "fin", Flag = "Finland.png", PrimaryCountry="FI" });
            
            // Setu sets only Silcode and Flag. Silcode lengths vary in this table: two characters
            // ("hu" on core213), three ("spa"), four ("dest" here) and five ("xdeum", "dacfm").
            // Code that stores or compares Silcode must not assume a fixed width.
            d.Add(CylazoLanguages.core11, new LanguageProperty("Setu", "core11.html", "setu.html") { Silcode = "dest", Flag = "Estonia.png" });
            
            // Display text can contain commas, as in "Sardinian, Logudorese", and the
            // four-argument form then carries a separate second argument without a comma,
            // "Sardinian". The same pairing appears for "Swedish, all forms" with "Swedish" and
            // "Norwegian, bokmål" with "Norwegian". The first and second arguments are distinct
            // values and are not interchangeable.
            d.Add(CylazoLanguages.core12, new LanguageProperty("Sardinian, Logudorese", "Sardinian", "core12.html", "sardu.html") { Silcode = "src", Flag = "Italy.png", PrimaryCountry="IT", LanguageFamily = CylazoLanguageFamilies.romance, TenseMap = GetTenseMapIndicativePresent(0) });
            
            // The file-name argument does not follow the key. core13 passes "core22.html", the
            // same string core22 passes below, and core77 reuses core25's "core25.html". Arguments
            // other than the key may repeat freely, because Dictionary.Add checks only the key.
            d.Add(CylazoLanguages.core13, new LanguageProperty("German", "GermanNew", "core22.html", "german.html") { Silcode = "deu", Wiktionary = "de", Flag = "Germany.png", Morphology = true, Draft = false, HasSampleSentences = true, Primary = true, PrimaryCountry="DE", LanguageFamily = CylazoLanguageFamilies.germanic, TenseMap = GetTenseMapIndicativePresent(0) });
            
            // core14 shares Silcode, Wiktionary, flag, PrimaryCountry and even the page string
            // "finnish.html" with core10. It differs in its display name, its second argument
            // "FinnishOld" and its file string. It sets neither Morphology nor Draft, so both keep
            // their defaults, while core10 sets them explicitly.
            d.Add(CylazoLanguages.core14, new LanguageProperty("Finnish with old forms", "FinnishOld", "core14.html", "finnish.html") { Silcode = "fin", Wiktionary = "fi", Flag = "Finland.png", PrimaryCountry="FI" });
            
            // Gothic has no Flag and no PrimaryCountry, so both keep their defaults; anything that
            // builds an image path from Flag must handle entries like this. TransliterationName
            // "latin characters" is also used by core60. Japanese and Mandarin use "romaji" and
            // "pinyin", and most entries leave TransliterationName unset.
            d.Add(CylazoLanguages.core15, new LanguageProperty("Gothic", "core15.html", "gothic.html") { Silcode = "got", Morphology = true, Draft = false, HasSampleSentences=true, TransliterationName="latin characters", LanguageFamily = CylazoLanguageFamilies.germanic, TenseMap = GetTenseMapIndicativePresent(0) });
            
            // Page strings are written out per entry and are not derived from the display name:
            // Asturian passes "asturiano.html". Renaming a language here means editing the display
            // string and the page string separately.
            d.Add(CylazoLanguages.core16, new LanguageProperty("Asturian", "core16.html", "asturiano.html") { Silcode = "ast", Flag = "Spain.png", PrimaryCountry="ES", LanguageFamily = CylazoLanguageFamilies.romance, TenseMap = GetTenseMapIndicativePresent(0) });
            
            // Old Norse sets only Silcode, LanguageFamily and TenseMap. Flag, PrimaryCountry,
            // Wiktionary and Morphology all come from LanguageProperty defaults. Historical
            // germanic entries such as core18, core27, core83 and core87 follow the same shape.
            d.Add(CylazoLanguages.core17, new LanguageProperty("Old Norse", "OldNorse", "core17.html", "oldnorse.html") { Silcode = "xnno", LanguageFamily = CylazoLanguageFamilies.germanic, TenseMap = GetTenseMapIndicativePresent(0) });
            
            // Wiktionary codes are not always two letters. This entry uses "gmq-osw", and core97,
            // core98 and core228 use "ine-pro", "gem-pro" and "itc-pro". Anything that splits,
            // pads or checks Wiktionary values must keep the hyphen and the full length.
            d.Add(CylazoLanguages.core18, new LanguageProperty("Old Swedish", "OldSwedish", "core18.html", "oldswedish.html") { Silcode = "xswe", Wiktionary="gmq-osw", LanguageFamily = CylazoLanguageFamilies.germanic, TenseMap = GetTenseMapIndicativePresent(0) });
            
            // Swedish is the one entry that sets LanguageFamily without TenseMap. Every other
            // entry that sets a family also calls GetTenseMapIndicativePresent, and every entry
            // that sets TenseMap also sets a family. Code that expects a TenseMap whenever
            // LanguageFamily is set will find the default value on core19.
            d.Add(CylazoLanguages.core19, new LanguageProperty("Swedish", "SwedishNew", "core19.html", "swedish.html") { Silcode = "swe", Wiktionary = "sv", Flag = "Sweden.png", Morphology = true, Draft = false, PrimaryCountry="SE", LanguageFamily = CylazoLanguageFamilies.germanic });

            // English pairs flag "United-Kingdom.png" with PrimaryCountry "GB". core43 uses the
            // same two values, while core23 uses "GB-ENG" and no flag. These properties are chosen
            // per entry rather than carried over between related languages.
            d.Add(CylazoLanguages.core20, new LanguageProperty("English", "core20.html", "english.html") { Silcode = "eng", Wiktionary = "en", Flag = "United-Kingdom.png", Morphology = true, Draft = false, HasSampleSentences = true, PrimaryCountry = "GB", LanguageFamily = CylazoLanguageFamilies.germanic, TenseMap = GetTenseMapIndicativePresent(0) });
            
            // core21 and core19 both have Silcode "swe" and Wiktionary "sv". Only core21 sets
            // Primary, HasSampleSentences and TenseMap, and only core19 sets Draft = false. Each
            // initializer is independent, so an edit to one of these entries never reaches the
            // other.
            d.Add(CylazoLanguages.core21, new LanguageProperty("Swedish, all forms", "Swedish", "core21.html", "swedish.html") { Silcode = "swe", Wiktionary = "sv", Flag = "Sweden.png", Morphology = true, HasSampleSentences = true, Primary = true, PrimaryCountry="SE", LanguageFamily = CylazoLanguageFamilies.germanic, TenseMap = GetTenseMapIndicativePresent(0) });
            
            // core22 and core13 pass the same "core22.html" and "german.html" strings and the same
            // Silcode "deu". core22 sets neither LanguageFamily nor TenseMap, so family-based code
            // sees core13 as germanic and core22 as unset.
            d.Add(CylazoLanguages.core22, new LanguageProperty("German, old spelling", "German", "core22.html", "german.html") { Silcode = "deu", Wiktionary = "de", Flag = "Germany.png", HasSampleSentences = true, Morphology = true, PrimaryCountry="DE" });
            
            // Old English is the only entry that passes 3 to GetTenseMapIndicativePresent. The
            // argument is 0 for most entries, 2 for core98, 4 for core228, 5 for core229 and 6 for
            // core230; no entry passes 1. Each call is made per entry, so changing the argument
            // here affects only this entry's TenseMap.
            d.Add(CylazoLanguages.core23, new LanguageProperty("Old English", "OldEnglishSto", "core23.html", "oldenglish.html") { Silcode = "xengo", Morphology = true, Wiktionary = "ang", PrimaryCountry = "GB-ENG", LanguageFamily = CylazoLanguageFamilies.germanic, TenseMap = GetTenseMapIndicativePresent(3) });
            
            // Dutch sets Wiktionary, flag, Morphology, Draft = false, country, family and
            // TenseMap(0) but omits HasSampleSentences. That property therefore keeps its default,
            // unlike Spanish or English, where it is set to true.
            d.Add(CylazoLanguages.core24, new LanguageProperty("Dutch", "core24.html", "dutch.html") { Silcode = "nld", Wiktionary = "nl", Flag = "Netherlands.png", Morphology = true, Draft = false, PrimaryCountry="NL", LanguageFamily = CylazoLanguageFamilies.germanic, TenseMap = GetTenseMapIndicativePresent(0) });

            // The display name "Norwegian, bokmål" contains a non-ASCII letter, as do "Võro",
            // "Guaraní", "Mískito", "Sûdovian", "Volapük", "Láadan" and "Swedish, Våmhus". These
            // literals stay intact only if the source text is read in the encoding it was saved
            // in. Saving it in a narrower encoding would change the strings every consumer
            // receives.
            d.Add(CylazoLanguages.core25, new LanguageProperty("Norwegian, bokmål", "Norwegian", "core25.html", "norwegian.html") { Silcode = "nob", Wiktionary = "no", Flag = "Norway.png", Morphology = true, Draft = false, HasSampleSentences = true, PrimaryCountry = "NO", LanguageFamily = CylazoLanguageFamilies.germanic, TenseMap = GetTenseMapIndicativePresent(0) });

            d.Add(CylazoLanguages.core26, new LanguageProperty("Danish", "core26.html", "danish.html") { Silcode = "dan", Wiktionary = "da", Flag = "Denmark.png", Morphology = true, Draft = false, PrimaryCountry="DK", LanguageFamily = CylazoLanguageFamilies.germanic, TenseMap = GetTenseMapIndicativePresent(0) });
            
            // Middle High German gets LanguageFamily and TenseMap but no Flag, PrimaryCountry or
            // Wiktionary. Its five-letter Silcode "xdeum" is written out literally, like every
            // other Silcode.
            d.Add(CylazoLanguages.core27, new LanguageProperty("Middle High German", "MiddleHighGerman", "core27.html", "middlehighgerman.html") { Silcode = "xdeum", LanguageFamily = CylazoLanguageFamilies.germanic, TenseMap = GetTenseMapIndicativePresent(0) });
            
            d.Add(CylazoLanguages.core28, new LanguageProperty("Icelandic", "core28.html", "icelandic.html") { Silcode = "isl", Wiktionary = "is", Flag = "Iceland.png", Morphology = true, Draft = false, PrimaryCountry="IS", LanguageFamily = CylazoLanguageFamilies.germanic, TenseMap = GetTenseMapIndicativePresent(0) });
            
            d.Add(CylazoLanguages.core29, new LanguageProperty("WelshSto", "core29.html", "welsh.html") { Silcode = "cym", Wiktionary = "cy", Flag = "Wales.png", Morphology = true, PrimaryCountry = "GB-WLS" });
            
            // core29 and core30 set Morphology without Draft, LanguageFamily or TenseMap, and
            // core31 sets Morphology and Draft = false without either of the other two. Morphology
            // is therefore independent of family and TenseMap in this table.
            d.Add(CylazoLanguages.core30, new LanguageProperty("Irish", "core30.html", "irish.html") { Silcode = "gle", Wiktionary = "ga", Flag = "Ireland.png", Morphology = true, PrimaryCountry="IE" });
            
            d.Add(CylazoLanguages.core31, new LanguageProperty("Turkish", "core31.html", "turkish.html") { Silcode = "tur", Wiktionary = "tr", Flag = "Turkey.png", Morphology = true, Draft = false, PrimaryCountry="TR" });
            
            // Kabuverdianu gives Wiktionary the same three-letter value as Silcode, "kea". For
            // most entries the two codes differ ("por" against "pt"), so neither can be computed
            // from the other.
            d.Add(CylazoLanguages.core32, new LanguageProperty("Kabuverdianu", "core32.html", "caboverdiano.html") { Silcode = "kea", Wiktionary = "kea", Flag = "Cape-Verde.png", PrimaryCountry="CV" });
            
            d.Add(CylazoLanguages.core33, new LanguageProperty("Haitian Creole", "HaitianCreole", "core33.html", "kreyol.html") { Silcode = "hat", Flag = "Haiti.png", PrimaryCountry="HT" });
            
            // core33, core34 and core35 pass the same page string "kreyol.html" with different
            // keys and file strings. core35 sets no PrimaryCountry, so grouping by country leaves
            // it out even though its Flag is set.
            d.Add(CylazoLanguages.core34, new LanguageProperty("Saint Lucian Creole French", "SaintLucian", "core34.html", "kreyol.html") { Silcode = "acf", Flag = "Saint-Lucia.png", PrimaryCountry="LC" });
            
            d.Add(CylazoLanguages.core35, new LanguageProperty("Creole French of Martinique", "Martiniquais", "core35.html", "kreyol.html") { Silcode = "dacfm", Flag = "Martinique.png" });
            
            d.Add(CylazoLanguages.core36, new LanguageProperty("Papiamento", "core36.html", "papiamento.html") { Silcode = "pap", Flag = "Curacao.png", PrimaryCountry="AN" });
            
            d.Add(CylazoLanguages.core37, new LanguageProperty("Indo-Portuguese", "Batticaloan", "core37.html", "batticaloa.html") { Silcode = "idb", Flag = "Sri-Lanka.png", PrimaryCountry="IN" });
            
            d.Add(CylazoLanguages.core38, new LanguageProperty("Malaccan Creole Portuguese", "Cristang", "core38.html", "cristang.html") { Silcode = "mcm", Flag = "Malaysia.png", PrimaryCountry="MY" });
            
            d.Add(CylazoLanguages.core39, new LanguageProperty("Korlai Creole Portuguese", "Corlai", "core39.html", "corlai.html") { Silcode = "vkp", Flag = "India.png", PrimaryCountry="IN" });

            d.Add(CylazoLanguages.core40, new LanguageProperty("Louisiana Creole", "Louisienne", "core40.html", "cajun.html") { Silcode = "lou", Flag = "United-States.png", PrimaryCountry="US" });
            
            d.Add(CylazoLanguages.core41, new LanguageProperty("Sranan", "core41.html", "sranantongo.html") { Silcode = "srn", Flag = "Suriname.png", PrimaryCountry="SR" });
            
            // core43 is added before core42. The order of Add calls has no effect on Info[key]
            // lookups, which depend only on the key. Dictionary enumeration order is not
            // documented as insertion order, so nothing should rely on the sequence of these
            // calls.
            d.Add(CylazoLanguages.core43, new LanguageProperty("Scots Gealic", "ScotsGealic", "core43.html", "scots-gaelic.html") { Silcode = "gla", Flag = "United-Kingdom.png", PrimaryCountry="GB", Morphology = true });
            
            d.Add(CylazoLanguages.core42, new LanguageProperty("Plautdietsch", "core42.html", "plautdietsch.html") { Silcode = "pdt", Morphology = true, Flag = "Canada.png", PrimaryCountry="CA", LanguageFamily = CylazoLanguageFamilies.germanic, TenseMap = GetTenseMapIndicativePresent(0) });
            
            // Vulgar Latin sets Silcode alone, so every other property, Flag and PrimaryCountry
            // included, comes from LanguageProperty defaults. Etruscan (core91) and Hittite
            // (core110) are built the same way.
            d.Add(CylazoLanguages.core44, new LanguageProperty("Vulgar Latin", "VulgarLatin", "core44.html", "vulgarlatin.html") { Silcode = "dlat" });

            // Swahili and Shona set Draft = false without Morphology, and Cantonese (core219) sets
            // Draft = true together with Morphology = true. One boolean does not imply the other
            // anywhere in this table.
            d.Add(CylazoLanguages.core45, new LanguageProperty("Swahili", "core45.html", "swahili.html") { Silcode = "swh", Wiktionary = "sw", Flag = "Tanzania.png", Draft = false, PrimaryCountry="TZ" });
            
            // In core46 the first and second constructor arguments differ ("Mangala" and
            // "Jiwarli"), and the page string "jiwarli.html" matches the second. Nothing in this
            // constructor checks these strings against each other.
            d.Add(CylazoLanguages.core46, new LanguageProperty("Mangala", "Jiwarli", "core46.html", "jiwarli.html") { Silcode = "mem", Flag = "Australia.png", PrimaryCountry="AU" });
            
            d.Add(CylazoLanguages.core47, new LanguageProperty("Hindi", "HindiSto", "core47.html", "hindi.html") { Silcode = "hin", Wiktionary = "hi", Flag = "India.png", PrimaryCountry="IN" });
            
            d.Add(CylazoLanguages.core48, new LanguageProperty("Shona", "core48.html", "shona.html") { Silcode = "sna", Wiktionary = "sn", Flag = "Zimbabwe.png", Draft = false, PrimaryCountry="ZW" });
            
            d.Add(CylazoLanguages.core49, new LanguageProperty("Urdu", "core49.html", "urdu.html") { Silcode = "urd", Flag = "Pakistan.png", PrimaryCountry="PK" });
            
            d.Add(CylazoLanguages.core50, new LanguageProperty("Tamil", "core50.html", "tamil.html") { Silcode = "tam", Wiktionary = "ta", Flag = "India.png", PrimaryCountry="IN" });
            
            // Japanese appears under two keys: core51 here and xml_jpn near the end, both with
            // Silcode "jpn" and PrimaryCountry "JP". Only core51 sets TransliterationName
            // ("romaji"), Morphology and Draft; xml_jpn carries ClassParameters instead.
            d.Add(CylazoLanguages.core51, new LanguageProperty("Japanese", "core51.html", "japanese.html") { Silcode = "jpn", Flag = "Japan.png", Morphology = true, Draft = false, PrimaryCountry="JP", TransliterationName="romaji" });

            d.Add(CylazoLanguages.core55, new LanguageProperty("Old Occitan", "OldOccitan", "core55.html", "oldoccitan.html") { Silcode = "xlnc", LanguageFamily = CylazoLanguageFamilies.romance, TenseMap = GetTenseMapIndicativePresent(0) });
            
            d.Add(CylazoLanguages.core56, new LanguageProperty("Rhaeto-Romance", "RhaetoRomanic", "core56.html", "romansch.html") { Silcode = "roh", Wiktionary = "rm", Flag = "Switzerland.png", PrimaryCountry="CH", LanguageFamily = CylazoLanguageFamilies.romance, TenseMap = GetTenseMapIndicativePresent(0) });
            
            // Russian also appears under two keys: core60, with TransliterationName "latin
            // characters", and rusCS, whose display name ends in "(cyrillic)" and which sets
            // Primary. Both use Silcode "rus", Wiktionary "ru" and page "russian.html", so only
            // the key reliably tells them apart.
            d.Add(CylazoLanguages.core60, new LanguageProperty("Russian (latin)", "Russian", "core60.html", "russian.html") { Silcode = "rus", Wiktionary = "ru", Flag = "Russia.png", Draft = false, PrimaryCountry="RU", TransliterationName="latin characters" });

            // Display names repeat as well. "Arabic" is used by core61 and gmrCS, "Hungarian" by
            // core121, core213 and xml_hun, "Hittite" by core110 and xml_ehit, and "Old Prussian"
            // by xml_opru and xml_prg. A lookup by display name can return more than one entry.
            d.Add(CylazoLanguages.core61, new LanguageProperty("Arabic", "core61.html", "arabic.html") { Silcode = "arb", Wiktionary = "ar", Flag = "Saudi-Arabia.png", PrimaryCountry="SA" });
            
            d.Add(CylazoLanguages.core65, new LanguageProperty("Romani, Vlax", "Romany", "core65.html", "romany.html") { Silcode = "rmy", Flag = "Romania.png", PrimaryCountry="RO" });
            
            d.Add(CylazoLanguages.core67, new LanguageProperty("Afrikaans", "core67.html", "afrikaans.html") { Silcode = "afr", Wiktionary = "af", Flag = "South-Africa.png", Morphology = true, Draft = false, PrimaryCountry="ZA", LanguageFamily = CylazoLanguageFamilies.germanic, TenseMap = GetTenseMapIndicativePresent(0) });
            
            d.Add(CylazoLanguages.core69, new LanguageProperty("Wolof", "core69.html", "wolof.html") { Silcode = "wol", Wiktionary = "wo", Flag = "Senegal.png", PrimaryCountry="SN" });
            
            d.Add(CylazoLanguages.core75, new LanguageProperty("Faroese", "core75.html", "faroese.html") { Silcode = "far", Wiktionary = "fo", Flag = "Faroes.png", Morphology = true, Draft = false, PrimaryCountry="FO", LanguageFamily = CylazoLanguageFamilies.germanic, TenseMap = GetTenseMapIndicativePresent(0) });
            
            d.Add(CylazoLanguages.core76, new LanguageProperty("TagalogSto", "core76.html", "tagalog.html") { Silcode = "tgl", Wiktionary = "tl", Morphology = true, Flag = "Philippines.png", PrimaryCountry="PH" });
            
            // core77 passes "core25.html" and "norwegian.html", the same strings as core25, but
            // has its own Silcode "nno" and Wiktionary "nn". Both keys may hold the same strings
            // because the dictionary requires only distinct keys.
            d.Add(CylazoLanguages.core77, new LanguageProperty("Norwegian, nynorsk", "Nynorsk", "core25.html", "norwegian.html") { Silcode = "nno", Wiktionary = "nn", Flag = "Norway.png", Draft = false, Morphology = true, PrimaryCountry="NO", LanguageFamily = CylazoLanguageFamilies.germanic, TenseMap = GetTenseMapIndicativePresent(0) });
            
            d.Add(CylazoLanguages.core83, new LanguageProperty("Proto Norse", "OldScandinavian", "core83.html", "protonorse.html") { Silcode = "xosc", Morphology = true, LanguageFamily = CylazoLanguageFamilies.germanic, TenseMap = GetTenseMapIndicativePresent(0) });
            
            d.Add(CylazoLanguages.core86, new LanguageProperty("Jamaican Creole English", "Jamaican", "core86.html", "jamaican.html") { Silcode = "jam", Flag = "Jamaica.png", PrimaryCountry="JM" });
            
            d.Add(CylazoLanguages.core87, new LanguageProperty("Runic Swedish", "RunicSwedish", "core87.html", "runic-swedish.html") { Silcode = "xswer", Morphology = true, LanguageFamily = CylazoLanguageFamilies.germanic, TenseMap = GetTenseMapIndicativePresent(0) });

            d.Add(CylazoLanguages.core91, new LanguageProperty("Etruscan", "core91.html", "etruscan.html") { Silcode = "xetr" });
            
            d.Add(CylazoLanguages.core96, new LanguageProperty("Yiddish", "core96.html", "yiddish.html") { Silcode = "yih", Wiktionary = "yi", Flag = "Israel.png", PrimaryCountry = "DE", LanguageFamily = CylazoLanguageFamilies.germanic, TenseMap = GetTenseMapIndicativePresent(0) });
            
            // Proto-Indo-European sets Draft = false but no LanguageFamily or TenseMap. Its
            // Wiktionary code "ine-pro" is hyphenated, like those of core98 and core228.
            d.Add(CylazoLanguages.core97, new LanguageProperty("Proto-Indo-European", "ProtoIndoEuropeanSto", "core97.html", "proto-indo-european.html") { Silcode = "xpie", Wiktionary = "ine-pro", Draft = false });
            
            // Proto-Germanic is the only entry with TenseMap argument 2. It is also germanic, so
            // entries of one family do not share a single argument: core23 passes 3 and the other
            // germanic entries pass 0.
            d.Add(CylazoLanguages.core98, new LanguageProperty("Proto-Germanic", "ProtoGermanicSto", "core98.html", "proto-germanic.html") { Silcode = "xpge", Wiktionary = "gem-pro", Draft = false, LanguageFamily = CylazoLanguageFamilies.germanic, TenseMap = GetTenseMapIndicativePresent(2) });
            
            d.Add(CylazoLanguages.core99, new LanguageProperty("Hausa", "core99.html", "hausa.html") { Silcode = "hau", Flag = "Nigeria.png", PrimaryCountry="NG" });
            
            // Albanian's Silcode "als" and Wiktionary "aln" differ, which is one more case where
            // the two codes are set separately rather than derived from each other.
            d.Add(CylazoLanguages.core103, new LanguageProperty("Albanian", "core103.html", "albanian.html") { Silcode = "als", Wiktionary = "aln", Flag = "Albania.png", PrimaryCountry="AL" });
            
            d.Add(CylazoLanguages.core108, new LanguageProperty("Lingala", "core108.html", "lingala.html") { Silcode = "lin", Wiktionary = "ln", Flag = "Democratic-Republic-of-the-Congo.png", PrimaryCountry="CD" });
            
            d.Add(CylazoLanguages.core110, new LanguageProperty("Hittite", "core110.html", "hittite.html") { Silcode = "xhit" });
            
            d.Add(CylazoLanguages.core120, new LanguageProperty("Mongolian, Halh", "Mongolian", "core120.html", "mongolian.html") { Silcode = "khk", Wiktionary = "mn", Flag = "Mongolia.png", PrimaryCountry="MN" });
            
            // core121 is Primary and not Draft. core213 below has the same display name, Draft =
            // true and Silcode "hu", and xml_hun is a third Hungarian entry. Which of the three a
            // caller gets depends entirely on the key it passes.
            d.Add(CylazoLanguages.core121, new LanguageProperty("Hungarian", "Hungarian2", "core121.html", "hungarian.html") { Silcode = "hun", Wiktionary = "hu", Flag = "Hungary.png", Primary = true, PrimaryCountry="HU", Draft = false });
            
            d.Add(CylazoLanguages.core122, new LanguageProperty("Luxembourgish", "Luxembourgish", "core122.html", "luxembourgish.html") { Silcode = "ltz", Wiktionary = "lb", Flag = "Luxembourg.png", Primary = true, PrimaryCountry="LU", Draft = false, LanguageFamily = CylazoLanguageFamilies.germanic, TenseMap = GetTenseMapIndicativePresent(0) });
            
            // Võro uses "vro" for both Silcode and Wiktionary and sets Primary and PrimaryCountry
            // "EE". Its second argument "Voro" is written without the diacritic, while the display
            // name keeps "õ".
            d.Add(CylazoLanguages.core123, new LanguageProperty("Võro", "Voro", "core123.html", "voro.html") { Silcode = "vro", Wiktionary = "vro", Flag = "Estonia.png", Primary = true, PrimaryCountry="EE", Draft = false });
            
            d.Add(CylazoLanguages.core124, new LanguageProperty("Igbo", "Igbo", "core124.html", "igbo.html") { Silcode = "ibo", Wiktionary = "ig", Flag = "Nigeria.png", Primary = true, PrimaryCountry="NG", Draft = false });
            
            // The key core2186104 does not follow numeric order with its neighbours; keys are enum
            // members and have no required sequence here. Valencian shares Wiktionary "ca" and
            // PrimaryCountry "ES-CT" with Catalan (core7) but has its own Silcode "dcatv".
            d.Add(CylazoLanguages.core2186104, new LanguageProperty("Valencian", "Valencian", "core2186104.html", "valencian.html") { Silcode = "dcatv", Wiktionary = "ca", Morphology = true, Flag = "Spain.png", Primary = true, Draft = false, PrimaryCountry="ES-CT", LanguageFamily = CylazoLanguageFamilies.romance, TenseMap = GetTenseMapIndicativePresent(0) });
            
            // Esperanto, like Polish (core201), has Flag "Poland.png" and PrimaryCountry "PL". It
            // sets Morphology and Draft = false but no LanguageFamily and no TenseMap.
            d.Add(CylazoLanguages.core4092, new LanguageProperty("Esperanto", "core4092.html", "esperanto.html") { Silcode = "epo", Wiktionary = "eo", Flag = "Poland.png", PrimaryCountry="PL", Draft = false, Morphology = true });

            // Mandarin sets TransliterationName "pinyin" and Draft = false but no Wiktionary or
            // Morphology. The neighbouring Chinese entries, from core219 on, instead set Draft =
            // true explicitly.
            d.Add(CylazoLanguages.core2552, new LanguageProperty("Chinese, Mandarin", "ChineseSto", "core2552.html", "chinese.html") { Silcode = "cmn", PrimaryCountry="CN", Draft = false, TransliterationName="pinyin", Flag = "China.png" }); 
           
            // Draft = true is set explicitly on core219 through core231, core217, core218,
            // core3253, npiCS and core213. An explicit true or false overrides the default either
            // way, so the default matters only for entries that omit Draft entirely.
            d.Add(CylazoLanguages.core219, new LanguageProperty("Cantonese", "Cantonese", "core219.html", "cantonese.html") { Silcode = "yue", PrimaryCountry="CN", Draft = true, Flag = "China.png", Morphology = true });
            
            d.Add(CylazoLanguages.core220, new LanguageProperty("Gan, Chinese", "Gan", "core220.html", "gan.html") { Silcode = "gan", PrimaryCountry="CN", Draft = true, Flag = "China.png" });
            
            // core220 through core227, eight entries, all pass "core220.html" as their file string
            // while keeping distinct keys, display names and page strings.
            d.Add(CylazoLanguages.core221, new LanguageProperty("Hakka", "Hakka", "core220.html", "hakka.html") { Silcode = "hak", PrimaryCountry="CN", Draft = true, Flag = "China.png" });
            
            d.Add(CylazoLanguages.core222, new LanguageProperty("Chinese, Jin", "Jin", "core220.html", "jin.html") { Silcode = "cjy", PrimaryCountry="CN", Draft = true, Flag = "China.png" });
            
            d.Add(CylazoLanguages.core223, new LanguageProperty("Min Bei", "MinBei", "core220.html", "min-bei.html") { Silcode = "mnp", PrimaryCountry="CN", Draft = true, Flag = "China.png" });
            
            d.Add(CylazoLanguages.core224, new LanguageProperty("Min Dong", "MinDong", "core220.html", "min-dong.html") { Silcode = "cdo", PrimaryCountry="CN", Draft = true, Flag = "China.png" });
            
            d.Add(CylazoLanguages.core225, new LanguageProperty("Min Nan", "MinNan", "core220.html", "min-nan.html") { Silcode = "nan", PrimaryCountry="CN", Draft = true, Flag = "China.png" });
            
            d.Add(CylazoLanguages.core226, new LanguageProperty("Wu", "Wu", "core220.html", "wu.html") { Silcode = "wuu", PrimaryCountry="CN", Draft = true, Flag = "China.png" });
            
            d.Add(CylazoLanguages.core227, new LanguageProperty("Xiang", "Xiang", "core220.html", "xiang.html") { Silcode = "hsn", PrimaryCountry="CN", Draft = true, Flag = "China.png" });
            
            // Proto-Italic is Draft and still gets a family and a TenseMap, so being Draft does
            // not remove an entry from the family data. core228, core229 and core230 are the Draft
            // entries that carry TenseMap, with arguments 4, 5 and 6.
            d.Add(CylazoLanguages.core228, new LanguageProperty("Proto-Italic", "ProtoItalic", "core228.html", "proto-italic.html") { Silcode = "xitcp", Wiktionary = "itc-pro", Draft = true, LanguageFamily = CylazoLanguageFamilies.romance, TenseMap = GetTenseMapIndicativePresent(4) });

            d.Add(CylazoLanguages.core229, new LanguageProperty("Middle French", "MiddleFrench", "core229.html", "middle-french.html") { Silcode = "xfram", Wiktionary = "frm", Morphology = true, Draft = true, LanguageFamily = CylazoLanguageFamilies.romance, TenseMap = GetTenseMapIndicativePresent(5) });

            d.Add(CylazoLanguages.core230, new LanguageProperty("Norman", "Norman", "core230.html", "norman.html") { Silcode = "nrf", Wiktionary = "nrf", Draft = true, LanguageFamily = CylazoLanguageFamilies.romance, TenseMap = GetTenseMapIndicativePresent(6) });

            d.Add(CylazoLanguages.core231, new LanguageProperty("Kurdish", "Kurdish", "core231.html", "kurdish.html") { Silcode = "kur", Wiktionary = "ku", Draft = true });
            
            d.Add(CylazoLanguages.core2553, new LanguageProperty("Indonesian", "core2553.html", "indonesian.html") { Silcode = "ind", Wiktionary = "id", PrimaryCountry="ID", Draft = false, Flag = "Indonesia.png" });
            
            d.Add(CylazoLanguages.core14797, new LanguageProperty("Thai", "core14797.html", "thai.html") { Silcode = "tha", Wiktionary = "th", PrimaryCountry="TH", Draft = false, Flag = "Thailand.png" });

            // srpCS passes null as the second argument of the three-argument form, as do slkCS,
            // hrvCS, cesCS, kaaCS, heb, npiCS, core213, core216 and ukrCS. How a null file string
            // is stored is decided in LanguageProperty's constructor. Whoever reads that value
            // back must allow for null.
            d.Add(CylazoLanguages.srpCS, new LanguageProperty("Serbian", null, "serbian.html") { Silcode = "srp", Flag = "Serbia.png", PrimaryCountry="RS", Draft = false });
            
            // Polish sits among the keys ending in "CS" but passes an ordinary file string,
            // "core201.html", where several of its neighbours pass null.
            d.Add(CylazoLanguages.core201, new LanguageProperty("Polish", "core201.html", "polish.html") { Silcode = "pol", Wiktionary = "pl", Flag = "Poland.png", PrimaryCountry="PL", Draft = false, Morphology = true });
            
            d.Add(CylazoLanguages.slkCS, new LanguageProperty("Slovak", null, "slovak.html") { Silcode = "slk", Flag = "Slovakia.png", PrimaryCountry="SK" });
            
            d.Add(CylazoLanguages.hrvCS, new LanguageProperty("Croatian", null, "croatian.html") { Silcode = "hrv", Flag = "Croatia.png", PrimaryCountry="HR" });
            
            d.Add(CylazoLanguages.cesCS, new LanguageProperty("Czech", null, "czech.html") { Silcode = "ces", Flag = "Czech-Republic.png", PrimaryCountry="CZ" });
            
            // cgrCS and gmrCS use the four-argument form with null in third position and a
            // non-null page string. The "XmlLanguage" entries further down pass null for both the
            // third and the fourth argument.
            d.Add(CylazoLanguages.cgrCS, new LanguageProperty("Greek, Ancient", "GreekAncient", null, "ancient_greek.html") { Silcode = "grc", PrimaryCountry = "GR" });
            
            d.Add(CylazoLanguages.core207, new LanguageProperty("Greek", "core207.html", "greek.html") { Silcode = "ell", Wiktionary = "el", Flag = "Greece.png", PrimaryCountry="GR", Draft = false, Morphology = true });
            
            d.Add(CylazoLanguages.gmrCS, new LanguageProperty("Arabic", "ArabicSto", null, "arabic.html") { Silcode = "arb", Wiktionary = "ar", Flag = "Saudi-Arabia.png", Draft = false, PrimaryCountry="SA" });
            
            d.Add(CylazoLanguages.core209, new LanguageProperty("Persian", "Farsi", "core209.html", "farsi.html") { Silcode = "pes", Wiktionary = "fa", Flag = "Iran.png", PrimaryCountry="IR", Draft = false });
            
            d.Add(CylazoLanguages.kaaCS, new LanguageProperty("Sanskrit", null, "sanskrit.html") { Silcode = "san", Flag = "India.png", PrimaryCountry="IN" });
            
            // heb is a key with neither prefix nor suffix. Like srpCS, it passes null as the file
            // string and leaves Draft at its default.
            d.Add(CylazoLanguages.heb, new LanguageProperty("Hebrew", null, "hebrew.html") { Silcode = "heb", Flag = "Israel.png", PrimaryCountry="IL" });
            
            d.Add(CylazoLanguages.npiCS, new LanguageProperty("Nepali", null, "nepali.html") { Silcode = "nep", Flag = "Nepal.png", PrimaryCountry="NP", Draft = true });
            
            // core213 has a page string ending in ".php" rather than ".html". Page strings are
            // used exactly as written, so no extension can be assumed.
            d.Add(CylazoLanguages.core213, new LanguageProperty("Hungarian", null, "hungarian.php") { Silcode = "hu", Wiktionary = "hu", Flag = "Hungary.png", PrimaryCountry="HU", Draft = true });
            
            d.Add(CylazoLanguages.core216, new LanguageProperty("Lithuanian", null, "lithuanian.html") { Silcode = "lit", Flag = "Lithuania.png", Wiktionary = "lt", PrimaryCountry="LT", Draft = false, Morphology = true });
            
            // rusCS passes "core214.html". File strings of the keys ending in "CS" follow no
            // single scheme: mkdCS uses "core9778.html", bgCS "core2037.html", ctlCS
            // "core4178.html", and several others pass null.
            d.Add(CylazoLanguages.rusCS, new LanguageProperty("Russian (cyrillic)", "RussianSto2", "core214.html", "russian.html") { Silcode = "rus", Wiktionary = "ru", Flag = "Russia.png", Primary = true, Draft = false, PrimaryCountry="RU" });
            
            d.Add(CylazoLanguages.ukrCS, new LanguageProperty("Ukrainian", null, "ukrainian.html") { Silcode = "ukr", Wiktionary = "uk", Flag = "Ukraine.png", PrimaryCountry="UA", Draft = false });
            
            d.Add(CylazoLanguages.core217, new LanguageProperty("Tibetan", "core217.html", "tibetan.html") { Silcode = "tib", Flag = "China.png", PrimaryCountry="CN", Draft = true });
            
            // Northern Sami shares Flag "Norway.png" and PrimaryCountry "NO" with core25 and
            // core77, and adds Draft = true.
            d.Add(CylazoLanguages.core218, new LanguageProperty("Northern Sami", "SamiNorthern", "core218.html", "sami-northern.html") { Silcode = "sme", Wiktionary = "se", Flag = "Norway.png", PrimaryCountry="NO", Draft = true });

            d.Add(CylazoLanguages.mkdCS, new LanguageProperty("Macedonian", "core9778.html", "macedonian.html") { Silcode = "mkd", Wiktionary = "mk", PrimaryCountry="MK", Flag = "Macedonia.png", Draft = false, Morphology = true });
            
            d.Add(CylazoLanguages.bgCS, new LanguageProperty("Bulgarian", "core2037.html", "bulgarian.html") { Silcode = "bul", Wiktionary = "bg", PrimaryCountry="BG", Flag = "Bulgaria.png", Draft = false, Morphology = true });
            
            d.Add(CylazoLanguages.ctlCS, new LanguageProperty("Estonian", "core4178.html", "estonian.html") { Silcode = "est", Wiktionary = "et", PrimaryCountry="EE", Flag = "Estonia.png", Draft = false, Morphology = true });
            
            d.Add(CylazoLanguages.core3253, new LanguageProperty("Dalmatian", "core3253.html", "dalmatian.html") { Silcode = "dlm", PrimaryCountry="HR", Flag = "Croatia.png", Draft = true });
            
            d.Add(CylazoLanguages.core8442, new LanguageProperty("Korean", "core8442.html", "korean.html") { Silcode = "kor", Flag = "South-Korea.png", PrimaryCountry="KR", Wiktionary="ko", Draft = false });

            // This is the first entry built with "XmlLanguage" and two nulls. Each such entry sets
            // ClassParameters to a three-element object array: the entry's own key, an XML file
            // name and an integer, and in every one the first element equals the dictionary key.
            // Storing these in object[] boxes the enum and the int, so readers must unbox to
            // exactly CylazoLanguages and int. For this entry, (int)ClassParameters[2] gives 1,
            // while unboxing it as long throws InvalidCastException.
            d.Add(CylazoLanguages.xml_tzm, new LanguageProperty("Tamazight", "XmlLanguage", null, null) { Silcode = "tzm", ClassParameters = new object[] { CylazoLanguages.xml_tzm, "afro-asiatic.xml", 1 }, PrimaryCountry = "MA" });

            // Many XmlLanguage entries write PrimaryCountry = null explicitly. An explicit null
            // overwrites any default the constructor set, so these entries always end with a null
            // PrimaryCountry, whereas entries that omit the property get the default.
            d.Add(CylazoLanguages.xml_xbar, new LanguageProperty("Aramaic", "XmlLanguage", null, null) { Silcode = "xbar", ClassParameters = new object[] { CylazoLanguages.xml_xbar, "afro-asiatic.xml", 3 }, PrimaryCountry = null });

            d.Add(CylazoLanguages.xml_syc, new LanguageProperty("Syriac", "XmlLanguage", null, null) { Silcode = "syc", ClassParameters = new object[] { CylazoLanguages.xml_syc, "afro-asiatic.xml", 4 }, PrimaryCountry = "TR" });

            d.Add(CylazoLanguages.xml_xpho, new LanguageProperty("Phoenician", "XmlLanguage", null, null) { Silcode = "xpho", ClassParameters = new object[] { CylazoLanguages.xml_xpho, "afro-asiatic.xml", 5 }, PrimaryCountry = null });

            d.Add(CylazoLanguages.xml_xpun, new LanguageProperty("Punic", "XmlLanguage", null, null) { Silcode = "xpun", ClassParameters = new object[] { CylazoLanguages.xml_xpun, "afro-asiatic.xml", 6 }, PrimaryCountry = null });

            d.Add(CylazoLanguages.xml_xakk, new LanguageProperty("Akkadian", "XmlLanguage", null, null) { Silcode = "xakk", ClassParameters = new object[] { CylazoLanguages.xml_xakk, "afro-asiatic.xml", 7 }, PrimaryCountry = null });

            d.Add(CylazoLanguages.xml_cop, new LanguageProperty("Coptic", "XmlLanguage", null, null) { Silcode = "cop", ClassParameters = new object[] { CylazoLanguages.xml_cop, "afro-asiatic.xml", 8 }, PrimaryCountry = "EG" });

            d.Add(CylazoLanguages.xml_xegy, new LanguageProperty("Egyptian, Ancient", "XmlLanguage", null, null) { Silcode = "xegy", ClassParameters = new object[] { CylazoLanguages.xml_xegy, "afro-asiatic.xml", 9 }, PrimaryCountry = null });

            d.Add(CylazoLanguages.xml_xsab, new LanguageProperty("Sabaean", "XmlLanguage", null, null) { Silcode = "xsab", ClassParameters = new object[] { CylazoLanguages.xml_xsab, "afro-asiatic.xml", 10 }, PrimaryCountry = null });

            d.Add(CylazoLanguages.xml_ain, new LanguageProperty("Ainu", "XmlLanguage", null, null) { Silcode = "ain", ClassParameters = new object[] { CylazoLanguages.xml_ain, "ainu.xml", 1 }, PrimaryCountry = "JP" });

            // No two entries in this constructor share both the XML file name and the integer in
            // ClassParameters, so each pair points to one entry. Within a file the integers rise
            // in the order written but may skip values; "altaic.xml", for example, uses 7, 11, 43,
            // 45, 48 and 50.
            d.Add(CylazoLanguages.xml_bak, new LanguageProperty("Bashkir", "XmlLanguage", null, null) { Silcode = "bak", ClassParameters = new object[] { CylazoLanguages.xml_bak, "altaic.xml", 7 }, PrimaryCountry = "RU" });

            d.Add(CylazoLanguages.xml_chv, new LanguageProperty("Chuvash", "XmlLanguage", null, null) { Silcode = "chv", ClassParameters = new object[] { CylazoLanguages.xml_chv, "altaic.xml", 11 }, PrimaryCountry = "RU" });

            d.Add(CylazoLanguages.xml_tuk, new LanguageProperty("Turkmen", "XmlLanguage", null, null) { Silcode = "tuk", ClassParameters = new object[] { CylazoLanguages.xml_tuk, "altaic.xml", 43 }, PrimaryCountry = "TM" });

            d.Add(CylazoLanguages.xml_tat, new LanguageProperty("Tatar", "XmlLanguage", null, null) { Silcode = "tat", ClassParameters = new object[] { CylazoLanguages.xml_tat, "altaic.xml", 45 }, PrimaryCountry = "RU" });

            d.Add(CylazoLanguages.xml_sah, new LanguageProperty("Yakut", "XmlLanguage", null, null) { Silcode = "sah", ClassParameters = new object[] { CylazoLanguages.xml_sah, "altaic.xml", 48 }, PrimaryCountry = "RU" });

            d.Add(CylazoLanguages.xml_uzn, new LanguageProperty("Uzbek", "XmlLanguage", null, null) { Silcode = "uzn", ClassParameters = new object[] { CylazoLanguages.xml_uzn, "altaic.xml", 50 }, PrimaryCountry = "UZ" });

            // The "amerindian.xml" entries use integers 1 through 16 in order. Each entry is
            // self-contained, so inserting another between them needs no change to the rest.
            d.Add(CylazoLanguages.xml_nav, new LanguageProperty("Navajo", "XmlLanguage", null, null) { Silcode = "nav", ClassParameters = new object[] { CylazoLanguages.xml_nav, "amerindian.xml", 1 }, PrimaryCountry = "US" });

            d.Add(CylazoLanguages.xml_nci, new LanguageProperty("Nahuatl", "XmlLanguage", null, null) { Silcode = "nci", ClassParameters = new object[] { CylazoLanguages.xml_nci, "amerindian.xml", 2 }, PrimaryCountry = null });

            d.Add(CylazoLanguages.xml_arn, new LanguageProperty("Mapudungun", "XmlLanguage", null, null) { Silcode = "arn", ClassParameters = new object[] { CylazoLanguages.xml_arn, "amerindian.xml", 3 }, PrimaryCountry = "CL" });

            d.Add(CylazoLanguages.xml_gug, new LanguageProperty("Guaraní", "XmlLanguage", null, null) { Silcode = "gug", ClassParameters = new object[] { CylazoLanguages.xml_gug, "amerindian.xml", 4 }, PrimaryCountry = "PY" });

            d.Add(CylazoLanguages.xml_aym, new LanguageProperty("Aymara, Central", "XmlLanguage", null, null) { Silcode = "aym", ClassParameters = new object[] { CylazoLanguages.xml_aym, "amerindian.xml", 5 }, PrimaryCountry = null });

            d.Add(CylazoLanguages.xml_quh, new LanguageProperty("Quechua, South Bolivian", "XmlLanguage", null, null) { Silcode = "quh", ClassParameters = new object[] { CylazoLanguages.xml_quh, "amerindian.xml", 6 }, PrimaryCountry = "BO" });

            d.Add(CylazoLanguages.xml_quy, new LanguageProperty("Quechua, Ayacucho", "XmlLanguage", null, null) { Silcode = "quy", ClassParameters = new object[] { CylazoLanguages.xml_quy, "amerindian.xml", 7 }, PrimaryCountry = "PE" });

            d.Add(CylazoLanguages.xml_pos, new LanguageProperty("Popoluca, Sayula", "XmlLanguage", null, null) { Silcode = "pos", ClassParameters = new object[] { CylazoLanguages.xml_pos, "amerindian.xml", 8 }, PrimaryCountry = "MX" });

            d.Add(CylazoLanguages.xml_mim, new LanguageProperty("Mixteco, Alacatlatzala", "XmlLanguage", null, null) { Silcode = "mim", ClassParameters = new object[] { CylazoLanguages.xml_mim, "amerindian.xml", 9 }, PrimaryCountry = "MX" });

            d.Add(CylazoLanguages.xml_sei, new LanguageProperty("Seri", "XmlLanguage", null, null) { Silcode = "sei", ClassParameters = new object[] { CylazoLanguages.xml_sei, "amerindian.xml", 10 }, PrimaryCountry = "MX" });

            d.Add(CylazoLanguages.xml_miq, new LanguageProperty("Mískito", "XmlLanguage", null, null) { Silcode = "miq", ClassParameters = new object[] { CylazoLanguages.xml_miq, "amerindian.xml", 11 }, PrimaryCountry = "NI" });

            d.Add(CylazoLanguages.xml_qus, new LanguageProperty("Quechua, Santiago del Estero", "XmlLanguage", null, null) { Silcode = "qus", ClassParameters = new object[] { CylazoLanguages.xml_qus, "amerindian.xml", 12 }, PrimaryCountry = "AR" });

            d.Add(CylazoLanguages.xml_tar, new LanguageProperty("Tarahumara Central", "XmlLanguage", null, null) { Silcode = "tar", ClassParameters = new object[] { CylazoLanguages.xml_tar, "amerindian.xml", 13 }, PrimaryCountry = "MX" });

            d.Add(CylazoLanguages.xml_ciw, new LanguageProperty("Chippewa", "XmlLanguage", null, null) { Silcode = "ciw", ClassParameters = new object[] { CylazoLanguages.xml_ciw, "amerindian.xml", 14 }, PrimaryCountry = "US" });

            d.Add(CylazoLanguages.xml_kui, new LanguageProperty("Kuikúro-Kalapálo", "XmlLanguage", null, null) { Silcode = "kui", ClassParameters = new object[] { CylazoLanguages.xml_kui, "amerindian.xml", 15 }, PrimaryCountry = "BR" });

            d.Add(CylazoLanguages.xml_hup, new LanguageProperty("Hupa", "XmlLanguage", null, null) { Silcode = "hup", ClassParameters = new object[] { CylazoLanguages.xml_hup, "amerindian.xml", 16 }, PrimaryCountry = "US" });

            // xml_ehit repeats core110's display name "Hittite" with a different Silcode ("ehit"
            // against "xhit"). Unlike core110, it has a ClassParameters array that points at
            // "anatolian.xml".
            d.Add(CylazoLanguages.xml_ehit, new LanguageProperty("Hittite", "XmlLanguage", null, null) { Silcode = "ehit", ClassParameters = new object[] { CylazoLanguages.xml_ehit, "anatolian.xml", 1 }, PrimaryCountry = null });

            d.Add(CylazoLanguages.xml_dgsca, new LanguageProperty("Aranes", "XmlLanguage", null, null) { Silcode = "dgsca", ClassParameters = new object[] { CylazoLanguages.xml_dgsca, "aranes.xml", 1 }, PrimaryCountry = null });

            // xml_dhyew and xml_hye come from the same "armenian.xml" with integers 1 and 2. Only
            // xml_hye has a PrimaryCountry ("AM").
            d.Add(CylazoLanguages.xml_dhyew, new LanguageProperty("Armenian, Western", "XmlLanguage", null, null) { Silcode = "dhyew", ClassParameters = new object[] { CylazoLanguages.xml_dhyew, "armenian.xml", 1 }, PrimaryCountry = null });

            d.Add(CylazoLanguages.xml_hye, new LanguageProperty("Armenian, Eastern", "XmlLanguage", null, null) { Silcode = "hye", ClassParameters = new object[] { CylazoLanguages.xml_hye, "armenian.xml", 2 }, PrimaryCountry = "AM" });

            d.Add(CylazoLanguages.xml_ceb, new LanguageProperty("Cebuano", "XmlLanguage", null, null) { Silcode = "ceb", ClassParameters = new object[] { CylazoLanguages.xml_ceb, "austronesian.xml", 1 }, PrimaryCountry = "PH" });

            d.Add(CylazoLanguages.xml_tet, new LanguageProperty("Tetun", "XmlLanguage", null, null) { Silcode = "tet", ClassParameters = new object[] { CylazoLanguages.xml_tet, "austronesian.xml", 2 }, PrimaryCountry = "ID" });

            d.Add(CylazoLanguages.xml_pam, new LanguageProperty("Pampangan", "XmlLanguage", null, null) { Silcode = "pam", ClassParameters = new object[] { CylazoLanguages.xml_pam, "austronesian.xml", 3 }, PrimaryCountry = "PH" });

            d.Add(CylazoLanguages.xml_ton, new LanguageProperty("Tongan", "XmlLanguage", null, null) { Silcode = "ton", ClassParameters = new object[] { CylazoLanguages.xml_ton, "austronesian.xml", 4 }, PrimaryCountry = "TO" });

            d.Add(CylazoLanguages.xml_opru, new LanguageProperty("Old Prussian", "XmlLanguage", null, null) { Silcode = "opru", ClassParameters = new object[] { CylazoLanguages.xml_opru, "baltic.xml", 1 }, PrimaryCountry = null });

            d.Add(CylazoLanguages.xml_sudo, new LanguageProperty("Sûdovian", "XmlLanguage", null, null) { Silcode = "sudo", ClassParameters = new object[] { CylazoLanguages.xml_sudo, "baltic.xml", 2 }, PrimaryCountry = null });

            d.Add(CylazoLanguages.xml_lvs, new LanguageProperty("Latvian", "XmlLanguage", null, null) { Silcode = "lvs", ClassParameters = new object[] { CylazoLanguages.xml_lvs, "baltic.xml", 3 }, PrimaryCountry = "LV" });

            // xml_prg and xml_opru share the display name "Old Prussian" but differ in Silcode,
            // XML file ("baltic2.xml" against "baltic.xml") and PrimaryCountry ("PL" against
            // null).
            d.Add(CylazoLanguages.xml_prg, new LanguageProperty("Old Prussian", "XmlLanguage", null, null) { Silcode = "prg", ClassParameters = new object[] { CylazoLanguages.xml_prg, "baltic2.xml", 1 }, PrimaryCountry = "PL" });

            d.Add(CylazoLanguages.xml_eus, new LanguageProperty("Basque", "XmlLanguage", null, null) { Silcode = "eus", ClassParameters = new object[] { CylazoLanguages.xml_eus, "basque.xml", 1 }, PrimaryCountry = "ES" });

            d.Add(CylazoLanguages.xml_bel, new LanguageProperty("Belarusan", "XmlLanguage", null, null) { Silcode = "bel", ClassParameters = new object[] { CylazoLanguages.xml_bel, "belarus.xml", 1 }, PrimaryCountry = "BY" });

            // The "celtic.xml" entries do not share one country: Cornish and Manx get "GB", Breton
            // "FR", and Middle Breton null. PrimaryCountry is set per entry, not per XML file.
            d.Add(CylazoLanguages.xml_cor, new LanguageProperty("Cornish", "XmlLanguage", null, null) { Silcode = "cor", ClassParameters = new object[] { CylazoLanguages.xml_cor, "celtic.xml", 1 }, PrimaryCountry = "GB" });

            d.Add(CylazoLanguages.xml_bre, new LanguageProperty("Breton", "XmlLanguage", null, null) { Silcode = "bre", ClassParameters = new object[] { CylazoLanguages.xml_bre, "celtic.xml", 2 }, PrimaryCountry = "FR" });

            d.Add(CylazoLanguages.xml_xbrem, new LanguageProperty("Middle Breton", "XmlLanguage", null, null) { Silcode = "xbrem", ClassParameters = new object[] { CylazoLanguages.xml_xbrem, "celtic.xml", 3 }, PrimaryCountry = null });

            d.Add(CylazoLanguages.xml_glv, new LanguageProperty("Manx", "XmlLanguage", null, null) { Silcode = "glv", ClassParameters = new object[] { CylazoLanguages.xml_glv, "celtic.xml", 4 }, PrimaryCountry = "GB" });

            // Every entry from "conlang.xml", "conlang2.xml" and "conlang3.xml" sets
            // PrimaryCountry to null explicitly, so none of them falls under any country.
            d.Add(CylazoLanguages.xml_ckgz, new LanguageProperty("Klingon", "XmlLanguage", null, null) { Silcode = "ckgz", ClassParameters = new object[] { CylazoLanguages.xml_ckgz, "conlang.xml", 1 }, PrimaryCountry = null });

            d.Add(CylazoLanguages.xml_crmv, new LanguageProperty("Romanova", "XmlLanguage", null, null) { Silcode = "crmv", ClassParameters = new object[] { CylazoLanguages.xml_crmv, "conlang.xml", 2 }, PrimaryCountry = null });

            d.Add(CylazoLanguages.xml_clfn, new LanguageProperty("Lingua Franca Nova", "XmlLanguage", null, null) { Silcode = "clfn", ClassParameters = new object[] { CylazoLanguages.xml_clfn, "conlang.xml", 3 }, PrimaryCountry = null });

            d.Add(CylazoLanguages.xml_cbzt, new LanguageProperty("Brithenig", "XmlLanguage", null, null) { Silcode = "cbzt", ClassParameters = new object[] { CylazoLanguages.xml_cbzt, "conlang.xml", 4 }, PrimaryCountry = null });

            d.Add(CylazoLanguages.xml_cerh, new LanguageProperty("Eurish", "XmlLanguage", null, null) { Silcode = "cerh", ClassParameters = new object[] { CylazoLanguages.xml_cerh, "conlang.xml", 5 }, PrimaryCountry = null });

            d.Add(CylazoLanguages.xml_cnor, new LanguageProperty("Nordien", "XmlLanguage", null, null) { Silcode = "cnor", ClassParameters = new object[] { CylazoLanguages.xml_cnor, "conlang.xml", 6 }, PrimaryCountry = null });

            d.Add(CylazoLanguages.xml_cuus, new LanguageProperty("Uusisuom", "XmlLanguage", null, null) { Silcode = "cuus", ClassParameters = new object[] { CylazoLanguages.xml_cuus, "conlang.xml", 7 }, PrimaryCountry = null });

            d.Add(CylazoLanguages.xml_cocc, new LanguageProperty("Occidental", "XmlLanguage", null, null) { Silcode = "cocc", ClassParameters = new object[] { CylazoLanguages.xml_cocc, "conlang.xml", 8 }, PrimaryCountry = null });

            d.Add(CylazoLanguages.xml_ceul, new LanguageProperty("Eurolang", "XmlLanguage", null, null) { Silcode = "ceul", ClassParameters = new object[] { CylazoLanguages.xml_ceul, "conlang.xml", 10 }, PrimaryCountry = null });

            // xml_cido is the only XmlLanguage entry that sets Wiktionary ("io"); all the others
            // leave it at its default.
            d.Add(CylazoLanguages.xml_cido, new LanguageProperty("Ido", "XmlLanguage", null, null) { Silcode = "cido", Wiktionary = "io", ClassParameters = new object[] { CylazoLanguages.xml_cido, "conlang.xml", 11 }, PrimaryCountry = null });

            d.Add(CylazoLanguages.xml_ciln, new LanguageProperty("Interlingua", "XmlLanguage", null, null) { Silcode = "ciln", ClassParameters = new object[] { CylazoLanguages.xml_ciln, "conlang.xml", 12 }, PrimaryCountry = null });

            // Among the XmlLanguage entries, only xml_cvlo and xml_vie set Draft, both to false;
            // every other one keeps the default Draft value.
            d.Add(CylazoLanguages.xml_cvlo, new LanguageProperty("Volapük", "XmlLanguage", null, null) { Silcode = "cvlo", ClassParameters = new object[] { CylazoLanguages.xml_cvlo, "conlang2.xml", 1 }, PrimaryCountry = null, Draft = false });

            d.Add(CylazoLanguages.xml_clsf, new LanguageProperty("Latino sine flexione", "XmlLanguage", null, null) { Silcode = "clsf", ClassParameters = new object[] { CylazoLanguages.xml_clsf, "conlang2.xml", 2 }, PrimaryCountry = null });

            d.Add(CylazoLanguages.xml_cmas, new LanguageProperty("Master language", "XmlLanguage", null, null) { Silcode = "cmas", ClassParameters = new object[] { CylazoLanguages.xml_cmas, "conlang2.xml", 3 }, PrimaryCountry = null });

            d.Add(CylazoLanguages.xml_cnov, new LanguageProperty("Novial", "XmlLanguage", null, null) { Silcode = "cnov", ClassParameters = new object[] { CylazoLanguages.xml_cnov, "conlang2.xml", 4 }, PrimaryCountry = null });

            d.Add(CylazoLanguages.xml_cuni, new LanguageProperty("Uni", "XmlLanguage", null, null) { Silcode = "cuni", ClassParameters = new object[] { CylazoLanguages.xml_cuni, "conlang2.xml", 5 }, PrimaryCountry = null });

            d.Add(CylazoLanguages.xml_cvor, new LanguageProperty("Vorlin", "XmlLanguage", null, null) { Silcode = "cvor", ClassParameters = new object[] { CylazoLanguages.xml_cvor, "conlang2.xml", 6 }, PrimaryCountry = null });

            d.Add(CylazoLanguages.xml_cesf, new LanguageProperty("Esperanto sen Fleksio", "XmlLanguage", null, null) { Silcode = "cesf", ClassParameters = new object[] { CylazoLanguages.xml_cesf, "conlang2.xml", 7 }, PrimaryCountry = null });

            d.Add(CylazoLanguages.xml_cfol, new LanguageProperty("Folkspraak", "XmlLanguage", null, null) { Silcode = "cfol", ClassParameters = new object[] { CylazoLanguages.xml_cfol, "conlang2.xml", 8 }, PrimaryCountry = null });

            d.Add(CylazoLanguages.xml_cldn, new LanguageProperty("Láadan", "XmlLanguage", null, null) { Silcode = "cldn", ClassParameters = new object[] { CylazoLanguages.xml_cldn, "conlang2.xml", 9 }, PrimaryCountry = null });

            d.Add(CylazoLanguages.xml_cush, new LanguageProperty("Unish", "XmlLanguage", null, null) { Silcode = "cush", ClassParameters = new object[] { CylazoLanguages.xml_cush, "conlang2.xml", 10 }, PrimaryCountry = null });

            d.Add(CylazoLanguages.xml_cneo, new LanguageProperty("Neo", "XmlLanguage", null, null) { Silcode = "cneo", ClassParameters = new object[] { CylazoLanguages.xml_cneo, "conlang2.xml", 11 }, PrimaryCountry = null });

            d.Add(CylazoLanguages.xml_czen, new LanguageProperty("Zengo", "XmlLanguage", null, null) { Silcode = "czen", ClassParameters = new object[] { CylazoLanguages.xml_czen, "conlang2.xml", 12 }, PrimaryCountry = null });

            d.Add(CylazoLanguages.xml_cgls, new LanguageProperty("Glosa", "XmlLanguage", null, null) { Silcode = "cgls", ClassParameters = new object[] { CylazoLanguages.xml_cgls, "conlang2.xml", 13 }, PrimaryCountry = null });

            d.Add(CylazoLanguages.xml_cgoe, new LanguageProperty("Goesk", "XmlLanguage", null, null) { Silcode = "cgoe", ClassParameters = new object[] { CylazoLanguages.xml_cgoe, "conlang2.xml", 14 }, PrimaryCountry = null });

            d.Add(CylazoLanguages.xml_catl, new LanguageProperty("Atlango", "XmlLanguage", null, null) { Silcode = "catl", ClassParameters = new object[] { CylazoLanguages.xml_catl, "conlang3.xml", 1 }, PrimaryCountry = null });

            d.Add(CylazoLanguages.xml_chat, new LanguageProperty("Hattic", "XmlLanguage", null, null) { Silcode = "chat", ClassParameters = new object[] { CylazoLanguages.xml_chat, "conlang3.xml", 2 }, PrimaryCountry = null });

            d.Add(CylazoLanguages.xml_cvoz, new LanguageProperty("Vozgian", "XmlLanguage", null, null) { Silcode = "cvoz", ClassParameters = new object[] { CylazoLanguages.xml_cvoz, "conlang3.xml", 3 }, PrimaryCountry = null });

            // The "creole.xml" block uses integers 1 to 22 consecutively and in order. Each
            // integer is paired with a different key and Silcode, and PrimaryCountry is set per
            // entry.
            d.Add(CylazoLanguages.xml_tpi, new LanguageProperty("Tok Pisin", "XmlLanguage", null, null) { Silcode = "tpi", ClassParameters = new object[] { CylazoLanguages.xml_tpi, "creole.xml", 1 }, PrimaryCountry = "PG" });

            d.Add(CylazoLanguages.xml_bis, new LanguageProperty("Bislama", "XmlLanguage", null, null) { Silcode = "bis", ClassParameters = new object[] { CylazoLanguages.xml_bis, "creole.xml", 2 }, PrimaryCountry = "VU" });

            d.Add(CylazoLanguages.xml_wes, new LanguageProperty("Kamtok", "XmlLanguage", null, null) { Silcode = "wes", ClassParameters = new object[] { CylazoLanguages.xml_wes, "creole.xml", 3 }, PrimaryCountry = "CM" });

            // Display names may contain apostrophes, as in "Hawai'i Creole English", "Fa d'Ambu"
            // and "Ge'ez". Code that places them in quoted contexts, such as HTML attributes or
            // SQL string literals, must escape them.
            d.Add(CylazoLanguages.xml_hwc, new LanguageProperty("Hawai'i Creole English", "XmlLanguage", null, null) { Silcode = "hwc", ClassParameters = new object[] { CylazoLanguages.xml_hwc, "creole.xml", 4 }, PrimaryCountry = "US" });

            d.Add(CylazoLanguages.xml_mfe, new LanguageProperty("Morisyen", "XmlLanguage", null, null) { Silcode = "mfe", ClassParameters = new object[] { CylazoLanguages.xml_mfe, "creole.xml", 5 }, PrimaryCountry = "MU" });

            d.Add(CylazoLanguages.xml_cbk, new LanguageProperty("Chavacano", "XmlLanguage", null, null) { Silcode = "cbk", ClassParameters = new object[] { CylazoLanguages.xml_cbk, "creole.xml", 6 }, PrimaryCountry = "PH" });

            d.Add(CylazoLanguages.xml_pln, new LanguageProperty("Palenquero", "XmlLanguage", null, null) { Silcode = "pln", ClassParameters = new object[] { CylazoLanguages.xml_pln, "creole.xml", 7 }, PrimaryCountry = "CO" });

            d.Add(CylazoLanguages.xml_pey, new LanguageProperty("Petjo", "XmlLanguage", null, null) { Silcode = "pey", ClassParameters = new object[] { CylazoLanguages.xml_pey, "creole.xml", 8 }, PrimaryCountry = "ID" });

            d.Add(CylazoLanguages.xml_bzj, new LanguageProperty("Belize Creole", "XmlLanguage", null, null) { Silcode = "bzj", ClassParameters = new object[] { CylazoLanguages.xml_bzj, "creole.xml", 9 }, PrimaryCountry = "BZ" });

            d.Add(CylazoLanguages.xml_kri, new LanguageProperty("Krio", "XmlLanguage", null, null) { Silcode = "kri", ClassParameters = new object[] { CylazoLanguages.xml_kri, "creole.xml", 10 }, PrimaryCountry = "SL" });

            d.Add(CylazoLanguages.xml_cks, new LanguageProperty("Tayo", "XmlLanguage", null, null) { Silcode = "cks", ClassParameters = new object[] { CylazoLanguages.xml_cks, "creole.xml", 11 }, PrimaryCountry = "NC" });

            d.Add(CylazoLanguages.xml_mzs, new LanguageProperty("Macanese", "XmlLanguage", null, null) { Silcode = "mzs", ClassParameters = new object[] { CylazoLanguages.xml_mzs, "creole.xml", 12 }, PrimaryCountry = "CN" });

            d.Add(CylazoLanguages.xml_xtug, new LanguageProperty("Portuguese creole of Tugo", "XmlLanguage", null, null) { Silcode = "xtug", ClassParameters = new object[] { CylazoLanguages.xml_xtug, "creole.xml", 13 }, PrimaryCountry = null });

            d.Add(CylazoLanguages.xml_srm, new LanguageProperty("Saramaccan", "XmlLanguage", null, null) { Silcode = "srm", ClassParameters = new object[] { CylazoLanguages.xml_srm, "creole.xml", 14 }, PrimaryCountry = "SR" });

            d.Add(CylazoLanguages.xml_pov, new LanguageProperty("Crioulo, Upper Guinea", "XmlLanguage", null, null) { Silcode = "pov", ClassParameters = new object[] { CylazoLanguages.xml_pov, "creole.xml", 15 }, PrimaryCountry = "GW" });

            d.Add(CylazoLanguages.xml_fab, new LanguageProperty("Fa d'Ambu", "XmlLanguage", null, null) { Silcode = "fab", ClassParameters = new object[] { CylazoLanguages.xml_fab, "creole.xml", 16 }, PrimaryCountry = "GQ" });

            d.Add(CylazoLanguages.xml_kcn, new LanguageProperty("Nubi", "XmlLanguage", null, null) { Silcode = "kcn", ClassParameters = new object[] { CylazoLanguages.xml_kcn, "creole.xml", 17 }, PrimaryCountry = "UG" });

            d.Add(CylazoLanguages.xml_pml, new LanguageProperty("Lingua franca", "XmlLanguage", null, null) { Silcode = "pml", ClassParameters = new object[] { CylazoLanguages.xml_pml, "creole.xml", 18 }, PrimaryCountry = "TN" });

            d.Add(CylazoLanguages.xml_pcm, new LanguageProperty("Pidgin, Nigerian", "XmlLanguage", null, null) { Silcode = "pcm", ClassParameters = new object[] { CylazoLanguages.xml_pcm, "creole.xml", 19 }, PrimaryCountry = "NG" });

            d.Add(CylazoLanguages.xml_brc, new LanguageProperty("Berbice Creole Dutch", "XmlLanguage", null, null) { Silcode = "brc", ClassParameters = new object[] { CylazoLanguages.xml_brc, "creole.xml", 20 }, PrimaryCountry = "GY" });

            d.Add(CylazoLanguages.xml_dcr, new LanguageProperty("Dutch Creole", "XmlLanguage", null, null) { Silcode = "dcr", ClassParameters = new object[] { CylazoLanguages.xml_dcr, "creole.xml", 21 }, PrimaryCountry = "VI" });

            d.Add(CylazoLanguages.xml_crs, new LanguageProperty("Seselwa Creole French", "XmlLanguage", null, null) { Silcode = "crs", ClassParameters = new object[] { CylazoLanguages.xml_crs, "creole.xml", 22 }, PrimaryCountry = "SC" });

            d.Add(CylazoLanguages.xml_cdek, new LanguageProperty("Dekavurian", "XmlLanguage", null, null) { Silcode = "cdek", ClassParameters = new object[] { CylazoLanguages.xml_cdek, "dekavurian.xml", 1 }, PrimaryCountry = null });

            // The "finnic.xml" entries start at 2. The integers in ClassParameters need not start
            // at 1 for a file, as "niger-congo.xml" (3 to 5), "romance_misc.xml" (2 to 4),
            // "france.xml" (2) and "polish.xml" (2) also show.
            d.Add(CylazoLanguages.xml_chm, new LanguageProperty("Low Mari", "XmlLanguage", null, null) { Silcode = "chm", ClassParameters = new object[] { CylazoLanguages.xml_chm, "finnic.xml", 2 }, PrimaryCountry = null });

            d.Add(CylazoLanguages.xml_fnen, new LanguageProperty("Nenets", "XmlLanguage", null, null) { Silcode = "fnen", ClassParameters = new object[] { CylazoLanguages.xml_fnen, "finnic.xml", 3 }, PrimaryCountry = null });

            // core12885846 uses the four-argument form with ordinary file and page strings and
            // carries no ClassParameters, even though it sits among XmlLanguage entries. Its
            // position in this list has no effect.
            d.Add(CylazoLanguages.core12885846, new LanguageProperty("Old French", "OldFrench", "core12885846.html", "old-french.html") { Silcode = "xfrao", Wiktionary = "fro", Morphology = true });
            
            d.Add(CylazoLanguages.xml_wln, new LanguageProperty("Wallon", "XmlLanguage", null, null) { Silcode = "wln", ClassParameters = new object[] { CylazoLanguages.xml_wln, "france.xml", 2 }, PrimaryCountry = "BE" });

            d.Add(CylazoLanguages.xml_gee, new LanguageProperty("Ge'ez", "XmlLanguage", null, null) { Silcode = "gee", ClassParameters = new object[] { CylazoLanguages.xml_gee, "geez.xml", 1 }, PrimaryCountry = null});

            d.Add(CylazoLanguages.xml_kat, new LanguageProperty("Georgian", "XmlLanguage", null, null) { Silcode = "kat", ClassParameters = new object[] { CylazoLanguages.xml_kat, "georgian.xml", 1 }, PrimaryCountry = "GE" });

            d.Add(CylazoLanguages.xml_cim, new LanguageProperty("Cimbrian", "XmlLanguage", null, null) { Silcode = "cim", ClassParameters = new object[] { CylazoLanguages.xml_cim, "germanic.xml", 1 }, PrimaryCountry = "IT" });

            d.Add(CylazoLanguages.xml_dscos, new LanguageProperty("Shetlandic", "XmlLanguage", null, null) { Silcode = "dscos", ClassParameters = new object[] { CylazoLanguages.xml_dscos, "germanic.xml", 2 }, PrimaryCountry = null });

            d.Add(CylazoLanguages.xml_sco, new LanguageProperty("Scots", "XmlLanguage", null, null) { Silcode = "sco", ClassParameters = new object[] { CylazoLanguages.xml_sco, "germanic.xml", 3 }, PrimaryCountry = "GB-SCT" });

            d.Add(CylazoLanguages.xml_fri, new LanguageProperty("Frisian, Western", "XmlLanguage", null, null) { Silcode = "fri", ClassParameters = new object[] { CylazoLanguages.xml_fri, "germanic.xml", 4 }, PrimaryCountry = null });
            
            // core13033590 and core12863407 are also non-XML entries placed between "germanic.xml"
            // entries. Both set Morphology and a Wiktionary code but no LanguageFamily or
            // TenseMap.
            d.Add(CylazoLanguages.core13033590, new LanguageProperty("Old Saxon", "OldSaxon", "core13033590.html", "old-saxon.html") { Silcode = "xndso", Wiktionary = "osx", Morphology = true });
            
            d.Add(CylazoLanguages.core12863407, new LanguageProperty("Middle English", "MiddleEnglish", "core12863407.html", "middle-english.html") { Silcode = "xengm", Wiktionary = "enm", Morphology = true });
            
            // Silcode is written out explicitly, not derived from the key. xml_xpgw gets "xpgew"
            // and xml_xpge gets "xpgee", while most XmlLanguage keys end in their Silcode, as
            // xml_nds does with "nds".
            d.Add(CylazoLanguages.xml_xpgw, new LanguageProperty("Proto-Germanic, Northwest", "XmlLanguage", null, null) { Silcode = "xpgew", ClassParameters = new object[] { CylazoLanguages.xml_xpgw, "germanic.xml", 7 }, PrimaryCountry = null });

            d.Add(CylazoLanguages.xml_xpge, new LanguageProperty("Proto-Germanic, Eastern", "XmlLanguage", null, null) { Silcode = "xpgee", ClassParameters = new object[] { CylazoLanguages.xml_xpge, "germanic.xml", 8 }, PrimaryCountry = null });

            d.Add(CylazoLanguages.xml_xnldo, new LanguageProperty("Old Low Franconian", "XmlLanguage", null, null) { Silcode = "xnldo", ClassParameters = new object[] { CylazoLanguages.xml_xnldo, "germanic.xml", 9 }, PrimaryCountry = null });

            d.Add(CylazoLanguages.xml_xfrio, new LanguageProperty("Old Frisian", "XmlLanguage", null, null) { Silcode = "xfrio", ClassParameters = new object[] { CylazoLanguages.xml_xfrio, "germanic.xml", 10 }, PrimaryCountry = null });

            d.Add(CylazoLanguages.xml_nds, new LanguageProperty("Low Saxon", "XmlLanguage", null, null) { Silcode = "nds", ClassParameters = new object[] { CylazoLanguages.xml_nds, "germanic.xml", 11 }, PrimaryCountry = "DE" });

            d.Add(CylazoLanguages.xml_uln, new LanguageProperty("Unserdeutsch", "XmlLanguage", null, null) { Silcode = "uln", ClassParameters = new object[] { CylazoLanguages.xml_uln, "germanic.xml", 12 }, PrimaryCountry = "PG" });

            d.Add(CylazoLanguages.xml_dgswa, new LanguageProperty("Alsatian", "XmlLanguage", null, null) { Silcode = "dgswa", ClassParameters = new object[] { CylazoLanguages.xml_dgswa, "germanic.xml", 13 }, PrimaryCountry = null });

            d.Add(CylazoLanguages.xml_bar, new LanguageProperty("Bavarian", "XmlLanguage", null, null) { Silcode = "bar", ClassParameters = new object[] { CylazoLanguages.xml_bar, "germanic.xml", 14 }, PrimaryCountry = "AT" });

            d.Add(CylazoLanguages.xml_pdc, new LanguageProperty("German, Pensylvania", "XmlLanguage", null, null) { Silcode = "pdc", ClassParameters = new object[] { CylazoLanguages.xml_pdc, "germanic.xml", 15 }, PrimaryCountry = "US" });

            // xml_ltz repeats core122's Silcode "ltz" and PrimaryCountry "LU" under a different
            // display name and key. core122 sets Primary, LanguageFamily and TenseMap; this entry
            // sets none of them.
            d.Add(CylazoLanguages.xml_ltz, new LanguageProperty("Luxembourgeois", "XmlLanguage", null, null) { Silcode = "ltz", ClassParameters = new object[] { CylazoLanguages.xml_ltz, "germanic.xml", 16 }, PrimaryCountry = "LU" });

            d.Add(CylazoLanguages.xml_dfrss, new LanguageProperty("Frisian, Saterlandic", "XmlLanguage", null, null) { Silcode = "dfrss", ClassParameters = new object[] { CylazoLanguages.xml_dfrss, "germanic.xml", 17 }, PrimaryCountry = null });

            d.Add(CylazoLanguages.xml_frr, new LanguageProperty("Frisian, Northern", "XmlLanguage", null, null) { Silcode = "frr", ClassParameters = new object[] { CylazoLanguages.xml_frr, "germanic.xml", 18 }, PrimaryCountry = "DE" });

            d.Add(CylazoLanguages.xml_xdeuo, new LanguageProperty("Old High German", "XmlLanguage", null, null) { Silcode = "xdeuo", ClassParameters = new object[] { CylazoLanguages.xml_xdeuo, "germanic.xml", 19 }, PrimaryCountry = null });

            d.Add(CylazoLanguages.xml_dwaeb, new LanguageProperty("Walser, Bosco-Gurin", "XmlLanguage", null, null) { Silcode = "dwaeb", ClassParameters = new object[] { CylazoLanguages.xml_dwaeb, "germanic.xml", 20 }, PrimaryCountry = null });

            d.Add(CylazoLanguages.xml_nrn, new LanguageProperty("Norn", "XmlLanguage", null, null) { Silcode = "nrn", ClassParameters = new object[] { CylazoLanguages.xml_nrn, "germanic_north.xml", 1 }, PrimaryCountry = null });

            d.Add(CylazoLanguages.xml_xgut, new LanguageProperty("Gutnish", "XmlLanguage", null, null) { Silcode = "xgut", ClassParameters = new object[] { CylazoLanguages.xml_xgut, "germanic_north.xml", 2 }, PrimaryCountry = null });

            d.Add(CylazoLanguages.xml_xdano, new LanguageProperty("Old Danish", "XmlLanguage", null, null) { Silcode = "xdano", ClassParameters = new object[] { CylazoLanguages.xml_xdano, "germanic_north.xml", 3 }, PrimaryCountry = null });

            d.Add(CylazoLanguages.xml_jut, new LanguageProperty("Jutish", "XmlLanguage", null, null) { Silcode = "jut", ClassParameters = new object[] { CylazoLanguages.xml_jut, "germanic_north.xml", 4 }, PrimaryCountry = "DK" });

            d.Add(CylazoLanguages.xml_xswen, new LanguageProperty("Old Swedish, Newer", "XmlLanguage", null, null) { Silcode = "xswen", ClassParameters = new object[] { CylazoLanguages.xml_xswen, "germanic_north.xml", 5 }, PrimaryCountry = null });

            d.Add(CylazoLanguages.xml_xswem, new LanguageProperty("Middle Swedish, Newer", "XmlLanguage", null, null) { Silcode = "xswem", ClassParameters = new object[] { CylazoLanguages.xml_xswem, "germanic_north.xml", 6 }, PrimaryCountry = null });

            d.Add(CylazoLanguages.xml_hun, new LanguageProperty("Hungarian", "XmlLanguage", null, null) { Silcode = "hun", ClassParameters = new object[] { CylazoLanguages.xml_hun, "hungarian.xml", 1 }, PrimaryCountry = "HU" });

            d.Add(CylazoLanguages.xml_sin, new LanguageProperty("Sinhala", "XmlLanguage", null, null) { Silcode = "sin", ClassParameters = new object[] { CylazoLanguages.xml_sin, "indo-aryan.xml", 2 }, PrimaryCountry = "LK" });

            d.Add(CylazoLanguages.xml_kas, new LanguageProperty("Kashmiri", "XmlLanguage", null, null) { Silcode = "kas", ClassParameters = new object[] { CylazoLanguages.xml_kas, "indo-aryan.xml", 6 }, PrimaryCountry = "IN" });

            d.Add(CylazoLanguages.xml_pli, new LanguageProperty("Pali", "XmlLanguage", null, null) { Silcode = "pli", ClassParameters = new object[] { CylazoLanguages.xml_pli, "indo-aryan.xml", 7 }, PrimaryCountry = "IN" });

            d.Add(CylazoLanguages.xml_fur, new LanguageProperty("Friulian", "XmlLanguage", null, null) { Silcode = "fur", ClassParameters = new object[] { CylazoLanguages.xml_fur, "italic.xml", 1 }, PrimaryCountry = "IT" });

            d.Add(CylazoLanguages.xml_pms, new LanguageProperty("Piemontese", "XmlLanguage", null, null) { Silcode = "pms", ClassParameters = new object[] { CylazoLanguages.xml_pms, "italic.xml", 2 }, PrimaryCountry = "IT" });

            d.Add(CylazoLanguages.xml_dlijg, new LanguageProperty("Genovese", "XmlLanguage", null, null) { Silcode = "dlijg", ClassParameters = new object[] { CylazoLanguages.xml_dlijg, "italic.xml", 3 }, PrimaryCountry = null });

            d.Add(CylazoLanguages.xml_scn, new LanguageProperty("Sicilian", "XmlLanguage", null, null) { Silcode = "scn", ClassParameters = new object[] { CylazoLanguages.xml_scn, "italic.xml", 4 }, PrimaryCountry = "IT" });

            // xml_xosc has Silcode "xosc", the same code core83 uses. Building a lookup from
            // Silcode with Enumerable.ToDictionary over Info.Values would therefore throw
            // ArgumentException; a grouping such as ToLookup has to be used instead.
            d.Add(CylazoLanguages.xml_xosc, new LanguageProperty("Oscan", "XmlLanguage", null, null) { Silcode = "xosc", ClassParameters = new object[] { CylazoLanguages.xml_xosc, "italic.xml", 6 }, PrimaryCountry = null });

            d.Add(CylazoLanguages.xml_xumb, new LanguageProperty("Umbrian", "XmlLanguage", null, null) { Silcode = "xumb", ClassParameters = new object[] { CylazoLanguages.xml_xumb, "italic.xml", 7 }, PrimaryCountry = null });

            d.Add(CylazoLanguages.xml_ditnb, new LanguageProperty("Bolognese", "XmlLanguage", null, null) { Silcode = "ditnb", ClassParameters = new object[] { CylazoLanguages.xml_ditnb, "italic.xml", 8 }, PrimaryCountry = null });

            d.Add(CylazoLanguages.xml_dlmom, new LanguageProperty("Milanese", "XmlLanguage", null, null) { Silcode = "dlmom", ClassParameters = new object[] { CylazoLanguages.xml_dlmom, "italic.xml", 12 }, PrimaryCountry = null });

            d.Add(CylazoLanguages.xml_dnapc, new LanguageProperty("Calabrese", "XmlLanguage", null, null) { Silcode = "dnapc", ClassParameters = new object[] { CylazoLanguages.xml_dnapc, "italic.xml", 13 }, PrimaryCountry = null });

            // xml_rup is listed under "italic.xml" but has PrimaryCountry "GR". The XML file name
            // and the country are independent values.
            d.Add(CylazoLanguages.xml_rup, new LanguageProperty("Macedo-romanian", "XmlLanguage", null, null) { Silcode = "rup", ClassParameters = new object[] { CylazoLanguages.xml_rup, "italic.xml", 14 }, PrimaryCountry = "GR" });

            d.Add(CylazoLanguages.xml_itk, new LanguageProperty("Judeo-Italian", "XmlLanguage", null, null) { Silcode = "itk", ClassParameters = new object[] { CylazoLanguages.xml_itk, "italic.xml", 15 }, PrimaryCountry = "IT" });

            d.Add(CylazoLanguages.xml_cos, new LanguageProperty("Corsican", "XmlLanguage", null, null) { Silcode = "cos", ClassParameters = new object[] { CylazoLanguages.xml_cos, "italic.xml", 16 }, PrimaryCountry = "FR" });

            d.Add(CylazoLanguages.xml_jpn, new LanguageProperty("Japanese", "XmlLanguage", null, null) { Silcode = "jpn", ClassParameters = new object[] { CylazoLanguages.xml_jpn, "japanese.xml", 1 }, PrimaryCountry = "JP" });

            d.Add(CylazoLanguages.xml_kan, new LanguageProperty("Kannada", "XmlLanguage", null, null) { Silcode = "kan", ClassParameters = new object[] { CylazoLanguages.xml_kan, "kannada.xml", 1 }, PrimaryCountry = "IN" });

            d.Add(CylazoLanguages.xml_xkana, new LanguageProperty("Kannada, Ancient", "XmlLanguage", null, null) { Silcode = "xkana", ClassParameters = new object[] { CylazoLanguages.xml_xkana, "kannada.xml", 2 }, PrimaryCountry = null });

            d.Add(CylazoLanguages.xml_xkanm, new LanguageProperty("Kannada, Medieval", "XmlLanguage", null, null) { Silcode = "xkanm", ClassParameters = new object[] { CylazoLanguages.xml_xkanm, "kannada.xml", 3 }, PrimaryCountry = null });

            d.Add(CylazoLanguages.xml_khm, new LanguageProperty("Khmer, Central", "XmlLanguage", null, null) { Silcode = "khm", ClassParameters = new object[] { CylazoLanguages.xml_khm, "khmer.xml", 1 }, PrimaryCountry = "KH" });

            // xml_lad is the only XmlLanguage entry that sets Morphology, here to true.
            d.Add(CylazoLanguages.xml_lad, new LanguageProperty("Ladino", "XmlLanguage", null, null) { Silcode = "lad", ClassParameters = new object[] { CylazoLanguages.xml_lad, "ladino.xml", 1 }, PrimaryCountry = "IL", Morphology = true });

            d.Add(CylazoLanguages.xml_plt, new LanguageProperty("Malagasy", "XmlLanguage", null, null) { Silcode = "plt", ClassParameters = new object[] { CylazoLanguages.xml_plt, "malagasy.xml", 1 }, PrimaryCountry = "MG" });

            d.Add(CylazoLanguages.xml_mlt, new LanguageProperty("Maltese", "XmlLanguage", null, null) { Silcode = "mlt", ClassParameters = new object[] { CylazoLanguages.xml_mlt, "maltese.xml", 1 }, PrimaryCountry = "MT" });

            d.Add(CylazoLanguages.xml_mri, new LanguageProperty("Maori", "XmlLanguage", null, null) { Silcode = "mri", ClassParameters = new object[] { CylazoLanguages.xml_mri, "maori.xml", 1 }, PrimaryCountry = "NZ" });

            d.Add(CylazoLanguages.xml_zdj, new LanguageProperty("Comorian, Shingazidja", "XmlLanguage", null, null) { Silcode = "zdj", ClassParameters = new object[] { CylazoLanguages.xml_zdj, "niger-congo.xml", 3 }, PrimaryCountry = "KM" });

            d.Add(CylazoLanguages.xml_bem, new LanguageProperty("Bemba", "XmlLanguage", null, null) { Silcode = "bem", ClassParameters = new object[] { CylazoLanguages.xml_bem, "niger-congo.xml", 4 }, PrimaryCountry = "ZM" });

            d.Add(CylazoLanguages.xml_lug, new LanguageProperty("Ganda", "XmlLanguage", null, null) { Silcode = "lug", ClassParameters = new object[] { CylazoLanguages.xml_lug, "niger-congo.xml", 5 }, PrimaryCountry = "UG" });

            d.Add(CylazoLanguages.xml_luo, new LanguageProperty("Luo", "XmlLanguage", null, null) { Silcode = "luo", ClassParameters = new object[] { CylazoLanguages.xml_luo, "nilo-saharan.xml", 1 }, PrimaryCountry = "KE" });

            d.Add(CylazoLanguages.xml_ach, new LanguageProperty("Acholi", "XmlLanguage", null, null) { Silcode = "ach", ClassParameters = new object[] { CylazoLanguages.xml_ach, "nilo-saharan.xml", 2 }, PrimaryCountry = "UG" });

            d.Add(CylazoLanguages.xml_dje, new LanguageProperty("Zarma", "XmlLanguage", null, null) { Silcode = "dje", ClassParameters = new object[] { CylazoLanguages.xml_dje, "nilo-saharan.xml", 3 }, PrimaryCountry = "NE" });

            d.Add(CylazoLanguages.xml_gdo, new LanguageProperty("Ghodoberi", "XmlLanguage", null, null) { Silcode = "gdo", ClassParameters = new object[] { CylazoLanguages.xml_gdo, "north-caucasian.xml", 1 }, PrimaryCountry = "RU" });

            d.Add(CylazoLanguages.xml_kva, new LanguageProperty("Bagvalal", "XmlLanguage", null, null) { Silcode = "kva", ClassParameters = new object[] { CylazoLanguages.xml_kva, "north-caucasian.xml", 2 }, PrimaryCountry = "RU" });

            d.Add(CylazoLanguages.xml_kpt, new LanguageProperty("Karata", "XmlLanguage", null, null) { Silcode = "kpt", ClassParameters = new object[] { CylazoLanguages.xml_kpt, "north-caucasian.xml", 3 }, PrimaryCountry = "RU" });

            d.Add(CylazoLanguages.xml_oss, new LanguageProperty("Osetin", "XmlLanguage", null, null) { Silcode = "oss", ClassParameters = new object[] { CylazoLanguages.xml_oss, "osetin.xml", 1 }, PrimaryCountry = "RU" });

            // xml_hsb points at "polish.xml" with integer 2 while its PrimaryCountry is "DE". The
            // file name in ClassParameters and the country do not constrain each other.
            d.Add(CylazoLanguages.xml_hsb, new LanguageProperty("Sorbian, Upper", "XmlLanguage", null, null) { Silcode = "hsb", ClassParameters = new object[] { CylazoLanguages.xml_hsb, "polish.xml", 2 }, PrimaryCountry = "DE" });

            d.Add(CylazoLanguages.xml_mwl, new LanguageProperty("Miranda do Douro", "XmlLanguage", null, null) { Silcode = "mwl", ClassParameters = new object[] { CylazoLanguages.xml_mwl, "romance_misc.xml", 2 }, PrimaryCountry = "PT" });

            d.Add(CylazoLanguages.xml_mxi, new LanguageProperty("Mozarabic", "XmlLanguage", null, null) { Silcode = "mxi", ClassParameters = new object[] { CylazoLanguages.xml_mxi, "romance_misc.xml", 3 }, PrimaryCountry = null });

            d.Add(CylazoLanguages.xml_arg, new LanguageProperty("Aragonese", "XmlLanguage", null, null) { Silcode = "arg", ClassParameters = new object[] { CylazoLanguages.xml_arg, "romance_misc.xml", 4 }, PrimaryCountry = "ES" });

            d.Add(CylazoLanguages.xml_rue, new LanguageProperty("Rusyn", "XmlLanguage", null, null) { Silcode = "rue", ClassParameters = new object[] { CylazoLanguages.xml_rue, "rusyn.xml", 1 }, PrimaryCountry = "UA" });

            d.Add(CylazoLanguages.xml_lpi, new LanguageProperty("Saami, Inari", "XmlLanguage", null, null) { Silcode = "lpi", ClassParameters = new object[] { CylazoLanguages.xml_lpi, "saami.xml", 1 }, PrimaryCountry = null });

            // The four "swdd.xml" entries use five-letter Silcodes, dsweh through dswes, and all
            // set PrimaryCountry to null.
            d.Add(CylazoLanguages.xml_dsweh, new LanguageProperty("Swedish, Helsingfors", "XmlLanguage", null, null) { Silcode = "dsweh", ClassParameters = new object[] { CylazoLanguages.xml_dsweh, "swdd.xml", 1 }, PrimaryCountry = null });

            d.Add(CylazoLanguages.xml_dsweg, new LanguageProperty("Gutniska", "XmlLanguage", null, null) { Silcode = "dsweg", ClassParameters = new object[] { CylazoLanguages.xml_dsweg, "swdd.xml", 2 }, PrimaryCountry = null });

            d.Add(CylazoLanguages.xml_dswev, new LanguageProperty("Swedish, Våmhus", "XmlLanguage", null, null) { Silcode = "dswev", ClassParameters = new object[] { CylazoLanguages.xml_dswev, "swdd.xml", 3 }, PrimaryCountry = null });

            d.Add(CylazoLanguages.xml_dswes, new LanguageProperty("Swedish, Scania", "XmlLanguage", null, null) { Silcode = "dswes", ClassParameters = new object[] { CylazoLanguages.xml_dswes, "swdd.xml", 4 }, PrimaryCountry = null });

            d.Add(CylazoLanguages.xml_tel, new LanguageProperty("Telugu", "XmlLanguage", null, null) { Silcode = "tel", ClassParameters = new object[] { CylazoLanguages.xml_tel, "telugu.xml", 1 }, PrimaryCountry = "IN" });

            d.Add(CylazoLanguages.xml_csjn, new LanguageProperty("Sindarin", "XmlLanguage", null, null) { Silcode = "csjn", ClassParameters = new object[] { CylazoLanguages.xml_csjn, "tolkien.xml", 1 }, PrimaryCountry = null });

            // The "uralic.xml" entries use integers 1 and then 4 through 10. All of them except
            // xml_sju, which has "SE", get PrimaryCountry "RU".
            d.Add(CylazoLanguages.xml_udm, new LanguageProperty("Udmurt", "XmlLanguage", null, null) { Silcode = "udm", ClassParameters = new object[] { CylazoLanguages.xml_udm, "uralic.xml", 1 }, PrimaryCountry = "RU" });

            d.Add(CylazoLanguages.xml_vot, new LanguageProperty("Vod", "XmlLanguage", null, null) { Silcode = "vot", ClassParameters = new object[] { CylazoLanguages.xml_vot, "uralic.xml", 4 }, PrimaryCountry = "RU" });

            d.Add(CylazoLanguages.xml_vep, new LanguageProperty("Veps", "XmlLanguage", null, null) { Silcode = "vep", ClassParameters = new object[] { CylazoLanguages.xml_vep, "uralic.xml", 5 }, PrimaryCountry = "RU" });

            d.Add(CylazoLanguages.xml_sju, new LanguageProperty("Saami, Ume", "XmlLanguage", null, null) { Silcode = "sju", ClassParameters = new object[] { CylazoLanguages.xml_sju, "uralic.xml", 6 }, PrimaryCountry = "SE" });

            d.Add(CylazoLanguages.xml_kpv, new LanguageProperty("Komi-Zyrian", "XmlLanguage", null, null) { Silcode = "kpv", ClassParameters = new object[] { CylazoLanguages.xml_kpv, "uralic.xml", 7 }, PrimaryCountry = "RU" });

            d.Add(CylazoLanguages.xml_izh, new LanguageProperty("Ingrian", "XmlLanguage", null, null) { Silcode = "izh", ClassParameters = new object[] { CylazoLanguages.xml_izh, "uralic.xml", 8 }, PrimaryCountry = "RU" });

            d.Add(CylazoLanguages.xml_xas, new LanguageProperty("Kamas", "XmlLanguage", null, null) { Silcode = "xas", ClassParameters = new object[] { CylazoLanguages.xml_xas, "uralic.xml", 9 }, PrimaryCountry = "RU" });

            d.Add(CylazoLanguages.xml_enf, new LanguageProperty("Enets", "XmlLanguage", null, null) { Silcode = "enf", ClassParameters = new object[] { CylazoLanguages.xml_enf, "uralic.xml", 10 }, PrimaryCountry = "RU" });

            // xml_vie, the last entry, sets Draft = false and PrimaryCountry "VN"; it is one of
            // the two XmlLanguage entries that set Draft at all.
            d.Add(CylazoLanguages.xml_vie, new LanguageProperty("Vietnamese", "XmlLanguage", null, null) { Silcode = "vie", ClassParameters = new object[] { CylazoLanguages.xml_vie, "vietnamese.xml", 1 }, PrimaryCountry = "VN", Draft = false });

            // Info is assigned only after every Add above has returned, so when type
            // initialization finishes, Info refers to the complete table. If any Add or any
            // GetTenseMapIndicativePresent call threw earlier, this line never runs.
            Info = d;
        }
    }
}
