/*
 * Defines the numeric language identifiers and the per-language metadata this library serializes.
 * CylazoLanguages gives each language a fixed integer. LanguageProperty carries a language's
 * display name, codes, template and flags, and turns itself into JSON through AsJson, which first
 * fills in an ExtendedInformation block carrying the id. ExtendedInformation, Book and ImageInfo
 * form the nested payload of that JSON. UrlName derives a path-friendly name either from a small
 * SIL-code table or from the display name.
 */
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json;

namespace Cylazo.LanguageUtils.Model
{
    namespace Languages
    {
        /// <summary>
        /// Every value is set explicitly and the values are not contiguous, so members can be
        /// stored or exchanged as integers. Reordering members changes no value, but changing a
        /// number changes what stored data means. Because Invariant is 0, default(CylazoLanguages)
        /// and an uninitialized field are Invariant, not Unknown. Casting an integer that matches
        /// no member still yields a value, and Enum.IsDefined reports false for it.
        /// </summary>
        public enum CylazoLanguages
        {
            /// <summary>
            /// Since None reuses -2, Enum.ToString on this value may return either name, and one
            /// switch cannot have case labels for both members.
            /// </summary>
            Unknown = -2,
            /// <summary>
            /// AllLanguages and Unknown/None are the only negative values; every other member is 0
            /// or greater.
            /// </summary>
            AllLanguages = -1,
            /// <summary>
            /// What the app's settings give when no language has been chosen: the same value as
            /// Unknown.
            /// </summary>
            None = -2,
            /// <summary>
            /// Sentinel for data that belongs to no language.
            /// </summary>
            Invariant = 0,
            core1 = 1,
            core2 = 2,
            core3 = 3,
            core4 = 4,
            core5 = 5,
            core6 = 6,
            core7 = 7,
            core8 = 8,
            core9 = 9,
            core10 = 10,
            core11 = 11,
            core12 = 12,
            core13 = 13,
            core14 = 14,
            core15 = 15,
            core16 = 16,
            core17 = 17,
            core18 = 18,
            core19 = 19,
            core20 = 20,
            core21 = 21,
            core22 = 22,
            core23 = 23,
            core24 = 24,
            core25 = 25,
            core26 = 26,
            core27 = 27,
            core28 = 28,
            core29 = 29,
            core30 = 30,
            core31 = 31,
            core32 = 32,
            core33 = 33,
            core34 = 34,
            core35 = 35,
            core36 = 36,
            core37 = 37,
            core38 = 38,
            core39 = 39,
            core40 = 40,
            core41 = 41,
            core42 = 42,
            core43 = 43,
            core44 = 44,
            core45 = 45,
            core46 = 46,
            core47 = 47,
            core48 = 48,
            core49 = 49,
            core50 = 50,
            core51 = 51,
            /// <summary>
            /// The numbering skips values here and further on; a skipped number is simply not a
            /// member.
            /// </summary>
            core55 = 55,
            core56 = 56,
            core60 = 60,
            core61 = 61,
            core65 = 65,
            core67 = 67,
            core69 = 69,
            core75 = 75,
            core76 = 76,
            core77 = 77, //nyanja : chichewa, nyanja (Bantu)
            core83 = 83,
            core86 = 86,
            core87 = 87,
            core91 = 91,
            core96 = 96,
            core97 = 97,
            core98 = 98,
            core99 = 99,
            core103 = 103,
            core108 = 108,
            core110 = 110,
            core120 = 120,
            core121 = 121,
            core122 = 122,
            core123 = 123,
            core124 = 124,
            /// <summary>
            /// Declaration order does not follow value order: this value is far larger than those
            /// of its neighbours.
            /// </summary>
            core2186104 = 2186104,
            srpCS = 200,
            core201 = 201,
            stoRus = 202,
            slkCS = 203,
            hrvCS = 204,
            cesCS = 205,
            cgrCS = 206,
            core207 = 207,
            gmrCS = 208,
            core209 = 209,
            heb = 210,
            kaaCS = 211,
            npiCS = 212,
            core213 = 213,
            rusCS = 214,
            ukrCS = 215,
            core216 = 216,
            core217 = 217,
            core218 = 218,
            core219 = 219,
            core220 = 220,
            core221 = 221,
            core222 = 222,
            core223 = 223,
            core224 = 224,
            core225 = 225,
            core226 = 226,
            core227 = 227,
            core228 = 228,
            core229 = 229,
            core230 = 230,
            core231 = 231,
            test = 999,
            core1010 = 1010,
            core8442 = 8442,
            /// <summary>
            /// Several members from here on have values in the millions; all of them fit the
            /// default int underlying type.
            /// </summary>
            xml_tzm = 15295, // Central Atlas Tamazight (XML, Berber languages)
            xml_xbar = 473895,
            xml_syc = 14529, // Classical Syriac
            xml_xpho = 484287, // Phoenician
            xml_xpun = 484637, // Punic
            xml_xakk = 473429, // Akkadian
            xml_cop = 2608, // Coptic
            xml_xegy = 476251, // Ancient Egyptian
            xml_xsab = 486272, // Sabaean
            xml_ain = 986, // Ainu (Japan)
            xml_bak = 1496, // Bashkir
            xml_chv = 2425, // Chuvash
            xml_tuk = 15158, // Turkmen
            xml_tat = 14627, // Tatar
            xml_sah = 13886, // Yakut
            xml_uzn = 16025, // Uzbek, Northern
            xml_khk = 8246, // Halh Mongolian
            xml_nav = 10255, // Navajo
            xml_nci = 10296, // Central Nahuatl
            xml_arn = 1229, // Mapudungun
            xml_gug = 5677, // Paraguayan Guaraní
            xml_aym = 1417, // Aymara
            xml_quh = 12968, // Bolivian Quechua
            xml_quy = 12985, // Ayacucho Quechua
            xml_pos = 12088, // Pastaza Quechua
            xml_mim = 9733, // Mayo (MX)
            xml_sei = 13995, // Seri
            xml_miq = 9737, // Miskito
            xml_qus = 12979, // Santiago del Estero Quichua (Argentina)
            xml_tar = 14625, // Central Tarahumara (MX)
            xml_ciw = 2453, // Chippewa, Ojibwa
            xml_kui = 8595, // Kuikúro (Brazil)
            xml_hup = 6415, // Hupa (US)
            xml_ehit = 104510,
            xml_arb = 1217, // Old Arabic
            xml_dgsca = 2277478, // Hochdeutsch - Schweiz
            xml_dhyew = 2301611, // Klassisches Hocharmenisch
            xml_hye = 6512, // Eastern Armenian
            xml_ceb = 2324,
            xml_tet = 14735, // Tetum
            xml_pam = 11704, // Pampangan
            xml_ton = 14999, // Tongan
            xml_opru = 307416, // Old Prussian
            xml_sudo = 389409, // Old Tibetan
            xml_lvs = 9361, // Standard Latvian
            xml_prg = 12157, // Prussian
            xml_lav = 8797, // Latvian
            xml_lit = 9011, // Lithuanian
            xml_xsud = 486814, // Old Sundanese
            xml_eus = 4231, // Basque
            xml_bel = 1605, // Belarusian
            bgCS = 2037, // Bulgarian
            xml_cor = 2610, // Cornish
            xml_bre = 1949, // Breton
            xml_xbrem = 12807220, // Middle Breton
            xml_glv = 5449, // Manx
            core2552 = 2552,
            core2553 = 2553,
            xml_ckgz = 67283, // Chu Kyrgyz
            xml_crmv = 72544, // Romanian (Moldova)
            xml_clfn = 67973, // Fini 
            xml_cbzt = 61229, // Brazilian Portuguese
            xml_cerh = 63188, // Erhu
            xml_cnor = 69678, // Norwegian Bokmål
            xml_cuus = 74944, // American English
            xml_cocc = 70068, // Occitan
            core4092 = 4092, // Esperanto
            xml_ceul = 63273, // Eastern Lombard
            xml_cido = 65733, // Indonesian (Indonesia) - INTERNAL USE
            xml_ciln = 65948, // Indonesian (Singapore)
            xml_cvlo = 75426, // Occitan (Aranese)
            xml_clsf = 68316, // Sichuan Yi
            xml_cmas = 68572, // Masurian Mason
            xml_cnov = 69682,
            xml_cuni = 74745,
            xml_cvor = 75510, // Voro
            xml_cesf = 63213, // Spanish
            xml_cfol = 63840, // Altai
            xml_cldn = 67919, // Limburgish - LIMBURGS
            xml_cush = 74879, // Upper Sorbian
            xml_cneo = 69405, // Neo-Tifinag
            xml_czen = 78152, // Zenaga
            xml_cgls = 64495, // Slovene
            xml_cgoe = 64562, // Tarifit
            xml_catl = 60330, // Standard Moroccan Tamazight
            xml_chat = 64928, // Hatran
            xml_cvoz = 75518, // Oaxaca Chatino
            xml_tpi = 15021, // Tok Pisin
            xml_bis = 1720, // Bislama
            xml_wes = 16921, // Cameroon Pidgin
            xml_hwc = 6456, // Hawaiian Creole
            xml_mfe = 9644, // Mauritian Creole
            xml_cbk = 2252, // Chavacano, Tongo (Philippines)
            xml_pln = 12002, // Palenquero
            xml_pey = 11824, // Petjo Betawi
            xml_bzj = 2170, // Belize Kriol
            xml_kri = 8514,
            xml_cks = 2503, // Sui-Kandha
            xml_mzs = 10198,
            xml_xtug = 487546, // Tangut
            xml_srm = 14350, // Saramaccan
            xml_pov = 12091, // Crioulo Guinea-Bissau
            xml_fab = 4403, // Fa d’Ambô
            xml_kcn = 8114, // Nubi
            xml_pml = 12027, // Lingua Franca
            xml_pcm = 11758, // Nigerian Pidgin
            xml_brc = 1947,
            xml_dcr = 3015, // Negerhollands
            xml_crs = 2692, // Seychelles Creole (French based)
            xml_ces = 2341, // Czech
            xml_cdek = 62111, // Gdańsk-dialect of Kashubian
            ctlCS = 4178, // Estonian
            xml_chm = 2416,
            xml_fnen = 128453, // High Northern Finnish
            core12885846 = 12885846, // Old French
            xml_wln = 17105, // Walloon
            xml_gee = 5243, // Ge'ez: Classical Ethiopic: ግዕዝ (gəʿəz)
            xml_kat = 8066, // Georgian
            xml_cim = 2443,
            xml_dscos = 2502352, // Schwyzerdütsch
            xml_sco = 13947, // Scots
            xml_fri = 4869, // Frisian
            core13033590 = 13033590, // Old Saxon
            core12863407 = 12863407, // Middle English
            xml_xpgw = 484268, // Proto-Germanic
            xml_xpge = 484250, // Proto-Indo-European
            xml_xnldo = 13039017, // Middle Dutch
            xml_xfrio = 12886062, // Middle French
            xml_nds = 10333, // Low Saxon; Saxon, Low
            xml_uln = 15647, // Unserdeutsch
            xml_dgswa = 2278018, // Swabian German
            xml_bar = 1503, // Bavarian
            xml_pdc = 11775, // Pennsylvania German
            xml_ltz = 9314, // Letzerburgish (Luxembourgish)
            xml_dfrss = 2257516, // Sächsisch
            xml_frr = 4878, // Northern Frisian
            xml_xdeuo = 12837543, // Old German
            xml_dwaeb = 2579339, // Wienerisch Bairisch
            xml_nrn = 10706, // Norn
            xml_xgut = 478082, // Gutnish
            xml_xdano = 12834438, // Old Danish
            xml_jut = 7877, // Jutish
            xml_xswen = 13145477, // Early New Swedish
            xml_xswem = 13145476, // Middle Swedish
            xml_grc = 5592, // Ancient Greek
            xml_ell = 3981, // Modern Greek
            xml_hun = 6413, // Hungarian
            xml_xill = 479289, // Illyrian
            xml_sin = 14108, // Sinhala
            xml_san = 13892, // Sanskrit
            xml_kas = 8065, // Kashmiri
            xml_pli = 11997, // Pali
            xml_fur = 4959, // Friulian
            xml_pms = 12034, // Piedmontese
            xml_dlijg = 2368798, // Mentonasc
            xml_scn = 13946, // Sicilian
            core3253 = 3253,
            xml_xosc = 483843, // Oscan
            xml_xumb = 488054, // Umbrian
            xml_ditnb = 2317871, // Neapolitan
            xml_dlmom = 2371855, // Monegasque
            xml_dnapc = 2402490, // Napolitano
            xml_rup = 13705, // Aromanian
            xml_itk = 7112,
            xml_cos = 2611, // Corsican
            xml_jpn = 7736, // Japanese
            xml_kan = 8060, // Kannada
            xml_xkana = 12972205, // Old Kannada
            xml_xkanm = 12972217, // Middle Kannada
            xml_khm = 8248, // Central Khmer
            xml_lad = 8779, // Judezmo,Ladino,Jewish Spanish, Judaeo-Spanish
            xml_plt = 12008, // Malagasy
            xml_mlt = 9821, // Maltese
            xml_mri = 9972, // Maori
            xml_zdj = 19072, // Ngazidja comorian
            xml_bem = 1606, // Bemba
            xml_lug = 9322, // Ganda
            xml_luo = 9330, // Luo
            xml_ach = 818,
            xml_dje = 3191, // Zarma
            xml_gdo = 5226,
            xml_kva = 8614, // Bagvalal
            xml_kpt = 8471, // Karata
            xml_oss = 11467, // Ossetian; Ossetic
            xml_pol = 12081, // Polish
            xml_hsb = 6347, // Upper Sorbian
            xml_mwl = 10110, // Mirandese
            xml_mxi = 10134, // Mozarabic
            xml_arg = 1222, // Aragonese
            xml_rus = 13708, // Ancient Russian - 500-1450
            xml_rue = 13694, // Russyn
            xml_lpi = 9189, // Lurish; Posht-i Kuhi
            xml_slk = 14186, // Slovak
            mkdCS = 9778, // Macedonian
            xml_dsweh = 2516651, // High Swedish
            xml_dsweg = 2516650, // General Swedish
            xml_dswev = 2516665, // Swedish in Vasa
            xml_dswes = 2516662, // Swedish in Stockholm
            xml_tel = 14727, // Telugu
            core14797 = 14797, // Thai
            xml_csjn = 73184, // Northern Sami
            xml_udm = 15430, // Udmurt
            xml_vot = 16463, // Votic
            xml_vep = 16189, // Veps
            xml_sju = 14142,
            xml_kpv = 8473, // Komi-Zyrian
            xml_izh = 7271, // Izhor
            xml_xas = 17542,
            xml_enf = 4029,
            xml_vie = 16286
        }
    }

    /// <summary>
    /// Instances can only be built through the two public constructors, which chain to the private
    /// ones, so every instance starts with Name and Class set, Flag as Unknown.png and Draft true.
    /// Only the five properties marked JsonProperty reach AsJson's output; the JsonIgnore ones stay
    /// in memory only.
    /// </summary>
    public class LanguageProperty
    {
        /// <summary>
        /// Maps SIL codes to the fixed names UrlName returns instead of deriving one from Name.
        /// Lookups use the default case-sensitive comparer, so "SWE" would not match "swe". The
        /// values keep their spaces and parentheses, e.g. "nob" gives "Norwegian (bokmål)". Each
        /// instance builds its own copy.
        /// </summary>
        private readonly Dictionary<string, string> _languageUrls = new Dictionary<string, string>
        {
            {"xengo", "Old English"},
            {"swe", "Swedish"},
            {"nno", "Norwegian (Nynorsk)"},
            {"nob", "Norwegian (bokmål)"},
            {"xdeum", "Middle High-German"},
            {"xnno", "Old Norse"},
            {"xswe", "Old Swedish"},
            {"xpge", "Proto-Germanic"},
            {"sme", "Northern Sami"},
            {"xndso", "Old Saxon"},
            {"xfrao", "Old French"},
            {"xengm", "Middle English"},
            {"xlnc", "Old Occitan"}
        };

        /// <summary>
        /// Uses the name as Class as well, for callers that pass no separate class name.
        /// </summary>
        private LanguageProperty(string name)
        {
            Name = name;
            Class = name;
            Flag = "Unknown.png";
            Draft = true;
        }

        private LanguageProperty(string name, string classname)
        {
            Name = name;
            Class = classname;
            Flag = "Unknown.png";
            Draft = true;
        }

        /// <summary>
        /// A null or empty template falls back to sto.html. A null or empty www leaves Www null;
        /// otherwise www is appended to a fixed site prefix. Flag and Draft repeat the values the
        /// chained constructor already set.
        /// </summary>
        public LanguageProperty(string name, string template, string www) : this(name)
        {
            Template = string.IsNullOrEmpty(template) ? "sto.html" : template;
            Www = string.IsNullOrEmpty(www) ? null : "www.cylazo.example/languages/" + www;
            Flag = "Unknown.png";
            Draft = true;
        }

        /// <summary>
        /// Applies the same defaults as the three-argument constructor, but keeps a Class that
        /// differs from Name.
        /// </summary>
        public LanguageProperty(string name, string classname, string template, string www) : this(name, classname)
        {
            Template = string.IsNullOrEmpty(template) ? "sto.html" : template;
            Www = string.IsNullOrEmpty(www) ? null : "www.cylazo.example/languages/" + www;
            Flag = "Unknown.png";
            Draft = true;
        }
 
        /// <summary>
        /// Also what ToString returns and, when no SIL mapping applies, the source UrlName strips
        /// down.
        /// </summary>
        [JsonProperty("name")] 
        public string Name { get; set; }
        
        [JsonIgnore]
        public string Class { get; set; }
        
        [JsonIgnore]
        public object[] ClassParameters { get; set; }

        [JsonProperty("sil")] 
        public string Silcode { get; set; }

        [JsonProperty("wiktionaryCode")] 
        public string Wiktionary { get; set; }

        [JsonIgnore]
        public string Silcode16 { get; set; }

        /// <summary>
        /// Template and Www have private setters, so only the constructors assign them.
        /// </summary>
        [JsonIgnore]
        public string Template { get; private set; }

        [JsonIgnore]
        public string Www { get; private set; }

        [JsonProperty("flag")]
        public string Flag { get; set; }

        [JsonIgnore]
        public bool Morphology { get; set; }

        [JsonIgnore]
        public bool DisabledInAndroid { get; set; }

        [JsonIgnore]
        public bool Draft { get; set; }

        [JsonIgnore]
        public string TransliterationName { get; set; }

        [JsonIgnore]
        public bool HasSampleSentences { get; set; }

        [JsonIgnore]
        public string TemplateHtml { get; set; }

        [JsonIgnore]
        public bool Primary { get; set; }

        [JsonIgnore]
        public Dictionary<string, int> TenseMap { get; set; }

        [JsonIgnore]
        public LanguageFamilies.CylazoLanguageFamilies LanguageFamily { get; set; }

        [JsonIgnore]
        public string PrimaryCountry { get; set; }

        /// <summary>
        /// Stays null until a caller sets it or AsJson creates one.
        /// </summary>
        [JsonProperty("extendedInformation")]
        public ExtendedInformation ExtendedInformation { get; set; }

        /// <summary>
        /// Computed again on every read and never stored; JsonIgnore keeps it out of AsJson output.
        /// </summary>
        [JsonIgnore]
        public string UrlName => GetUrlName();

        /// <summary>
        /// Stamps the id into ExtendedInformation, creating an empty one first if needed, then
        /// serializes with Json.NET default settings. The object itself changes: the created block
        /// and its Id remain after the call. The output has exactly the keys name, sil,
        /// wiktionaryCode, flag and extendedInformation, with null members written as null.
        /// Example: AsJson(7) on a fresh instance gives an extendedInformation object with id 7 and
        /// null lists and maps.
        /// </summary>
        public string AsJson(int id)
        {
            if (ExtendedInformation == null)
            {
                ExtendedInformation = new ExtendedInformation();
            }
            // Overwritten on every call, so the id from the most recent call is the one kept.
            ExtendedInformation.Id = id;

            return JsonConvert.SerializeObject(this);
        }

        /// <summary>
        /// Keeps only ASCII letters A–Z and a–z, and drops digits, spaces, punctuation and accented
        /// letters. Example: "Norwegian (bokmål)" becomes "Norwegianbokml". A null text throws from
        /// the foreach; an empty one gives an empty string.
        /// </summary>
        private static string RemoveSpecialCharacters(string text)
        {
            var sb = new System.Text.StringBuilder();
            foreach (var c in text)
            {
                if ((c >= 'A' && c <= 'Z') || (c >= 'a' && c <= 'z'))
                {
                    sb.Append(c);
                }
            }
            return sb.ToString();
        }

        /// <summary>
        /// Returns the table entry when Silcode is a key, and otherwise the letters-only form of
        /// Name. The null test comes first because Dictionary.ContainsKey throws
        /// ArgumentNullException for a null key. Example: Silcode "xnno" gives "Old Norse" with its
        /// space kept, while Silcode "xyz" with Name "Old Church (Slavonic)" gives
        /// "OldChurchSlavonic".
        /// </summary>
        private string GetUrlName()
        {
            return Silcode == null || !_languageUrls.ContainsKey(Silcode) ? RemoveSpecialCharacters(Name) : _languageUrls[Silcode];
        }

        public override string ToString()
        {
            return Name;
        }
    }

    /// <summary>
    /// Serialized as the extendedInformation object of AsJson's output; every property except
    /// DisableVerbEdit is written.
    /// </summary>
    public class ExtendedInformation
    {
        [JsonProperty("id")]
        public int Id { get; set; }

        [JsonProperty("extrainfo")]
        public Dictionary<string, string> ExtraInfo { get; set; }

        [JsonProperty("books")]
        public List<Book> Books { get; set; }

        [JsonProperty("ime")]
        public Dictionary<string, string> Ime { get; set; }

        [JsonProperty("family")]
        public string Family { get; set; }

        [JsonProperty("speakers")]
        public string Speakers { get; set; }

        [JsonProperty("speakersYear")]
        public string SpeakersYear { get; set; }

        [JsonProperty("whereSpoken")]
        public List<string> WhereSpoken { get; set; }

        [JsonProperty("sampleVerbs")]
        public List<string> SampleVerbs { get; set; }

        /// <summary>
        /// Json.NET writes the int keys as JSON property-name strings, e.g. key 3 becomes "3".
        /// </summary>
        [JsonProperty("images")]
        public Dictionary<int, ImageInfo> Images { get; set; }

        [JsonIgnore]
        public bool DisableVerbEdit { get; set; }
    }

    /// <summary>
    /// Supplies bytes when invoked; ImageInfo holds one so image content is obtained by calling it
    /// rather than kept as a value.
    /// </summary>
    public delegate byte[] GetData();

    public class ImageInfo
    {
        [JsonProperty("format")]
        public string Format { get; set; }

        [JsonProperty("description")]
        public string Description { get; set; }

        /// <summary>
        /// A public field marked JsonIgnore, so the bytes never appear in JSON. It stays null
        /// unless a caller assigns it, and invoking a null delegate throws, so check it before
        /// calling.
        /// </summary>
        [JsonIgnore]
        public GetData GetData;
    }

    /// <summary>
    /// Every member, including PrintYear and Id, is a string and is serialized under the lower-case
    /// key shown.
    /// </summary>
    public class Book
    {
        [JsonProperty("title")]
        public string Title { get; set; }

        [JsonProperty("author")]
        public string Author { get; set; }

        [JsonProperty("publisher")]
        public string Publisher { get; set; }

        [JsonProperty("edition")]
        public string Edition { get; set; }

        [JsonProperty("printplace")]
        public string Printplace { get; set; }

        [JsonProperty("printyear")]
        public string PrintYear { get; set; }

        [JsonProperty("serie")]
        public string Serie { get; set; }

        [JsonProperty("id")]
        public string Id { get; set; }

    }
}
