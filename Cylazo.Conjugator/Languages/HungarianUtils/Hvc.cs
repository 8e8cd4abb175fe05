/*
 * Conjugates one Hungarian verb per SetVerb call and exposes the results through the read-only
 * properties at the end of the class. SetVerb folds digraphs into digits with ortho_encode and
 * sorts the stem into a Constants.VerbTypes class by its vowels and final letters. It then fills
 * every tense and person either from the constructor's irregular table, with suffix tables
 * covering any entry the table leaves empty, or wholly from the suffix tables. The ortho_morph
 * helpers join j-initial suffixes onto stems ending in a sibilant or in t. Each form is decoded
 * again and the optional particle is put in front before the properties are replaced; a verb that
 * cannot be classified returns 0 and leaves them as they were.
 */
using System.Collections;
using System.Collections.Generic;
using System;
using Cylazo.Conjugator.Util;
using Cylazo.Data.Model;

namespace Cylazo.Conjugator.Languages.HungarianUtils
{
    /// <summary>
    /// One instance can conjugate many verbs in turn. The irregular table is built once in the
    /// constructor, while every suffix table and working list is rebuilt inside each SetVerb call,
    /// so the only state left over from a call is the last set of results in the properties.
    /// </summary>
    internal class Hvc
    {
        /// <summary>
        /// The keys are dictionary forms exactly as passed to SetVerb, and the lookup is
        /// case-sensitive.
        /// </summary>
        private readonly Dictionary<string, string> _irr = new Dictionary<string, string>();
        /// <summary>
        /// Read only at the very end of SetVerb, to fetch the int type returned for a verb found in
        /// the irregular table; regular verbs never touch it.
        /// </summary>
        private readonly IBaseData _data;
        
        /// <summary>
        /// Dictionary.Add throws ArgumentException on a repeated key, so each dictionary form may
        /// appear only once in the list below; a duplicate makes the constructor fail.
        /// </summary>
        public Hvc(IBaseData data)
		{
            _data = data;
			// A complete record: type BACK1, infinitive lenni, no alternative stem, and the "1" in
			// field 3 marks it intransitive, so its empty definite fields later become NA and
			// print as empty strings. Cells such as "volnék, lennék" hold two alternatives in one
			// string and are kept whole.
			_irr.Add("van","BACK1|lenni||1|vagyok:vagy:van:vagyunk:vagytok:vannak||" +
														"leszek:leszel:lesz:leszünk:lesztek:lesznek||" +
														"voltam:voltál:volt:voltunk:voltatok:voltak||" +
														"volnék, lennék:volnál, lennél:volna, lenne:volnánk, lennénk:volnátok, lennétek:volnának, lennének||" +
														"legyek:legyél, légy:legyen:legyünk:legyetek:legyenek||" +
														"lettem volna:lettél volna:lett volna:lettünk volna:lettetek volna:lettek volna|" +
														"lennem:lenned:lennie:lennünk:lennetek:lenniük|való, levő|volt");
			// The empty type field makes Enum.TryParse fail, so the type deduced from the folded
			// stem "me1" (FRNT1) is used. "menni" yields the working stem "men", so the empty
			// second and third person plural present become "mentek" and "mennek", and the empty
			// first person past becomes "men" + "tem" = "mentem".
			_irr.Add("megy","|menni|men|1|megyek:mész:megy:megyünk::||||::ment::||:::::|||||||ment");
			// The alternative stem "jöv" is used only before suffixes that start with a vowel: the
			// empty first person present becomes "jöv" + "ök" = "jövök", while the empty third
			// person takes the empty suffix on the infinitive stem and stays "jön".
			_irr.Add("jön","FRNR1|jönni|jöv|1|:jössz:::jöttök:||||jöttem:jöttél:jött:jöttünk:jöttetek:jöttek||||jöjjek:gyere, jöjj, jöjjél:jöjjön:jöjjünk:gyertek, jöjjetek:jöjjenek|||||jött");
			// The folded dictionary stem "i5" becomes the default alternative stem, and "inni"
			// gives the working stem "in". The empty first two persons take vowel-initial
			// suffixes, so they become "i5ok", changed to "i5om" by the -ik rule, and "i5ol",
			// which decode to "iszom" and "iszol". Field 5 has a seventh entry, "iszlak", for the
			// -lak slot.
			_irr.Add("iszik","BACK3|inni||0|::::isztok:isznak|::issza:isszuk:isszátok:isszák:iszlak|||ittam:ittál:ivott:ittunk:ittatok:ittak|ittam:ittad:itta:ittuk:ittátok:itták:ittalak|:::::|:::::|igyak:igyál:igyon:igyunk:igyatok:igyanak|igyam:idd, igyad:igya:igyuk:igyátok:igyák:igyalak|||ivó|ivott");
			_irr.Add("eszik","FRNT3|enni||0|::::esztek:esznek|:::esszük:::eszlek|||ettem:ettél:evett:ettünk:ettetek:ettek|ettem:etted:ette:ettük:ettétek:ették:ettelek|:::::|:::::|egyek:egyél:egyen:együnk:egyetek:egyenek|egyem:edd, egyed:egye:együk:egyétek:egyék:egyelek|||evő|evett");
			_irr.Add("tesz","FRNT3|tenni||0|::tesz::tesztek:tesznek|:::tesszük:::teszlek|||tettem:tettél:tett:tettünk:tettetek:tettek|tettem:tetted:tette:tettük:tettétek:tették:tettelek|:::::|:::::|tegyek:tegyél:tegyen:tegyünk:tegyetek:tegyenek|tegyem:tedd, tegyed:tegye:tegyük:tegyétek:tegyék:tegyelek|||tevő|tett");
			_irr.Add("vesz","FRNT3|venni||0|::vesz::vesztek:vesznek|:::vesszük:::veszlek|||vettem:vettél:vett:vettünk:vettetek:vettek|vettem:vetted:vette:vettük:vettétek:vették:vettelek|:::::|:::::|vegyek:vegyél:vegyen:vegyünk:vegyetek:vegyenek|vegyem:vedd, vegyed:vegye:vegyük:vegyétek:vegyék:vegyelek|||vevő|vett");
			_irr.Add("visz","FRNT3|vinni||0|::visz::visztek:visznek|:::visszük:::viszlek|||vittem:vittél:vitt:vittünk:vittetek:vittek|vittem:vitted:vitte:vittük:vittétek:vitték:vittelek|:::::|:::::|vigyek:vigyél:vigyen:vigyünk:vigyetek:vigyenek|vigyem:vidd, vigyed:vigye:vigyük:vigyétek:vigyék:vigyelek|||vivő|vitt");
			_irr.Add("hisz","FRNT3|hinni||0|::hisz::hisztek:hisznek|:::hisszük:::hiszlek|||hittem:hittél:hitt:hittünk:hittetek:hittek|hittem:hitted:hitte:hittük:hittétek:hitték:hittelek|:::::|:::::|higgyek:higgyél:higgyen:higgyünk:higgyetek:higgyenek|higgyem:hidd, higgyed:higgye:higgyük:higgyétek:higgyék:higgyelek|||hivő|hitt");
			_irr.Add("lesz","FRNT3|lenni||1|::lesz::lesztek:lesznek||||lettem:lettél:lett:lettünk:lettetek:lettek||:::::||legyek:legyél, légy:legyen:legyünk:legyetek:legyenek||||levő|lett");
			// Records may stop early: this one splits into 14 fields, and the Length guards in
			// SetVerb leave the missing ones empty, so the rules fill them.
			_irr.Add("fekszik","FRNT3a|feküdni||1|:::::||||:::::|||||");
			_irr.Add("alszik","BACK3a|aludni||1|::::alusztok:alusznak||||:::::||||||||alvó|aludott");
			_irr.Add("esküszik","FRNR3a|esküdni||1|:::::||||:::::||||||||esküvő");
			_irr.Add("mosakszik","BACK3a|mosakodni||0|:::::||||||||||||");
			_irr.Add("öregszik","FRNT3a|öregedni||0|:::::||||||||||||");
			_irr.Add("emlékszik","FRNT3a|emlékezni||0|:::::||||:::::|:::::|||");
			_irr.Add("gyülekszik","FRNT3a|gyülekezni||0|:::::||||:::::|:::::|||");
			_irr.Add("szándékszik","FRNT3a|szándékezni||0|:::::||||:::::|:::::|||");
			_irr.Add("igyekszik","FRNT3a|igyekezni||0|:::::||||:::::|:::::|||||||igyekvő");
			// The type field is empty, and "ugr" is deduced as BACK4 because it ends in r. The
			// alternative stem serves the vowel-initial suffixes, giving "ugrok", turned into
			// "ugrom" by the -ik rule, and "ugrunk", while consonant-initial ones use "ugor",
			// which is "ugorni" without "ni".
			_irr.Add("ugrik","|ugorni|ugr|1|:ugrasz:::ugrotok:ugranak|||||||");
			_irr.Add("haragszik","BACK3a|haragudni||0|:::::||||||||||||haragvó|");
			_irr.Add("törekszik","FRNT3a|torekedni||0|:::::||||||||||||törekvő|");
			_irr.Add("hiányzik","|hiányozni||0|:::::||||||||||||");
			_irr.Add("lélegzik","|lélegezni||0|:::::||||:::::|||");
			_irr.Add("melegszik","|melegedni||0|:::::||||:::::|||");
			_irr.Add("fürdik","|fürödni|fürd|1|:::::||||:::::|||");
			// Only some definite persons are listed. The empty first person takes PBACK3b's "om";
			// since it begins with a vowel, the alternative stem is used, giving "romlom". The
			// infinitive "romlani" loses "ani", so the working stem is "roml" as well.
			_irr.Add("romlik","BACK3b|romlani|roml|0|romlok:romlasz::::|::romolja:romoljuk:romoljátok:romolják:|||:::::||||romoljak:romolj, romoljál:romoljon:romoljunk:romoljatok:romoljanak|romoljam:romold, romoljad:romolja:romoljuk:romoljátok:romolják:romoljalak");
			// With empty type and infinitive fields, the type is deduced from the spelling and the
			// infinitive is built as the folded stem plus the type's "I" root before any other
			// form is derived.
			_irr.Add("oszlik","|||0|:::::|::oszolja:oszoljuk:oszoljátok:oszolják:|||:::::||||oszoljak:oszolj, oszoljál:oszoljon:oszoljunk:oszoljatok:oszoljanak|oszoljam:oszold, oszoljad:oszolja:oszoljuk:oszoljátok:oszolják:oszoljalak");
			_irr.Add("bomlik","|||0|:::::|::bomolja:bomoljuk:bomoljátok:bomolják:|||:::::||||bomoljak:bomolj, bomoljál:bomoljon:bomoljunk:bomoljatok:bomoljanak|bomoljam:bomold, bomoljad:bomolja:bomoljuk:bomoljátok:bomolják:bomoljalak");
			_irr.Add("siklik","BACK2|||0|:::::|::sikolja:sikoljuk:sikoljátok:sikolják:|||:::::||||sikoljak:sikolj, sikoljál:sikoljon:sikoljunk:sikoljatok:sikoljanak|sikoljam:sikold, sikoljad:sikolja:sikoljuk:sikoljátok:sikolják:sikoljalak");
			_irr.Add("ízlik","|||0|:::::|:::ízeljük:::|||:::::||||ízeljek:ízelj, ízeljél:ízeljen:ízeljünk:ízeljetek:ízeljenek|ízeljem:ízeld, ízeljed:ízelje:ízeljük:ízeljétek:ízeljék:ízeljelek");
			_irr.Add("hangzik","BACK3|hangozni|hangz|0|:::::|::hangozza:hangozzuk:hangozzátok:hangozzák|||::hangzott:::|||");
			// A record that only supplies the stem used before vowel-initial suffixes. The folded
			// verb "be0mérel" is deduced as FRNT4; the first person present becomes "becsmérl" +
			// "ek" = "becsmérlek", the second person stays on the full stem and decodes to
			// "becsmérelsz", and the present participle is "becsmérl" + "ő".
			_irr.Add("becsmérel","||becsmérl|0|:::::||||||||||");
			_irr.Add("céloz","||célz|0|:::::||||||||||");
			_irr.Add("didereg","||diderg|0|:::::||||||||||");
			_irr.Add("dögöl","||dögl|0|:::::||||||||||");
			_irr.Add("dörög","||dörg|0|:::::||||||||||");
			_irr.Add("énekel","||énekl|0|:::::||||||||||");
			_irr.Add("érdemel","||érdeml|0|:::::||||||||||");
			_irr.Add("érez","||érz|0|:::::||||||||||");
			_irr.Add("forog","||forg|0|:::::||||||||||");
			_irr.Add("füstölög","||füstölg|0|:::::||||||||||");
			_irr.Add("gyakarol","||gyakarl|0|:::::||||||||||");
			_irr.Add("gyötör","||gyötr|0|:::::||||||||||");
			_irr.Add("helyesel","||helyesl|0|:::::||||||||||");
			_irr.Add("hömpölyög","||hömpölyg|0|:::::||||||||||");
			_irr.Add("hörög","||hörg|0|:::::||||||||||");
			_irr.Add("igenel","||igenl|0|:::::||||||||||");
			_irr.Add("igényel","||igényl|0|:::::||||||||||");
			_irr.Add("ingerel","||ingerl|0|:::::||||||||||");
			_irr.Add("inog","||ing|0|:::::||||||||||");
			_irr.Add("irigyel","||irigyl|0|:::::||||||||||");
			_irr.Add("ismétel","||ismétl|0|:::::||||||||||");
			_irr.Add("javasol","||javasl|0|:::::||||||||||");
			// The only filled field after the stem and flag is the last one, index 17. Because
			// field 8 leaves the third person singular past empty, "károgott" is copied into it,
			// and from there it also becomes PastParticiple.
			_irr.Add("károg","||kárg|0|:::::|||||||||||||károgott");
			_irr.Add("kesereg","||keserg|0|:::::||||||||||");
			_irr.Add("kínoz","||kínz|0|:::::||||||||||");
			_irr.Add("kóborol","||kóborl|0|:::::||||||||||");
			_irr.Add("könyörög","||könyörg|0|:::::||||||||||");
			_irr.Add("közöl","||közl|0|:::::||||||||||");
			_irr.Add("közeleg","||közelg|1|:::::||||||||||");
			_irr.Add("megjegyez","||megjegyz|0|:::::||||||||||");
			_irr.Add("mosolyog","||mosolyg|0|:::::||||||||||");
			_irr.Add("mozog","||mozg|0|:::::||||||||||");
			_irr.Add("őröl","||őrl|0|:::::||||||||||");
			_irr.Add("őriz","FRNR3||őrz|0|:::::||||||||||");
			_irr.Add("pazarol","||pazarl|0|:::::||||||||||");
			_irr.Add("pezseg","||pezsg|0|:::::||||||||||");
			_irr.Add("pótol","||pótl|0|:::::||||||||||");
			_irr.Add("rezeg","||rezg|0|:::::||||||||||");
			_irr.Add("rabol","||rabl|0|:::::||||||||||");
			_irr.Add("sajog","||sajg|0|:::::||||||||||");
			_irr.Add("sebez","||sebz|0|:::::||||||||||");
			_irr.Add("seper","||sepr|0|:::::||||||||||");
			_irr.Add("sodor","||sodr|0|:::::||||||||||");
			_irr.Add("szerez","||szerz|0|:::::||||||||||");
			_irr.Add("társalog","||társalg|0|:::::||||||||||");
			_irr.Add("terem","||term|0|:::::||||||||||");
			_irr.Add("térdepel","||térdepl|0|:::::||||||||||");
			_irr.Add("tévelyeg","||tévelyg|0|:::::||||||||||");
			_irr.Add("tipor","||tipr|0|:::::||||||||||");
			_irr.Add("töröl","||törl|0|:::::||||||||||");
			_irr.Add("túloz","||túlz|0|:::::||||||||||");
			// Field 4 is empty here rather than ":::::"; both give only empty entries after
			// padding, so they behave the same.
			_irr.Add("üdvözöl","||üdvözl|0|||||:::::|||");
			_irr.Add("ünnepel","||ünnepl|0|:::::||||||||||");
			_irr.Add("végez","||végz|0|:::::|:::::|||::végzett:::|||");
			_irr.Add("viszonoz","||viszonz|0|:::::||||||||||");
			_irr.Add("zörög","||zörg|0|:::::||||||||||");
			_irr.Add("érdekel","||érdekl|0|:::::||||||||||");
			// Only the second person of the definite conjunctive is given. Its two alternatives
			// are decoded and each gets the particle, so with particle "le" it prints "lelődd,
			// lelőjed".
			_irr.Add("lő","FRNR1a||löv|0|:::::|||||||||:lődd, lőjed||||");
			_irr.Add("sző","FRNR1a||szöv|0|:::::|||||||||:sződd, szőjed|");
			_irr.Add("nő","FRNR1a||növ|0|:::::|||||||||:nődd, nőjed||||nőtt");
			_irr.Add("ró","BACK1a||rov|0|:::::|||||||||:ródd, rójed|");
			_irr.Add("nyű","FRNR1a||nyűv|0|:::::|||||||||:nyűdd, nyűjed|");
			_irr.Add("fő","FRNR1a||főv|0|:::::|||||||||:fődd, főjed||||");
			_irr.Add("rí","FRNT1a||riv|0|:::::|||||||||:rídd, ríjed|");
			_irr.Add("hall","BACK2|||0|:::::|::::::hallak|||:::::|||");
			_irr.Add("hull","BACK2|||0|:::::|::::::hullak|||:::::|||");
			_irr.Add("kell","FRNT2|||0|:::::|::::::kellek|||:::::|||");
			_irr.Add("vall","BACK2|||0|:::::|::::::vallak|||:::::|||");
			// Field 5 holds six empty persons and then "állak", so only the -lak slot of the
			// definite present comes from the record.
			_irr.Add("áll","BACK4|||0|:::::|::::::állak||||");
			_irr.Add("száll","BACK4|||0|:::::|::::::szállak||||");
			_irr.Add("fogad","BACK1|||0|:::::|:::::|||:::::|||");
			_irr.Add("szenved","FRNT1|||0|:::::|:::::|||:::::|||");
			_irr.Add("enged","FRNT1|||0|:::::|:::::|||:::::|||");
			_irr.Add("megragad","BACK1|||0|:::::|:::::|||:::::|||");
			_irr.Add("tagad","BACK1|||0|:::::|:::::|||:::::|||");
			_irr.Add("vigad","BACK1|||0|:::::|:::::|||:::::|||");
			_irr.Add("feled","FRNT1|||0|:::::|:::::|||:::::|||");
			_irr.Add("senyved","FRNT1|||0|:::::|:::::|||:::::|||");
			_irr.Add("hazudik","|||0|hazudok:||||:::::|||||||||");
			_irr.Add("esik","FRNT3|||0|:::::|||||");
			_irr.Add("edz","FRNT2|||0|:::::|||||");
			// Intransitive, with the indefinite conjunctive given in field 12; every other form
			// comes from the FRNT2 tables.
			_irr.Add("tetszik","FRNT2|||1|:::::||||||||tessek:tessél:tessen:tessünk:tessetek:tessenek");
			_irr.Add("bíz","BACK3|||0|:::::|||||");
			_irr.Add("sír","BACK2|||0|:::::|||||");
			_irr.Add("sikít","BACK2|||0|:::::|||||");
			_irr.Add("pirít","BACK2|||0|:::::|||||");
			_irr.Add("szít","BACK2|||0|:::::|||||");
			// The deduction would classify "hív" as FRNT1 from its í, but the record's BACK1 wins,
			// so back-vowel suffixes are used: "hívok", "hívsz", and in the definite present
			// "hívja".
			_irr.Add("hív","BACK1|||0|:::::|||||");
			_irr.Add("játszik","BACK3b|||0|:::::|||||");
			// The infinitive here is stored as written, so the working stem "nyit" keeps "ny" as
			// two letters instead of a digit; decoding leaves such text unchanged, so the printed
			// forms are spelled normally.
			_irr.Add("nyit","BACK2|nyitni||0|:nyitsz:::nyittok:nyitnak|::::::nyitlak|||||nyitnék:nyitnál:nyitna:nyitnánk:nyitnátok:nyitnának|nyitnám:nyitnád:nyitná:nyitnánk:nyitnátok:nyitnák:nyitnálak||:nyisd, nyissad");
			_irr.Add("lát","BACK1|||0|:::::||||||||lássak:láss, lássál:lásson:lássunk:lássatok:lássanak|lássam:lásd, lássad:lássa:lássuk:lássátok:lássák:lássalak");
			_irr.Add("megbocsát","BACK1|||0|:::::||||||||megbocsássak:megbocsáss, megbocsássál:megbocsásson:megbocsássunk:megbocsássatok:megbocsássanak|megbocsássam:megbocsásd, megbocsássad:megbocsássa:megbocsássuk:megbocsássátok:megbocsássák");
			// Deduction would give FRNT4 for "ír", but the record's BACK4 selects the back tables:
			// "írok", "írsz", "ír".
			_irr.Add("ír","BACK4|||0|:::::|||||");
		}

        /// <summary>
        /// Reverses ortho_encode by turning each digit back into its two-letter digraph. It must
        /// run on every generated form before that form is exposed, otherwise digits leak into the
        /// output.
        /// </summary>
        private string ortho_decode(string inf)
		{
            // Replace works on the whole string, so any digit reaching it becomes letters, not
            // only digits made by ortho_encode; record text written with real digraphs passes
            // through unchanged.
            return inf.Replace("0","cs").Replace("1","gy").Replace("2","ly").Replace("3","ny").Replace("4","ty").Replace("5","sz").Replace("6","zs").Replace("7","dz").Replace("8","dzs");
		}

        /// <summary>
        /// Folds Hungarian digraphs into one digit each. A digraph then counts as a single letter
        /// in the EndsWith, LastIndexOfAny and Length - 1 / Length - 2 tests, and one Substring cut
        /// removes the whole digraph.
        /// </summary>
        private string ortho_encode(string inf)
		{
            // Replacements run in the listed order over the whole word, and only consonant
            // digraphs are folded. For example "nyit" becomes "3it" and "fest" stays as it is.
            return inf.Replace("cs","0").Replace("gy","1").Replace("ly","2").Replace("ny","3").Replace("ty","4").Replace("sz","5").Replace("zs","6").Replace("dz","7").Replace("dzs","8");
		}

        /// <summary>
        /// Joins a stem ending in a sibilant with a suffix. A leading "j" in the suffix is dropped
        /// and the sibilant is doubled: z becomes zz, sz becomes ssz, s becomes ss, zs becomes zzs
        /// and dz becomes ddz. For example, "néz" + "jek" gives "nézzek", and "olvas" + "jál" gives
        /// "olvassál". A suffix without a leading "j" is appended unchanged.
        /// </summary>
        private string ortho_morph_szj(string tempstem, string tempdec)
		{
			// Only a suffix starting with "j" causes doubling. SetVerb also passes "j" alone to
			// build the bare second-person form and "d" for the short definite one; "d" is simply
			// appended, so "olvas" + "d" gives "olvasd".
			if (tempdec.StartsWith("j"))
			{
				if (tempdec.StartsWith("j")) {
					tempdec = tempdec.Substring(1);
				}
				// "néz" becomes "nézz", and the suffix without its "j" is added: "nézz" + "ek" =
				// "nézzek".
				if (tempstem.EndsWith("z")) {
					tempstem = tempstem + "z";
				}
				// The check on '5' comes before the check on 's'. The "s5" result ends in '5', so
				// the 's' rule below does not fire a second time on it.
				if (tempstem.EndsWith("5")) {
					// "sz" is stored as "5", so the tail is rebuilt as "s5", which decodes to
					// "ssz": "má5" with "jak" gives "más5ak", decoded "másszak".
					tempstem = tempstem.Substring(0, tempstem.Length - 1) + "s5";
				}
				if (tempstem.EndsWith("s")) {
					tempstem = tempstem.Substring(0, tempstem.Length - 1) + "ss";
				}
				// The replacement keeps the digit at the end so decoding restores the digraph: "6"
				// turns into "z6" and "7" into "d7", which decode to "zzs" and "ddz".
				if (tempstem.EndsWith("6")) {
					tempstem = tempstem.Substring(0, tempstem.Length - 1) + "z6";
				}
				if (tempstem.EndsWith("7")) {
					tempstem = tempstem.Substring(0, tempstem.Length - 1) + "d7";
				}
			}
			return tempstem + tempdec;
		}

        /// <summary>
        /// Joins a stem ending in "st" or "szt" with a suffix. Before a "j" suffix the cluster
        /// becomes "ss" or "ssz", so "fest" + "jek" gives "fessek". Before any other suffix, up to
        /// two trailing t's are removed from the stem.
        /// </summary>
        private string ortho_morph_sztj(string tempstem, string tempdec)
        {
            // The two tests differ in the letter before t, so at most one matches: a folded "5t"
            // is rebuilt as "s5" (decoded "ssz"), a plain "st" as "ss", and the t itself
            // disappears.
            if (tempdec.StartsWith("j"))
            {
                tempdec = tempdec.Substring(1);
                if (tempstem.EndsWith("5t"))
                {
                    tempstem = tempstem.Substring(0, tempstem.Length - 2) + "s5";
                }
                if (tempstem.EndsWith("st"))
                {
                    tempstem = tempstem.Substring(0, tempstem.Length - 2) + "ss";
                }
            }
            else
            {
                // This path serves the "d" suffix of the short definite form: "fest" + "d" loses
                // its t and gives "fesd". A stem ending in "tt" loses both t's.
                if (tempstem.EndsWith("t"))
                {
                    tempstem = tempstem.Substring(0, tempstem.Length - 1);
                }
                if (tempstem.EndsWith("t"))
                {
                    tempstem = tempstem.Substring(0, tempstem.Length - 1);
                }
            }
            return tempstem + tempdec;
        }

        /// <summary>
        /// Joins a stem of short vowel + t with an imperative suffix. The t followed by j becomes
        /// "ss", so "köt" + "jek" gives "kössek".
        /// </summary>
        private string ortho_morph_shortt(string tempstem, string tempdec)
        {
            // The t becomes "ss" whether or not the suffix began with "j". With "j" alone, used
            // for the short second person, "köt" gives "köss"; with "jél" it gives "kössél".
            if (tempdec.StartsWith("j"))
            {
                tempdec = tempdec.Substring(1);
            }
            if (tempstem.EndsWith("t"))
            {
                tempstem = tempstem.Substring(0, tempstem.Length - 1) + "ss";
            }
            return tempstem + tempdec;
        }

        /// <summary>
        /// This is the variant used for the short definite second-person form. The t becomes a
        /// single "s" before "d", so "köt" + "d" gives "kösd".
        /// </summary>
        private string ortho_morph_shorttd(string tempstem, string tempdec)
        {
            // Paired with ortho_morph_shortt in the definite second-person cell, so for "köt" that
            // cell becomes "kösd, kössed".
            if (tempdec.StartsWith("j"))
            {
                tempdec = tempdec.Substring(1);
            }
            if (tempstem.EndsWith("t"))
            {
                tempstem = tempstem.Substring(0, tempstem.Length - 1) + "s";
            }
            return tempstem + tempdec;
        }

        /// <summary>
        /// Joins a stem of long vowel or consonant + t with a suffix. The "j" of the suffix turns
        /// into "s", so "tanít" + "jak" gives "tanítsak".
        /// </summary>
        private string ortho_morph_longt(string tempstem, string tempdec)
        {
            // The "jd" suffix used for the short definite form also passes through here: "tanít" +
            // "jd" gives "tanítsd". Suffixes without a leading "j" are appended as they are.
            if (tempdec.StartsWith("j"))
            {
                tempdec = "s" + tempdec.Substring(1);
            }
            return tempstem + tempdec;
        }

        //-------------------
        //---Main verb algo
        //-------------------
        public int SetVerb(string verb, string particle = "")
		{

			// The two trailing empty entries pad the person list to match the suffix tables.
			ArrayList person = new ArrayList(new string[] { "én", "te", "ő", "mi", "ti", "ők", "", ""});

			// Each suffix table lists the persons én, te, ő, mi, ti, ők at indices 0 to 5, and the
			// definite tables add index 6 for the -lak/-lek form. IBACK1 is the plain back-vowel
			// present: "dob" gives dobok, dobsz, dob, dobunk, dobtok, dobnak. All tables are
			// rebuilt on every call.
			ArrayList IBACK1 = new ArrayList(new string[] { "ok", "sz", "", "unk", "tok", "nak", "", "" });
			// Several type names refer to one shared ArrayList, so those types conjugate
			// identically in that tense, and a change to the list affects each alias.
			ArrayList IBACK1a = IBACK1;
			// Adds a linking vowel before consonant endings: "tanít" gives tanítok, tanítasz,
			// tanít, tanítunk, tanítotok, tanítanak.
			ArrayList IBACK2 = new ArrayList(new string[] { "ok", "asz", "", "unk", "otok", "anak", "", "" });
			// The -ol second person for stems ending in a sibilant: the -ik stem "má5" gives
			// "má5ol", decoded "mászol".
			ArrayList IBACK3 = new ArrayList(new string[] { "ok", "ol", "", "unk", "tok", "nak", "", "" });
			ArrayList IBACK3a = new ArrayList(new string[] { "ok", "ol", "", "unk", "otok", "anak", "", "" });
			ArrayList IBACK3b = new ArrayList(new string[] { "ok", "ol", "", "unk", "otok", "anak", "", "" });
			ArrayList IBACK4 = IBACK1;
			ArrayList IBACK5 = IBACK1;

			// Front counterpart of IBACK1: "kér", typed FRNT4 and aliased to this list, gives
			// kérek, kérsz, kér, kérünk, kértek, kérnek.
			ArrayList IFRNT1 = new ArrayList(new string[] { "ek", "sz", "", "ünk", "tek", "nek", "", "" });
			ArrayList IFRNT1a = IFRNT1;
			// "épít" gives építek, építesz, épít, építünk, építetek, építenek.
			ArrayList IFRNT2 = new ArrayList(new string[] { "ek", "esz", "", "ünk", "etek", "enek", "", "" });
			// "néz" gives nézek, nézel, néz, nézünk, néztek, néznek.
			ArrayList IFRNT3 = new ArrayList(new string[] { "ek", "el", "", "ünk", "tek", "nek", "", "" });
			ArrayList IFRNT3a = new ArrayList(new string[] { "ek", "el", "", "ünk", "etek", "enek", "" });
			ArrayList IFRNT4 = IFRNT1;
			ArrayList IFRNT5 = IFRNT1;

			// Front rounded vowels take ö in the endings: "köt" gives kötök, kötsz, köt, kötünk,
			// köttök, kötnek.
			ArrayList IFRNR1 = new ArrayList(new string[] { "ök", "sz", "", "ünk", "tök", "nek", "" });
			ArrayList IFRNR1a = IFRNR1;
			ArrayList IFRNR2 = new ArrayList(new string[] { "ök", "esz", "", "ünk", "ötök", "enek", "" });
			ArrayList IFRNR2a = IFRNR2;
			// "főz" gives főzök, főzöl, főz, főzünk, főztök, főznek.
			ArrayList IFRNR3 = new ArrayList(new string[] { "ök", "öl", "", "ünk", "tök", "nek", "" });
			ArrayList IFRNR3a = new ArrayList(new string[] { "ök", "öl", "", "ünk", "ötök", "enek", "" });
			ArrayList IFRNR4 = IFRNR1;
			ArrayList IFRNR5 = IFRNR1;

			ArrayList IBACK2a = IBACK2;
			ArrayList IFRNT2a = IFRNT2;

			// Definite present: "dob" gives dobom, dobod, dobja, dobjuk, dobjátok, dobják, and
			// index 6 gives "doblak". Where the stem ends in a sibilant, the j of these endings is
			// assimilated by ortho_morph_szj.
			ArrayList PBACK1 = new ArrayList(new string[] { "om", "od", "ja", "juk", "játok", "ják", "lak", "" });
			ArrayList PBACK1a = new ArrayList(new string[] { "om", "od", "ja", "juk", "játok", "ják", "lak", "" });
			// "kér" gives kérem, kéred, kéri, kérjük, kéritek, kérik, kérlek.
			ArrayList PFRNT1 = new ArrayList(new string[] { "em", "ed", "i", "jük", "itek", "ik", "lek", "" });
			ArrayList PFRNT1a = new ArrayList(new string[] { "em", "ed", "i", "jük", "itek", "ik", "lek", "" });
			ArrayList PFRNR1 = new ArrayList(new string[] { "öm", "öd", "i", "jük", "itek", "ik", "lek", "" });
			ArrayList PFRNR1a = new ArrayList(new string[] { "öm", "öd", "i", "jük", "itek", "ik", "lek", "" });

			// Differs from PBACK1 only in the -alak form, so "tanít" gives "tanítalak".
			ArrayList PBACK2 = new ArrayList(new string[] { "om", "od", "ja", "juk", "játok", "ják", "alak", "" });
			ArrayList PFRNT2 = new ArrayList(new string[] { "em", "ed", "i", "jük", "itek", "ik", "elek", "" });
			ArrayList PFRNR2 = new ArrayList(new string[] { "öm", "öd", "i", "jük", "itek", "ik", "elek", "" });

			ArrayList PBACK3 = PBACK1; ArrayList PBACK3a = new ArrayList(new string[] { "om", "od", "ja", "juk", "játok", "ják", "alak", "" }); ArrayList PBACK3b = new ArrayList(new string[] { "om", "od", "ja", "juk", "játok", "ják", "alak", "" });
			ArrayList PFRNT3 = PFRNT1; ArrayList PFRNT3a = new ArrayList(new string[] { "em", "ed", "i", "jük", "itek", "ik", "elek", "" });
			ArrayList PFRNR3 = PFRNR1; ArrayList PFRNR3a = new ArrayList(new string[] { "öm", "öd", "i", "jük", "itek", "ik", "elek", "" });
			ArrayList PBACK4 = PBACK1; ArrayList PFRNT4 = PFRNT1; ArrayList PFRNR4 = PFRNR1; ArrayList PBACK5 = PBACK1; ArrayList PFRNT5 = PFRNT1; ArrayList PFRNR5 = PFRNR1; ArrayList PBACK2a = PBACK2; ArrayList PFRNT2a = PFRNT2; ArrayList PFRNR2a = PFRNR2;

			// The future is built from these "fog" forms plus the infinitive. Index 6, "foglak",
			// is the form whose object is "you".
			ArrayList IFUTBACK = new ArrayList(new string[] { "fogok", "fogsz", "fog", "fogunk", "fogtok", "fognak", "", "", "", "", "", "", "", "", "", "" });
			// The future lists serve every vowel class, since the inflected word is always "fog";
			// only the infinitive that follows changes, for example "fogom kérni".
			ArrayList PFUTBACK = new ArrayList(new string[] { "fogom", "fogod", "fogja", "fogjuk", "fogjátok", "fogják", "foglak", "", "", "", "", "", "", "", "" });

			// Past with a linking -ott in every person: "tanít" gives tanítottam, tanítottál,
			// tanított.
			ArrayList IYBACK2 = new ArrayList(new string[] { "ottam", "ottál", "ott", "ottunk", "ottatok", "ottak", "", "", "", "", "", "", "", "" });
			// Past without a linking vowel: "tanul" gives tanultam, tanultál, tanult.
			ArrayList IYBACK4 = new ArrayList(new string[] { "tam", "tál", "t", "tunk", "tatok", "tak", "", "", "", "", "", "", "" });
			// Only the third person singular takes -ott: "dob" gives dobtam, dobtál, dobott,
			// dobtunk.
			ArrayList IYBACK1 = new ArrayList(new string[] { "tam", "tál", "ott", "tunk", "tatok", "tak", "", "", "", "", "", "", "", "" });
			ArrayList IYBACK1a = new ArrayList(new string[] { "ttam", "ttál", "tt", "ttunk", "ttatok", "ttak", "", "", "", "", "", "" });
			ArrayList IYBACK3 = IYBACK1; ArrayList IYBACK3a = IYBACK4; ArrayList IYBACK3b = IYBACK2; ArrayList IYBACK5 = IYBACK2;
			// "épít" gives építettem, építettél, épített.
			ArrayList IYFRNT2 = new ArrayList(new string[] { "ettem", "ettél", "ett", "ettünk", "ettetek", "ettek", "", "", "", "", "", "", "" });
			ArrayList IYFRNT4 = new ArrayList(new string[] { "tem", "tél", "t", "tünk", "tetek", "tek", "", "", "", "", "", "" });
			// "néz", whose FRNT3 list is an alias of this one, gives néztem, néztél, nézett.
			ArrayList IYFRNT1 = new ArrayList(new string[] { "tem", "tél", "ett", "tünk", "tetek", "tek", "", "", "", "", "", "" });
			ArrayList IYFRNT1a = new ArrayList(new string[] { "ttem", "ttél", "tt", "ttünk", "ttetek", "ttek", "", "", "", "", "", "" });
			ArrayList IYFRNT3 = IYFRNT1; ArrayList IYFRNT3a = IYFRNT4; ArrayList IYFRNT5 = IYFRNT2; ArrayList IYFRNR2 = new ArrayList(new string[] { "öttem", "öttél", "ött", "öttünk", "öttetek", "öttek", "", "", "", "", "", "" });
			ArrayList IYFRNR4 = new ArrayList(new string[] { "tem", "tél", "t", "tünk", "tetek", "tek", "", "", "", "", "", "" });
			ArrayList IYFRNR1 = new ArrayList(new string[] { "tem", "tél", "ött", "tünk", "tetek", "tek", "", "", "", "", "", "" });
			// Doubles the t for the 1a types: "lő", with working stem "lő", gives lőttem, lőttél,
			// lőtt.
			ArrayList IYFRNR1a = new ArrayList(new string[] { "ttem", "ttél", "tt", "ttünk", "ttetek", "ttek", "", "", "", "", "", "" });
			ArrayList IYFRNR3 = IYFRNR1; ArrayList IYFRNR3a = IYFRNR4; ArrayList IYFRNR5 = IYFRNR2; ArrayList IYBACK2a = IYBACK1; ArrayList IYFRNT2a = IYFRNT1; ArrayList IYFRNR2a = IYFRNR1;

			// "tanít" gives tanítottam, tanítottad, tanította, tanítottuk.
			ArrayList PYBACK2 = new ArrayList(new string[] { "ottam", "ottad", "otta", "ottuk", "ottátok", "ották", "ottalak", "", "", "", "", "", "", "" });
			ArrayList PYBACK4 = new ArrayList(new string[] { "tam", "tad", "ta", "tuk", "tátok", "ták", "talak", "", "", "", "", "", "", "", "", "", "", "" });
			ArrayList PYBACK1 = PYBACK4;
			ArrayList PYBACK1a = new ArrayList(new string[] { "ttam", "ttad", "tta", "ttuk", "ttátok", "tták", "ttalak", "", "", "", "", "", "", "", "", "", "", "" });
			ArrayList PYBACK3 = PYBACK1;
			ArrayList PYBACK3a = PYBACK4;
			ArrayList PYBACK3b = PYBACK2;
			ArrayList PYBACK5 = PYBACK2;
			ArrayList PYFRNT2 = new ArrayList(new string[] { "ettem", "etted", "ette", "ettük", "ettétek", "ették", "ettelek", "", "", "", "", "", "", "", "", "", "", "" });
			// Also used as PYFRNT1: "kér" gives kértem, kérted, kérte, kértük.
			ArrayList PYFRNT4 = new ArrayList(new string[] { "tem", "ted", "te", "tük", "tétek", "ték", "telek", "", "", "", "", "", "", "", "", "", "", "" });
			ArrayList PYFRNT1 = PYFRNT4;
			ArrayList PYFRNT1a = new ArrayList(new string[] { "ttem", "tted", "tte", "ttük", "ttétek", "tték", "ttelek", "", "", "", "", "", "", "", "", "", "", "" });
			ArrayList PYFRNT3 = PYFRNT1; ArrayList PYFRNT3a = PYFRNT4; ArrayList PYFRNT5 = PYFRNT2;
			ArrayList PYFRNR2 = new ArrayList(new string[] { "öttem", "ötted", "ötte", "öttük", "öttétek", "ötték", "öttelek", "", "", "", "", "", "", "", "", "", "", "" });
			ArrayList PYFRNR4 = new ArrayList(new string[] { "tem", "ted", "te", "tük", "tétek", "ték", "telek", "", "", "", "", "", "", "", "", "", "", "" });
			ArrayList PYFRNR1 = PYFRNR4;
			ArrayList PYFRNR1a = new ArrayList(new string[] { "ttem", "tted", "tte", "ttük", "ttétek", "tték", "ttelek", "", "", "", "", "", "", "", "", "", "", "" });
			ArrayList PYFRNR3 = PYFRNR1; ArrayList PYFRNR3a = PYFRNR4; ArrayList PYFRNR5 = PYFRNR2;
			ArrayList PYBACK2a = PYBACK1; ArrayList PYFRNT2a = PYFRNT1; ArrayList PYFRNR2a = PYFRNR1;

			// Conditional present: "dob" gives dobnék, dobnál, dobna.
			ArrayList CBACK1 = new ArrayList(new string[] { "nék", "nál", "na", "nánk", "nátok", "nának", "", "", "", "", "", "", "", "", "", "", "" });
			// "tanít" gives tanítanék, tanítanál, tanítana.
			ArrayList CBACK2 = new ArrayList(new string[] { "anék", "anál", "ana", "anánk", "anátok", "anának", "", "", "", "", "", "", "", "", "", "", "" });
			ArrayList CBACK1a = CBACK1; ArrayList CBACK3 = CBACK1; ArrayList CBACK3a = CBACK1; ArrayList CBACK3b = CBACK2;
			ArrayList CBACK4 = CBACK1; ArrayList CBACK5 = CBACK1;

			// "kér" gives kérnék, kérnél, kérne; FRNR1 reuses this list.
			ArrayList CFRNT1 = new ArrayList(new string[] { "nék", "nél", "ne", "nénk", "nétek", "nének", "", "", "", "", "", "", "", "", "", "", "" });
			ArrayList CFRNT2 = new ArrayList(new string[] { "enék", "enél", "ene", "enénk", "enétek", "enének", "", "", "", "", "", "", "", "", "", "", "" });
			ArrayList CFRNT1a = CFRNT1; ArrayList CFRNT3 = CFRNT1; ArrayList CFRNT3a = CFRNT1; ArrayList CFRNT4 = CFRNT1; ArrayList CFRNT5 = CFRNT1;
			ArrayList CFRNR1 = CFRNT1; ArrayList CFRNR2 = new ArrayList(new string[] { "önék", "önél", "öne", "önénk", "önétek", "önének", "", "", "", "", "", "", "", "", "", "", "" });
			ArrayList CFRNR1a = CFRNR1; ArrayList CFRNR3 = CFRNR1; ArrayList CFRNR3a = CFRNR1; ArrayList CFRNR4 = CFRNR1; ArrayList CFRNR5 = CFRNR1;
			ArrayList CBACK2a = CBACK2; ArrayList CFRNT2a = CFRNT2; ArrayList CFRNR2a = CFRNR2;

			// "dob" gives dobnám, dobnád, dobná, and index 6 "dobnálak".
			ArrayList DBACK1 = new ArrayList(new string[] { "nám", "nád", "ná", "nánk", "nátok", "nák", "nálak", "", "", "", "", "", "", "", "", "", "", "" });
			ArrayList DBACK2 = new ArrayList(new string[] { "anám", "anád", "aná", "anánk", "anátok", "anák", "análak", "", "", "", "", "", "", "", "", "", "", "" });
			ArrayList DBACK1a = DBACK1; ArrayList DBACK3 = DBACK1; ArrayList DBACK3a = DBACK1; ArrayList DBACK3b = DBACK2;
			ArrayList DBACK4 = DBACK1; ArrayList DBACK5 = DBACK1;

			ArrayList DFRNT1 = new ArrayList(new string[] { "ném", "néd", "né", "nénk", "nétek", "nék", "nélek", "", "", "", "", "", "", "", "", "", "", "" });
			ArrayList DFRNT2 = new ArrayList(new string[] { "eném", "enéd", "ené", "enénk", "enétek", "enék", "enélek", "", "", "", "", "", "", "", "", "", "", "" });
			ArrayList DFRNT1a = DFRNT1; ArrayList DFRNT3 = DFRNT1; ArrayList DFRNT3a = DFRNT1; ArrayList DFRNT4 = DFRNT1; ArrayList DFRNT5 = DFRNT1;
			ArrayList DFRNR1 = DFRNT1; ArrayList DFRNR2 = new ArrayList(new string[] { "öném", "önéd", "öné", "önénk", "önétek", "önék", "önélek", "", "", "", "", "", "", "", "", "", "", "" });
			ArrayList DFRNR1a = DFRNR1; ArrayList DFRNR3 = DFRNR1; ArrayList DFRNR3a = DFRNR1; ArrayList DFRNR4 = DFRNR1; ArrayList DFRNR5 = DFRNR1;
			ArrayList DBACK2a = DBACK2; ArrayList DFRNT2a = DFRNT2; ArrayList DFRNR2a = DFRNR2;

			// Every imperative ending starts with "j" so the ortho_morph helpers can assimilate
			// it; after a plain stem it stays: "dob" + "jak" gives "dobjak", while "olvas" + "jak"
			// gives "olvassak".
			ArrayList IMPBACK = new ArrayList(new string[] { "jak", "jál", "jon", "junk", "jatok", "janak", "", "", "", "", "", "", "", "", "", "", "" });
			ArrayList IMPFRNT = new ArrayList(new string[] { "jek", "jél", "jen", "jünk", "jetek", "jenek", "", "", "", "", "", "", "", "", "", "", "" });
			// Differs from IMPFRNT only in the third person: "köt" gives "kössön" through
			// ortho_morph_shortt.
			ArrayList IMPFRNR = new ArrayList(new string[] { "jek", "jél", "jön", "jünk", "jetek", "jenek", "", "", "", "", "", "", "", "", "", "", "" });

			// "dob" gives dobjam, dobjad, dobja, and the -jalak form "dobjalak".
			ArrayList DMPBACK = new ArrayList(new string[] { "jam", "jad", "ja", "juk", "játok", "ják", "jalak", "", "", "", "", "", "", "", "", "", "", "" });
			ArrayList DMPFRNT = new ArrayList(new string[] { "jem", "jed", "je", "jük", "jétek", "jék", "jelek", "", "", "", "", "", "", "", "", "", "", "" });
			ArrayList DMPFRNR = new ArrayList(new string[] { "jem", "jed", "je", "jük", "jétek", "jék", "jelek", "", "", "", "", "", "", "", "", "", "", "" });

			// Personal infinitive endings, added to the infinitive minus its final i: "dobn" +
			// "om" gives "dobnom", "dobn" + "ia" gives "dobnia".
			ArrayList INFBACK = new ArrayList(new string[] { "om", "od", "ia", "unk", "otok", "iuk", "", "", "", "", "", "", "", "", "", "", "" });
			ArrayList INFFRNT = new ArrayList(new string[] { "em", "ed", "ie", "ünk", "etek", "iük", "", "", "", "", "", "", "", "", "", "", "" });
			ArrayList INFFRNR = new ArrayList(new string[] { "öm", "öd", "ie", "ünk", "ötök", "iük", "", "", "", "", "", "", "", "", "", "", "" });


			// The keys are mood/tense prefix plus type name. For example, IND_PRES_ plus BACK3
			// gives "IND_PRES_BACK3". The type enum names must match these key suffixes exactly.
			Dictionary<string, ArrayList> types = new Dictionary<string, ArrayList> { { "TENSE", person}, {"IND_PRES_BACK1",IBACK1},{"IND_PRES_BACK1a",IBACK1a},{"IND_PRES_BACK2",IBACK2}, {"IND_PRES_BACK3",IBACK3},{"IND_PRES_BACK3a",IBACK3a},{"IND_PRES_BACK3b",IBACK3b},{"IND_PRES_BACK4",IBACK4},{"IND_PRES_BACK5",IBACK5}, {"IND_PRES_FRNT1",IFRNT1},{"IND_PRES_FRNT1a",IFRNT1a},{"IND_PRES_FRNT2",IFRNT2}, {"IND_PRES_FRNT3",IFRNT3},{"IND_PRES_FRNT3a",IFRNT3a},{"IND_PRES_FRNT4",IFRNT4},{"IND_PRES_FRNT5",IFRNT5}, {"IND_PRES_FRNR1",IFRNR1},{"IND_PRES_FRNR1a",IFRNR1a},{"IND_PRES_FRNR2",IFRNR2},{"IND_PRES_FRNR2a",IFRNR2a}, {"IND_PRES_FRNR3",IFRNR3},{"IND_PRES_FRNR3a",IFRNR3a},{"IND_PRES_FRNR4",IFRNR4},{"IND_PRES_FRNR5",IFRNR5}, {"IND_PRES_BACK2a",IBACK2a},{"IND_PRES_FRNT2a",IFRNT2a},{"DEF_PRES_BACK1",PBACK1},{"DEF_PRES_BACK1a",PBACK1a}, {"DEF_PRES_FRNT1",PFRNT1},{"DEF_PRES_FRNT1a",PFRNT1a},{"DEF_PRES_FRNR1",PFRNR1},{"DEF_PRES_FRNR1a",PFRNR1a}, {"DEF_PRES_BACK2",PBACK2},{"DEF_PRES_FRNT2",PFRNT2},{"DEF_PRES_FRNR2",PFRNR2}, {"DEF_PRES_BACK3",PBACK3},{"DEF_PRES_BACK3a",PBACK3a},{"DEF_PRES_BACK3b",PBACK3b},{"DEF_PRES_FRNT3",PFRNT3},{"DEF_PRES_FRNT3a",PFRNT3a}, {"DEF_PRES_FRNR3",PFRNR3},{"DEF_PRES_FRNR3a",PFRNR3a},{"DEF_PRES_BACK4",PBACK4},{"DEF_PRES_FRNT4",PFRNT4},{"DEF_PRES_FRNR4",PFRNR4}, {"DEF_PRES_BACK5",PBACK5},{"DEF_PRES_FRNT5",PFRNT5},{"DEF_PRES_FRNR5",PFRNR5},{"DEF_PRES_BACK2a",PBACK2a},{"DEF_PRES_FRNT2a",PFRNT2a},{"DEF_PRES_FRNR2a",PFRNR2a}, {"IND_FUTURE",IFUTBACK},{"DEF_FUTURE",PFUTBACK},{"IND_PAST_BACK2",IYBACK2},{"IND_PAST_BACK4",IYBACK4},{"IND_PAST_BACK1",IYBACK1},{"IND_PAST_BACK1a",IYBACK1a}, {"IND_PAST_BACK3",IYBACK3},{"IND_PAST_BACK3a",IYBACK3a},{"IND_PAST_BACK3b",IYBACK3b},{"IND_PAST_BACK5",IYBACK5}, {"IND_PAST_FRNT2",IYFRNT2},{"IND_PAST_FRNT4",IYFRNT4},{"IND_PAST_FRNT1",IYFRNT1},{"IND_PAST_FRNT1a",IYFRNT1a}, {"IND_PAST_FRNT3",IYFRNT3},{"IND_PAST_FRNT3a",IYFRNT3a},{"IND_PAST_FRNT5",IYFRNT5}, {"IND_PAST_FRNR2",IYFRNR2},{"IND_PAST_FRNR4",IYFRNR4},{"IND_PAST_FRNR1",IYFRNR1},{"IND_PAST_FRNR1a",IYFRNR1a}, {"IND_PAST_FRNR3",IYFRNR3},{"IND_PAST_FRNR3a",IYFRNR3a},{"IND_PAST_FRNR5",IYFRNR5},{"IND_PAST_BACK2a",IYBACK2a},{"IND_PAST_FRNT2a",IYFRNT2a},{"IND_PAST_FRNR2a",IYFRNR2a}, {"DEF_PAST_BACK2",PYBACK2},{"DEF_PAST_BACK4",PYBACK4},{"DEF_PAST_BACK1",PYBACK1},{"DEF_PAST_BACK1a",PYBACK1a},{"DEF_PAST_BACK3",PYBACK3}, {"DEF_PAST_BACK3a",PYBACK3a},{"DEF_PAST_BACK3b",PYBACK3b}, {"DEF_PAST_BACK5",PYBACK5},{"DEF_PAST_FRNT2",PYFRNT2}, {"DEF_PAST_FRNT4",PYFRNT4},{"DEF_PAST_FRNT1",PYFRNT1},{"DEF_PAST_FRNT1a",PYFRNT1a},{"DEF_PAST_FRNT3",PYFRNT3}, {"DEF_PAST_FRNT3a",PYFRNT3a},{"DEF_PAST_FRNT5",PYFRNT5},{"DEF_PAST_FRNR2",PYFRNR2}, {"DEF_PAST_FRNR4",PYFRNR4},{"DEF_PAST_FRNR1",PYFRNR1},{"DEF_PAST_FRNR1a",PYFRNR1a},{"DEF_PAST_FRNR3a",PYFRNR3a},{"DEF_PAST_FRNR3",PYFRNR3}, {"DEF_PAST_FRNR5",PYFRNR5},{"DEF_PAST_BACK2a",PYBACK2a},{"DEF_PAST_FRNT2a",PYFRNT2a},{"DEF_PAST_FRNR2a",PYFRNR2a}, {"IND_COND_BACK1",CBACK1},{"IND_COND_BACK2",CBACK2},{"IND_COND_BACK1a",CBACK1a},{"IND_COND_BACK3",CBACK3},{"IND_COND_BACK3a",CBACK3a}, {"IND_COND_BACK3b",CBACK3b},{"IND_COND_BACK4",CBACK4},{"IND_COND_BACK5",CBACK5}, {"IND_COND_FRNT1",CFRNT1},{"IND_COND_FRNT2",CFRNT2},{"IND_COND_FRNT1a",CFRNT1a},{"IND_COND_FRNT3",CFRNT3},{"IND_COND_FRNT3a",CFRNT3a}, {"IND_COND_FRNT4",CFRNT4},{"IND_COND_FRNT5",CFRNT5},{"IND_COND_FRNR1",CFRNR1},{"IND_COND_FRNR2",CFRNR2},{"IND_COND_FRNR1a",CFRNR1a}, {"IND_COND_FRNR3",CFRNR3},{"IND_COND_FRNR3a",CFRNR3a},{"IND_COND_FRNR4",CFRNR4},{"IND_COND_FRNR5",CFRNR5}, {"IND_COND_BACK2a",CBACK2a},{"IND_COND_FRNT2a",CFRNT2a},{"IND_COND_FRNR2a",CFRNR2a}, {"DEF_COND_BACK1",DBACK1},{"DEF_COND_BACK2",DBACK2},{"DEF_COND_BACK1a",DBACK1a},{"DEF_COND_BACK3",DBACK3},{"DEF_COND_BACK3a",DBACK3a}, {"DEF_COND_BACK3b",DBACK3b},{"DEF_COND_BACK4",DBACK4},{"DEF_COND_BACK5",DBACK5}, {"DEF_COND_FRNT1",DFRNT1},{"DEF_COND_FRNT2",DFRNT2},{"DEF_COND_FRNT1a",DFRNT1a},{"DEF_COND_FRNT3",DFRNT3},{"DEF_COND_FRNT3a",DFRNT3a}, {"DEF_COND_FRNT4",DFRNT4},{"DEF_COND_FRNT5",DFRNT5},{"DEF_COND_FRNR1",DFRNR1},{"DEF_COND_FRNR2",DFRNR2},{"DEF_COND_FRNR1a",DFRNR1a}, {"DEF_COND_FRNR3",DFRNR3},{"DEF_COND_FRNR3a",DFRNR3a},{"DEF_COND_FRNR4",DFRNR4},{"DEF_COND_FRNR5",DFRNR5}, {"DEF_COND_BACK2a",DBACK2a},{"DEF_COND_FRNT2a",DFRNT2a},{"DEF_COND_FRNR2a",DFRNR2a}, {"IND_IMP_BACK",IMPBACK},{"IND_IMP_FRNT",IMPFRNT},{"IND_IMP_FRNR",IMPFRNR}, {"DEF_IMP_BACK",DMPBACK},{"DEF_IMP_FRNT",DMPFRNT},{"DEF_IMP_FRNR",DMPFRNR}, {"INF_BACK",INFBACK},{"INF_FRNT",INFFRNT},{"INF_FRNR",INFFRNR} };

			// Keys are "I" or "P" plus the type name. "I" entries give the infinitive ending, for
			// example "tanít" + "ani" = "tanítani", and "P" entries the present participle ending,
			// for example "kér" + "ő" = "kérő". A type with no such entry would throw
			// KeyNotFoundException at the lookup.
			Dictionary<string, string> roots = new Dictionary<string, string> {{ "IBACK1", "ni" }, { "IBACK2", "ani" }, { "IBACK3", "ni" }, { "IBACK4", "ni" }, { "IBACK5", "ni" }, { "IBACK1a", "ni" }, { "IBACK2a", "ani" }, { "IBACK3a", "ni" }, { "IBACK3b", "ani" }, { "IFRNT1", "ni" }, { "IFRNT2", "eni" }, { "IFRNT3", "ni" }, { "IFRNT4", "ni" }, { "IFRNT5", "ni" }, { "IFRNT1a", "ni" }, { "IFRNT2a", "eni" }, { "IFRNT3a", "ni" }, { "IFRNR1", "ni" }, { "IFRNR2", "eni" }, { "IFRNR3", "ni" }, { "IFRNR4", "ni" }, { "IFRNR5", "ni" }, { "IFRNR1a", "ni" }, { "IFRNR2a", "eni" }, { "IFRNR3a", "ni" }, { "PBACK1", "ó" }, { "PBACK2", "ó" }, { "PBACK3", "ó" }, { "PBACK4", "ó" }, { "PBACK5", "ó" }, { "PBACK1a", "ó" }, { "PBACK2a", "ó" }, { "PBACK3a", "ó" }, { "PBACK3b", "ó" }, { "PFRNT1", "ő" }, { "PFRNT2", "ő" }, { "PFRNT3", "ő" }, { "PFRNT4", "ő" }, { "PFRNT5", "ő" }, { "PFRNT1a", "ő" }, { "PFRNT2a", "ő" }, { "PFRNT3a", "ő" }, { "PFRNR1", "ő" }, { "PFRNR2", "ő" }, { "PFRNR3", "ő" }, { "PFRNR4", "ő" }, { "PFRNR5", "ő" }, { "PFRNR1a", "ő" }, { "PFRNR2a", "ő" }, { "PFRNR3a", "ő" }, { "PPBACK1", "ott" }, { "PPBACK2", "ott" }, { "PPBACK3", "ott" }, { "PPBACK4", "ott" }, { "PPBACK5", "ott" }, { "PPBACK1a", "ott" }, { "PPBACK2a", "ott" }, { "PPBACK3a", "ott" }, { "PPBACK3b", "ott" }, { "PPFRNT1", "ett" }, { "PPFRNT2", "ett" }, { "PPFRNT3", "ett" }, { "PPFRNT4", "ett" }, { "PPFRNT5", "ett" }, { "PPFRNT1a", "ett" }, { "PPFRNT2a", "ett" }, { "PPFRNT3a", "ett" }, { "PPFRNR1", "ött" }, { "PPFRNR2", "ött" }, { "PPFRNR3", "ött" }, { "PPFRNR4", "ött" }, { "PPFRNR5", "ött" }, { "PPFRNR1a", "ött" }, { "PPFRNR2a", "ött" }, { "PPFRNR3a", "ött" }};

			// The verb is written with the digraphs cs, gy, ly, ny, ty, sz, zs and dz folded into
			// single digits, so every length, last-letter and next-to-last-letter test below
			// treats such a digraph as one consonant. For example, "mászik" becomes "má5ik". Every
			// output is decoded again before it is stored.
			string pronoun = ortho_encode(verb);
			// For -ik verbs the classification and the suffix tables work on the stem without
			// "ik", so "má5ik" becomes "má5".
			if (pronoun.EndsWith("ik")) {
				// Only the trailing "ik" is cut; verb keeps it, and later tests on verb decide the
				// -m first person and the dictionary-form third person.
				pronoun = pronoun.Substring(0, pronoun.Length - 2);
			}

			// temproot is read only by the classification below, while pronoun is later replaced
			// by the infinitive stem in the irregular branch.
			string temproot = pronoun;

			// The value stays Unknown only when none of the three vowel branches matches, for
			// example a non-empty stem with no vowel; later checks treat an int value of 0 as
			// unclassified.
			Constants.VerbTypes type = Constants.VerbTypes.Unknown;
            //1. Deduce back/front: All verbs with back vowels are back: BACK1; All verbs with back vowels and ending in an 's' or 'z' are indefinitely back: BACK3; All verbs with back vowels and ending in an 'l', 'r', 'j', 'n' are indefinitely back: BACK4; All verbs with back vowels and ending in 'ad' are indefinitely back: BACK4; All other that vowel followed by double consonant type verbs with back vowels are indefinitely back: BACK2; All verbs with back vowels and ending with -t are back: BACK2

			if (temproot.LastIndexOfAny(new char[] { 'a', 'á', 'o', 'ó', 'u', 'ú' }) == temproot.Length - 1 || (temproot.Length >= 2 && temproot.LastIndexOfAny(new char[] { 'a', 'á', 'o', 'ó', 'u', 'ú' }) == temproot.Length - 2) || (temproot.Length >= 3 && temproot.LastIndexOfAny(new char[] { 'a', 'á', 'o', 'ó', 'u', 'ú' }) == temproot.Length - 3) || temproot.IndexOfAny(new char[] { 'a', 'á', 'o', 'ó', 'u', 'ú' }) > -1)
            {
                // The enclosing test is true whenever a, á, o, ó, u or ú occurs anywhere, because
                // its last alternative scans the whole stem; any stem with a back vowel lands here
                // even if front vowels follow, so "tanít" is back. BACK1 is the default when no
                // ending rule applies: "dob" stays BACK1.
                type = Constants.VerbTypes.BACK1;
                // A stem ending in a sibilant (s, z, sz, zs, dz) is class 3. If the sibilant is
                // "s" directly after a vowel, the class is 3a.
                if (temproot.LastIndexOfAny(new char[] { '7', '6', '5', 's', 'z' }) == temproot.Length - 1)
                {
                    // "má5", from mászik, ends in "5" and becomes BACK3; "olvas" has its vowel
                    // right before "s" and becomes BACK3a.
                    type = Constants.VerbTypes.BACK3;
                    if (temproot.LastIndexOfAny(new char[] { 'a', 'á', 'o', 'ó', 'u', 'ú', 'e', 'é', 'i', 'í' }) == temproot.Length - 2 && temproot.EndsWith("s"))
                    {
                        type = Constants.VerbTypes.BACK3a;
                    }
                }
                else if (temproot.LastIndexOfAny(new char[] { 'r', 'l', 'j', 'n', '2', '3' }) == temproot.Length - 1 || (temproot.EndsWith("ad") && temproot.Length >= 4))
                {
                    // "tanul" ends in l and becomes BACK4. The "ad" rule needs at least four
                    // letters, so "fogad" qualifies while the bare "ad" stays BACK1.
                    type = Constants.VerbTypes.BACK4;
                    if (temproot.LastIndexOfAny(new char[] { 'b', 'c', 'd', 'f', 'g', 'h', 'j', 'k', 'l', 'm', 'n', 'p', 'q', 'r', 's', 't', 'v', 'z', '0', '1', '2', '3', '4', '5', '6', '7', '8' }) == temproot.Length - 2 && temproot.LastIndexOfAny(new char[] { 'b', 'c', 'd', 'f', 'g', 'h', 'j', 'k', 'l', 'm', 'n', 'p', 'q', 'r', 's', 't', 'v', 'z', '0', '1', '2', '3', '4', '5', '6', '7', '8' }) == temproot.Length - 1)
                    {
						type = Constants.VerbTypes.BACK2;
					}
				}
				else if (temproot.LastIndexOfAny(new char[] { 'b', 'c', 'd', 'f', 'g', 'h', 'j', 'k', 'l', 'm', 'n', 'p', 'q', 'r', 's', 't', 'v', 'z', '0', '1', '2', '3', '4', '5', '6', '7', '8' }) == temproot.Length - 2 && temproot.LastIndexOfAny(new char[] { 'b', 'c', 'd', 'f', 'g', 'h', 'j', 'k', 'l', 'm', 'n', 'p', 'q', 'r', 's', 't', 'v', 'z', '0', '1', '2', '3', '4', '5', '6', '7', '8' }) == temproot.Length - 1)
                {
                    type = Constants.VerbTypes.BACK2;
                    if (temproot.EndsWith("d"))
                    {
                        type = Constants.VerbTypes.BACK2a;
                    }
                }
                else if (temproot.LastIndexOfAny(new char[] { 'á', 'ó', 'ú', 'í' }) == temproot.Length - 2 && temproot.EndsWith("t"))
                {
                    // A long vowel right before the final t gives BACK2: in "tanít" the í sits at
                    // the next-to-last position.
                    type = Constants.VerbTypes.BACK2;
                }
                else if (temproot.IndexOfAny(new char[] { 'á', 'ó', 'ú' }) != 0 && temproot.EndsWith("t") && (temproot.Length == 3 || temproot.Length == 2))
                {
                    // Short stems of two or three letters ending in t that do not start with á, ó
                    // or ú: "fut" becomes BACK5 and later takes -ott in the past, "futottam".
                    type = Constants.VerbTypes.BACK5;
                }
            }
			
            else if (temproot.LastIndexOfAny(new char[] { 'i', 'í', 'e', 'é' }) == temproot.Length - 1 || (temproot.Length >= 2 && temproot.LastIndexOfAny(new char[] { 'i', 'í', 'e', 'é' }) == temproot.Length - 2) || (temproot.Length >= 3 && temproot.LastIndexOfAny(new char[] { 'i', 'í', 'e', 'é' }) == temproot.Length - 3) || (temproot.Length >= 4 && temproot.LastIndexOfAny(new char[] { 'i', 'í', 'e', 'é' }) == temproot.Length - 4))
            {
                // Reached only without any back vowel. An i, í, e or é among the last four letters
                // selects the unrounded group, tested before the rounded one, so a stem with both
                // kinds there counts as unrounded. "hív" stays FRNT1: v matches no ending rule and
                // its í at the second position is excluded by the FRNT5 test.
                type = Constants.VerbTypes.FRNT1;
                if (temproot.LastIndexOfAny(new char[] { '7', '6', '5', 's', 'z' }) == temproot.Length - 1)
                {
                    // "néz" becomes FRNT3; "les", with e right before s, becomes FRNT3a.
                    type = Constants.VerbTypes.FRNT3;
                    if (temproot.LastIndexOfAny(new char[] { 'e', 'é', 'i', 'í' }) == temproot.Length - 2 && temproot.EndsWith("s"))
                    {
                        type = Constants.VerbTypes.FRNT3a;
                    }
                }
                else if (temproot.LastIndexOfAny(new char[] { 'r', 'l', 'j', 'n', '2', '3' }) == temproot.Length - 1 || (temproot.EndsWith("ed") && temproot.Length >= 4))
                {
                    // "kér" becomes FRNT4; the "ed" rule also needs at least four letters.
                    type = Constants.VerbTypes.FRNT4;
                    if (temproot.LastIndexOfAny(new char[] { 'b', 'c', 'd', 'f', 'g', 'h', 'j', 'k', 'l', 'm', 'n', 'p', 'q', 'r', 's', 't', 'v', 'z', '0', '1', '2', '3', '4', '5', '6', '7', '8' }) == temproot.Length - 2 && temproot.LastIndexOfAny(new char[] { 'b', 'c', 'd', 'f', 'g', 'h', 'j', 'k', 'l', 'm', 'n', 'p', 'q', 'r', 's', 't', 'v', 'z', '0', '1', '2', '3', '4', '5', '6', '7', '8' }) == temproot.Length - 1)
                    {
						type = Constants.VerbTypes.FRNT2;
					}
				}
				else if (temproot.LastIndexOfAny(new char[] { 'b', 'c', 'd', 'f', 'g', 'h', 'j', 'k', 'l', 'm', 'n', 'p', 'q', 'r', 's', 't', 'v', 'z', '0', '1', '2', '3', '4', '5', '6', '7', '8' }) == temproot.Length - 2 && temproot.LastIndexOfAny(new char[] { 'b', 'c', 'd', 'f', 'g', 'h', 'j', 'k', 'l', 'm', 'n', 'p', 'q', 'r', 's', 't', 'v', 'z', '0', '1', '2', '3', '4', '5', '6', '7', '8' }) == temproot.Length - 1)
                {
                    type = Constants.VerbTypes.FRNT2;
                    if (temproot.EndsWith("d"))
                    {
                        type = Constants.VerbTypes.FRNT2a;
                    }
                }
                else if (temproot.EndsWith("ít") || temproot.EndsWith("ét"))
                {
                    // "épít" ends in "ít" and becomes FRNT2, taking -e- linking vowels such as
                    // "építesz" and "építettem".
                    type = Constants.VerbTypes.FRNT2;
                }
                else if (temproot.IndexOfAny(new char[] { 'í', 'é' }) != 0 && temproot.IndexOfAny(new char[] { 'í', 'é' }) != 1 && temproot.EndsWith("t"))
                {
                    // "vet" has neither í nor é, so IndexOfAny returns -1 and both tests pass: it
                    // becomes FRNT5 and gets "vetettem" in the past through the IYFRNT2 alias.
                    type = Constants.VerbTypes.FRNT5;
                }
            }
            else if (temproot.LastIndexOfAny(new char[] { 'ö', 'ő', 'ü', 'ű' }) == temproot.Length - 1 || (temproot.Length >= 2 && temproot.LastIndexOfAny(new char[] { 'ö', 'ő', 'ü', 'ű' }) == temproot.Length - 2) || (temproot.Length >= 3 && temproot.LastIndexOfAny(new char[] { 'ö', 'ő', 'ü', 'ű' }) == temproot.Length - 3) || (temproot.Length >= 4 && temproot.LastIndexOfAny(new char[] { 'ö', 'ő', 'ü', 'ű' }) == temproot.Length - 4))
            {
                // Reached only when neither earlier group matched; an ö, ő, ü or ű among the last
                // four letters selects the rounded group. "fürd", from fürdik, matches no ending
                // rule and stays FRNR1.
                type = Constants.VerbTypes.FRNR1;
                if (temproot.LastIndexOfAny(new char[] { '7', '6', '5', 's', 'z' }) == temproot.Length - 1)
                {
                    // "főz" becomes FRNR3.
                    type = Constants.VerbTypes.FRNR3;
                    if (temproot.LastIndexOfAny(new char[] { 'ö', 'ő', 'ü', 'ű' }) == temproot.Length - 2 && temproot.EndsWith("s")) {
						type = Constants.VerbTypes.FRNR3a;
					}
				}
				else if (temproot.LastIndexOfAny(new char[] { 'r', 'l', 'j', 'n', '2', '3' }) == temproot.Length - 1)
                {
                    // "tör" becomes FRNR4: török, törsz, and past törtem. This group has no "ed"
                    // rule.
                    type = Constants.VerbTypes.FRNR4;
                    if (temproot.LastIndexOfAny(new char[] { 'b', 'c', 'd', 'f', 'g', 'h', 'j', 'k', 'l', 'm', 'n', 'p', 'q', 'r', 's', 't', 'v', 'z', '0', '1', '2', '3', '4', '5', '6', '7', '8' }) == temproot.Length - 2 && temproot.LastIndexOfAny(new char[] { 'b', 'c', 'd', 'f', 'g', 'h', 'j', 'k', 'l', 'm', 'n', 'p', 'q', 'r', 's', 't', 'v', 'z', '0', '1', '2', '3', '4', '5', '6', '7', '8' }) == temproot.Length - 1)
                    {
						type = Constants.VerbTypes.FRNR2;
					}
				}
				else if (temproot.LastIndexOfAny(new char[] { 'b', 'c', 'd', 'f', 'g', 'h', 'j', 'k', 'l', 'm', 'n', 'p', 'q', 'r', 's', 't', 'v', 'z', '0', '1', '2', '3', '4', '5', '6', '7', '8' }) == temproot.Length - 2 && temproot.LastIndexOfAny(new char[] { 'b', 'c', 'd', 'f', 'g', 'h', 'j', 'k', 'l', 'm', 'n', 'p', 'q', 'r', 's', 't', 'v', 'z', '0', '1', '2', '3', '4', '5', '6', '7', '8' }) == temproot.Length - 1)
                {
                    type = Constants.VerbTypes.FRNR2;
                    if (temproot.EndsWith("d"))
                    {
                        type = Constants.VerbTypes.FRNR2a;
                    }
                }
                else if (temproot.LastIndexOfAny(new char[] { 'ő', 'ű' }) == temproot.Length - 2 && temproot.EndsWith("t"))
                {
                    // A long ő or ű right before the final t gives FRNR2.
                    type = Constants.VerbTypes.FRNR2;
                }
                else if (temproot.IndexOfAny(new char[] { 'ő', 'ű' }) != 0 && temproot.IndexOfAny(new char[] { 'ő', 'ű' }) != 1 && temproot.EndsWith("t") && temproot.Length <= 3)
                {
                    // "köt" has no ő or ű, ends in t and has three letters, so it becomes FRNR5.
                    type = Constants.VerbTypes.FRNR5;
                }
            }

            // Each output list is pre-sized with empty strings so the regular branch can assign by
            // index 0 to 6 without adding; the irregular branch replaces these lists with ones
            // split from the record.
            var indPres = new ArrayList(new string[] { "", "", "", "", "", "", "", "", "", "", "" });
            var defPres = new ArrayList(new string[] { "", "", "", "", "", "", "", "", "", "", "" });
            var indPast = new ArrayList(new string[] { "", "", "", "", "", "", "", "", "", "", "" });
            var defPast = new ArrayList(new string[] { "", "", "", "", "", "", "", "", "", "", "" });
            var indFut = new ArrayList(new string[] { "", "", "", "", "", "", "", "", "", "", "" });
            var defFut = new ArrayList(new string[] { "", "", "", "", "", "", "", "", "", "", "" });
            var indCondPres = new ArrayList(new string[] { "", "", "", "", "", "", "", "", "", "", "" });
            var defCondPres = new ArrayList(new string[] { "", "", "", "", "", "", "", "", "", "", "" });
            var indCondPast = new ArrayList(new string[] { "", "", "", "", "", "", "", "", "", "", "" });
            var defCondPast = new ArrayList(new string[] { "", "", "", "", "", "", "", "", "", "", "" });
            var indConjunctive = new ArrayList(new string[] { "", "", "", "", "", "", "", "", "", "", "" });
            var defConjunctive = new ArrayList(new string[] { "", "", "", "", "", "", "", "", "", "", "" });
            var connjinf = new ArrayList(new string[] { "", "", "", "", "", "", "", "", "", "", "" });

            // These receive single fields of the irregular record; for regular verbs only infPst
            // and prespart are computed later, the rest stay empty.
            var infPst = "";
			var gerund = "";
			var intransitive = "";
			var prespart = "";
			var pastpart = "";

            var indresult = "";
            var defresult = "";
            var indfutresult = "";
            var deffutresult = "";
            var indpasresult = "";
            var defpasresult = "";
            var indcondpresresult = "";
            var defcondpresresult = "";
            var indconjunctiveresult = "";
            var defconjunctiveresult = "";
            var indcondpasresult = "";
            var connjinfresult = "";

			// The irregular table has the form field|field|..., indexed as follows. 0 is the type
			// name. 1 is the infinitive. 2 is an alternative stem used before vowel-initial
			// suffixes. 3 is "1" for intransitive verbs. 4 and 5 are present indefinite and
			// definite. 6 and 7 are future. 8 and 9 are past. 10 and 11 are conditional present.
			// 12 and 13 are conjunctive. 14 is conditional past. 15 is the personal infinitive. 16
			// is the present participle. 17 is the past participle, which is also the third person
			// singular past where field 8 leaves it out. Within a field, ':' separates the persons.
			// Any empty field or empty entry is filled in by the regular rules below.
			if (_irr.ContainsKey(verb))
			{
				// StringSplitOptions.None keeps empty fields, so "||" yields an empty field and
				// every field keeps its fixed index.
				var matches = _irr[verb].Split(new[] {"|"}, StringSplitOptions.None);
				// Enum.TryParse is called with ignoreCase true, so the type name may differ in
				// case from the enum member.
				Constants.VerbTypes mybmytype;
				// An empty or unparsable type name leaves the value at 0 (Unknown). Line 617 then
				// falls back to the type deduced from the spelling.
				Enum.TryParse(matches[0], true, out mybmytype);
				if (matches.Length > 1) {
					// Record text is used as written and never passed through ortho_encode, so a
					// stem derived from it spells digraphs with two letters.
					infPst = matches[1];
				}
				if (matches.Length > 2) {
					gerund = matches[2];
				}
				if (matches.Length > 3) {
					intransitive = matches[3];
				}
				if (matches.Length > 4) {
					indresult = matches[4];
				}
				if (matches.Length > 5) {
					defresult = matches[5];
				}
				if (matches.Length > 6) {
					indfutresult = matches[6];
				}
				if (matches.Length > 7) {
					deffutresult = matches[7];
				}
				if (matches.Length > 8) {
					indpasresult = matches[8];
				}
				if (matches.Length > 9) {
					defpasresult = matches[9];
				}
				if (matches.Length > 10)
				{
					indcondpresresult = matches[10];
				}
				if (matches.Length > 11)
				{
					defcondpresresult = matches[11];
				}
				if (matches.Length > 12) {
					indconjunctiveresult = matches[12];
				}
				if (matches.Length > 13) {
					defconjunctiveresult = matches[13];
				}
				if (matches.Length > 14) {
					indcondpasresult = matches[14];
				}
				if (matches.Length > 15) {
					connjinfresult = matches[15];
				}
				if (matches.Length > 16) {
					prespart = matches[16];
				}
				if (matches.Length > 17) {
					pastpart = matches[17];
				}

                // Each split list is padded with nine empty strings. Short or missing fields can
                // therefore be indexed up to position 6 without a range error, and a padded entry
                // counts as "not given".
                indPres = new ArrayList(indresult.Split(new[] {":"}, StringSplitOptions.None));
				indPres.AddRange(new[] { "", "", "", "", "", "", "", "", "" });
				defPres = new ArrayList(defresult.Split(new[] {":"}, StringSplitOptions.None));
				defPres.AddRange(new[] { "", "", "", "", "", "", "", "", "" });
                var indFutw = new ArrayList(indfutresult.Split(new[] {":"}, StringSplitOptions.None));
				indFutw.AddRange(new[] { "", "", "", "", "", "", "", "", "" });
                var defFutw = new ArrayList(deffutresult.Split(new[] {":"}, StringSplitOptions.None));
				defFutw.AddRange(new[] { "", "", "", "", "", "", "", "", "" });
				indPast = new ArrayList(indpasresult.Split(new[] {":"}, StringSplitOptions.None));
				indPast.AddRange(new[] { "", "", "", "", "", "", "", "", "" });
				// Only the third person singular past falls back to field 17; the other empty
				// persons are filled by the loop below.
				if ((string) indPast[2] == "")
				{
					indPast[2] = pastpart;
				}
				defPast = new ArrayList(defpasresult.Split(new[] {":"}, StringSplitOptions.None));
				defPast.AddRange(new[] { "", "", "", "", "", "", "", "", "" });
                indCondPres = new ArrayList(indcondpresresult.Split(new[] {":"}, StringSplitOptions.None));
				indCondPres.AddRange(new[] { "", "", "", "", "", "", "", "", "" });
				defCondPres = new ArrayList(defcondpresresult.Split(new[] {":"}, StringSplitOptions.None));
				defCondPres.AddRange(new[] { "", "", "", "", "", "", "", "", "" });
				indConjunctive = new ArrayList(indconjunctiveresult.Split(new[] {":"}, StringSplitOptions.None));
				indConjunctive.AddRange(new[] { "", "", "", "", "", "", "", "", "" });
				defConjunctive = new ArrayList(defconjunctiveresult.Split(new[] {":"}, StringSplitOptions.None));
				defConjunctive.AddRange(new[] { "", "", "", "", "", "", "", "", "" });
				indCondPast = new ArrayList(indcondpasresult.Split(new[] {":"}, StringSplitOptions.None));
				indCondPast.AddRange(new[] { "", "", "", "", "", "", "", "", "" });
                connjinf = new ArrayList(connjinfresult.Split(new[] {":"}, StringSplitOptions.None));
				connjinf.AddRange(new[] { "", "", "", "", "", "", "", "", "" });

				if ((int)mybmytype == 0)
				{
					// For megy this is FRNT1, deduced from "me1".
					mybmytype = type;
				}

				// If neither the table nor the deduction gives a type, 0 is returned and every
				// output property keeps its previous value.
				if ((int)mybmytype == 0)
				{
					return (int)mybmytype;
				}

				// When the table gives an alternative stem, the present participle is built from
				// that stem instead of the dictionary form.
				if (gerund == "")
				{
					if (prespart == "")
					{ 
						// With no alternative stem, the type's "P" root goes on the dictionary
						// stem: for hív, typed BACK1, "hív" + "ó" = "hívó".
						prespart = pronoun + roots["P" + mybmytype];
					}
				} else {
					if (prespart == "")
					{
						// For becsmérel the alternative stem gives "becsmérl" + "ő".
						prespart = gerund + roots["P" + mybmytype];
					}
				}

				if (infPst == "")
				{
					// Built from the folded dictionary stem, still without "ik": "becsmérel" gives
					// "becsmérelni" in folded form.
					infPst = pronoun + roots["I" + mybmytype];
				}

                // This is the bare stem taken from the infinitive with "ani", "eni" or "ni"
                // removed. For example, "lenni" gives "len". Past, conditional and conjunctive
                // forms are built on this stem rather than on the dictionary form.
                var tempuploc1 = infPst;
                // "ani" is removed before "ni", so "tanítani" becomes "tanít" rather than keeping
                // its linking "a"; "inni" gives "in" and "fürödni" gives "füröd".
                tempuploc1 = tempuploc1.Replace("ani", "").Replace("eni", "").Replace("ni", "");
				if (gerund == "")
				{
					// With no alternative stem given, the vowel-initial suffixes simply use the
					// dictionary stem.
					gerund = pronoun;
				}
				// Must follow the gerund default above: gerund takes the dictionary stem, and from
				// here on pronoun and tempuploc1 both hold the infinitive stem. Swapping the two
				// steps would make gerund the infinitive stem as well.
				pronoun = tempuploc1;


                // The keys use the final type, so a type named by the record selects every suffix
                // table, not only the present.
                var indPresKey = "IND_PRES_" + mybmytype.ToString();
                var defPresKey = "DEF_PRES_" + mybmytype.ToString();
				var indPastKey = "IND_PAST_" + mybmytype.ToString();
				var defPastKey = "DEF_PAST_" + mybmytype.ToString();
				var indCondKey = "IND_COND_" +mybmytype.ToString();
				var defCondKey = "DEF_COND_" +mybmytype.ToString();
				var indImpKey = "IND_IMP_" + mybmytype.ToString();

				
				// The imperative and personal-infinitive tables exist only per vowel class, so the
				// class number and any a/b letter are cut off. For example, IND_IMP_BACK3a becomes
				// IND_IMP_BACK and IND_IMP_FRNT2 becomes IND_IMP_FRNT.
				if (indImpKey.EndsWith("a") || indImpKey.EndsWith("b"))
				{
					indImpKey = indImpKey.Substring(0, indImpKey.Length - 2);
				}
				else if (indImpKey.EndsWith("0") || indImpKey.EndsWith("1") || indImpKey.EndsWith("2") || indImpKey.EndsWith("3") || indImpKey.EndsWith("4") || indImpKey.EndsWith("5") || indImpKey.EndsWith("6") || indImpKey.EndsWith("7") || indImpKey.EndsWith("8") || indImpKey.EndsWith("9"))
				{
					indImpKey = indImpKey.Substring(0, indImpKey.Length - 1);
				}

				var defImpKey = "DEF_IMP_" + mybmytype.ToString();

				if (defImpKey.EndsWith("a") || defImpKey.EndsWith("b"))
				{
					defImpKey = defImpKey.Substring(0, defImpKey.Length - 2);
				}
				else if (defImpKey.EndsWith("0") || defImpKey.EndsWith("1") || defImpKey.EndsWith("2") || defImpKey.EndsWith("3") || defImpKey.EndsWith("4") || defImpKey.EndsWith("5") || defImpKey.EndsWith("6") || defImpKey.EndsWith("7") || defImpKey.EndsWith("8") || defImpKey.EndsWith("9"))
				{
					defImpKey = defImpKey.Substring(0, defImpKey.Length - 1);
				}

				var infKey = "INF_" + mybmytype.ToString();

				if (infKey.EndsWith("a") || infKey.EndsWith("b"))
				{
					infKey = infKey.Substring(0, infKey.Length - 2);
				}
				else if (infKey.EndsWith("0") || infKey.EndsWith("1") || infKey.EndsWith("2") || infKey.EndsWith("3") || infKey.EndsWith("4") || infKey.EndsWith("5") || infKey.EndsWith("6") || infKey.EndsWith("7") || infKey.EndsWith("8") || infKey.EndsWith("9"))
				{
					infKey = infKey.Substring(0, infKey.Length - 1);
				}

                // The personal infinitive drops the final "i" of the infinitive and adds a person
                // ending. For example, "olvasni" gives "olvasn" + "om", which is "olvasnom".
                var newRoot = infPst;
				if (newRoot.EndsWith("i"))
				{
					newRoot = newRoot.Substring(0, newRoot.Length - 1);
				}
				
				// The loop covers indices 0-5 for the six persons (én ... ők) and index 6 for the
				// first-person-singular-to-second-person definite form ending in -lak/-lek. Index
				// 6 is used only by the definite arrays.
				for (int i = 0; i < 7; i++)
				{
					// Only an empty slot is filled, so a record entry wins over the rule; most
					// lists in this loop follow the same pattern.
					if (connjinf.Count-1 >= i && (string) connjinf[i] == "")
					{
						connjinf[i] = newRoot + types[infKey][i];
					}
					// For -ik verbs the third person singular is the dictionary form itself, for
					// example "eszik".
					if (verb.EndsWith("ik") && i == 2)
					{
						if ((string) indPres[i] == "")
						{
							indPres[i] = verb; 
						}
					}
					else if (gerund != "" && types[indPresKey].Count > i && types[indPresKey][i].ToString().Length > 0 && types[indPresKey][i].ToString().IndexOfAny(new[] {'a', 'e', 'o', 'i', 'u', 'á', 'é', 'ö', 'ü'}, 0, 1) == 0)
					{
						// A vowel-initial suffix goes on the alternative stem. For iszik the first
						// person becomes "i5" + "ok", then "i5om" through the -ik rule below; for
						// fürdik it becomes "fürdök" and then "fürdöm".
						if (indPres.Count-1 >= i && (string) indPres[i] == "")
						{
							indPres[i] = gerund + types[indPresKey][i];
						}
					}
					else if (indPres.Count-1 >= i && (string) indPres[i] == "")
					{
						// Consonant-initial suffixes go on the infinitive stem: fürdik's second
						// person is "füröd" + "sz" = "fürödsz".
						indPres[i] = pronoun + types[indPresKey][i];
					}

					// For -ik verbs the first person singular takes -m instead of -k. For example,
					// "...ok" becomes "...om".
					if (i == 0 && verb.EndsWith("ik") && indPres[i].ToString().EndsWith("k"))
					{
						indPres[i] = indPres[i].ToString().Substring(0, indPres[i].ToString().Length - 1) + "m";
					}

                    // The test compares i with the character length of the raw future field. An
                    // empty field builds all forms from "fog" and the infinitive, as for megy
                    // ("fogok menni"); a long field such as van's copies every slot from the
                    // padded lists, empty ones included.
                    if (indfutresult.Length-1 >= i)
					{
						indFut[i] = indFutw[i];
						defFut[i] = defFutw[i];
					} else {
						// The future is the inflected "fog" followed by the infinitive. For
						// example, "fogok olvasni".
						indFut[i] = IFUTBACK[i] + " " + infPst;
						defFut[i] = PFUTBACK[i] + " " + infPst;
					}

					// Same stem split as in the present: for fürdik, "tem" gives "füröd" + "tem" =
					// "fürödtem", while the vowel-initial "ött" gives "fürd" + "ött" = "fürdött".
					if (gerund != "" && types[indPastKey][i].ToString().Length > 0 && types[indPastKey][i].ToString().IndexOfAny(new[] {'a', 'e', 'o', 'i', 'u', 'á', 'é', 'ö', 'ü'}, 0, 1) == 0)
					{
						if ((string) indPast[i] == "")
						{
							indPast[i] = gerund + types[indPastKey][i];
						}
					}
					else if ((string) indPast[i] == "")
					{
						indPast[i] = tempuploc1 + types[indPastKey][i];
					}
					if ((string) defPast[i] == "")
					{
						// The definite past always uses the infinitive stem, whatever the suffix
						// starts with.
						defPast[i] = tempuploc1 + types[defPastKey][i];
					}
					if ((string) indCondPres[i] == "")
					{
						indCondPres[i] = tempuploc1 + types[indCondKey][i];
					}
					if ((string) defCondPres[i] == "")
					{
						defCondPres[i] = tempuploc1 + types[defCondKey][i];
					}
					if (indCondPast.Count-1 >= i && (string) indCondPast[i] == "")
					{
						// The conditional past is the past form followed by " volna". For example,
						// "olvastam volna".
						indCondPast[i] = indPast[i] + " volna";
					}
					// The record has no field for the definite conditional past, so it is always
					// the definite past plus " volna", even when the record supplies the
					// indefinite one.
					if (indCondPast.Count-1 >= i)
					{
						defCondPast[i] = defPast[i] + " volna";
					}

					//deal with some special ending forms
					if (tempuploc1.LastIndexOfAny(new[] { '5', '6', '7', 's', 'z' }) == tempuploc1.Length - 1)
					{
						// The second person singular lists the short form first, then the long
						// form. For example, "olvass, olvassál".
						if (i == 1)
						{
							if ((string) indConjunctive[i] == "")
							{
								indConjunctive[i] = ortho_morph_szj(tempuploc1, types[indImpKey][i].ToString());
								indConjunctive[i] = ortho_morph_szj(tempuploc1, "j") + ", " + indConjunctive[i];
							}
							if ((string) defConjunctive[i] == "")
							{
                                defConjunctive[i] = ortho_morph_szj(tempuploc1, types[defImpKey][i].ToString());
								// The "d" is appended unchanged, so for a stem such as "olvas" the
								// cell becomes "olvasd, olvassad".
								defConjunctive[i] = ortho_morph_szj(tempuploc1, "d") + ", " + defConjunctive[i];
							}
						}
						// For i == 1 the cells were filled just above, so these tests only fill
						// the other persons.
						if ((string) indConjunctive[i] == "")
						{
							indConjunctive[i] = ortho_morph_szj(tempuploc1, types[indImpKey][i].ToString());
						}
						if ((string) defConjunctive[i] == "")
						{
							defConjunctive[i] = ortho_morph_szj(tempuploc1, types[defImpKey][i].ToString());
						}
					} 
					else if ((tempuploc1.LastIndexOfAny(new[] { '5', '6', 's' }) == tempuploc1.Length - 2) && tempuploc1.EndsWith("t"))
					{
						if (i == 1)
						{
							if ((string) indConjunctive[i] == "")
							{
								indConjunctive[i] = ortho_morph_sztj(tempuploc1, types[indImpKey][i].ToString());
								indConjunctive[i] = ortho_morph_sztj(tempuploc1, "j") + ", " + indConjunctive[i];
							}
							if ((string) defConjunctive[i] == "")
							{
								defConjunctive[i] = ortho_morph_sztj(tempuploc1, types[defImpKey][i].ToString());
								// For "fest" the definite cell becomes "fesd, fessed"; the bare
								// "d" path drops the t.
								defConjunctive[i] = ortho_morph_sztj(tempuploc1, "d") + ", " + defConjunctive[i];
							}
						}
						if ((string) indConjunctive[i] == "")
						{
							indConjunctive[i] = ortho_morph_sztj(tempuploc1, types[indImpKey][i].ToString());
						}
						if ((string) defConjunctive[i] == "")
						{
							defConjunctive[i] = ortho_morph_sztj(tempuploc1, types[defImpKey][i].ToString());
						}
					}

					else if ((tempuploc1.LastIndexOfAny(new[] { 'a', 'e', 'i', 'o', 'u', 'ö', 'ü' }) == tempuploc1.Length - 2) && tempuploc1.EndsWith("t"))
					{
						if (i == 1)
						{
							if ((string) indConjunctive[i] == "")
							{
								indConjunctive[i] = ortho_morph_shortt(tempuploc1, types[indImpKey][i].ToString());
								indConjunctive[i] = ortho_morph_shortt(tempuploc1, "j") + ", " + indConjunctive[i];
							}
							if ((string) defConjunctive[i] == "")
							{
								defConjunctive[i] = ortho_morph_shortt(tempuploc1, types[defImpKey][i].ToString());
								// ortho_morph_shorttd writes a single s before d, so "köt" gives
								// "kösd, kössed".
								defConjunctive[i] = ortho_morph_shorttd(tempuploc1, "d") + ", " + defConjunctive[i];
							}
						}
						if ((string) indConjunctive[i] == "")
						{
							indConjunctive[i] = ortho_morph_shortt(tempuploc1, types[indImpKey][i].ToString());
						}
						if ((string) defConjunctive[i] == "")
						{
							defConjunctive[i] = ortho_morph_shortt(tempuploc1, types[defImpKey][i].ToString());
						}
					}

					else if (((tempuploc1.LastIndexOfAny(new[] { 'á', 'é', 'í', 'ó', 'ú', 'ő', 'ű', 'b', 'c', 'd', 'f', 'g', 'h', 'j', 'k', 'l', 'm', 'n', 'p', 'r', 't', 'v', 'z', '0', '1', '2', '3', '4', '6', '7', '8' }, tempuploc1.Length - 2) == tempuploc1.Length - 2) && tempuploc1.EndsWith("t")))
					{
						// The set is searched backwards from the next-to-last letter and leaves
						// out s and "5", whose stems were taken by the earlier tests; "tanít"
						// matches with its í and gets "taníts, tanítsál".
						if (i == 1)
						{
							if (indConjunctive[i].ToString() == "")
							{
								indConjunctive[i] = ortho_morph_longt(tempuploc1, types[indImpKey][i].ToString());
								indConjunctive[i] = ortho_morph_longt(tempuploc1, "j") + ", " + indConjunctive[i];
							}
							if (defConjunctive[i].ToString() == "")
							{
								defConjunctive[i] = ortho_morph_longt(tempuploc1, types[defImpKey][i].ToString());
								// "tanít" gives "tanítsd, tanítsad".
								defConjunctive[i] = ortho_morph_longt(tempuploc1, "jd") + ", " + defConjunctive[i];
							}
						}
						if (indConjunctive[i].ToString() == "")
						{
							indConjunctive[i] = ortho_morph_longt(tempuploc1, types[indImpKey][i].ToString());
						}
						if (defConjunctive[i].ToString() == "")
						{
							defConjunctive[i] = ortho_morph_longt(tempuploc1, types[defImpKey][i].ToString());
						}
					}
					else
					{
						// Any other stem keeps the j: "kér" gives "kérj, kérjél" and, in the
						// definite, "kérd, kérjed".
						if (i == 1)
						{
							if (indConjunctive[i].ToString() == "")
							{
								indConjunctive[i] = tempuploc1 + "j";
								indConjunctive[i] = indConjunctive[i] + ", " + tempuploc1 + types[indImpKey][i];
							}
							if ((string) defConjunctive[i] == "")
							{
								defConjunctive[i] = tempuploc1 + "d";
								defConjunctive[i] = defConjunctive[i] + ", " + tempuploc1 + types[defImpKey][i];
							}
						}
						if ((string) indConjunctive[i] == "")
						{
							indConjunctive[i] = tempuploc1 + types[indImpKey][i];
						}
						if ((string) defConjunctive[i] == "")
						{
							defConjunctive[i] = tempuploc1 + types[defImpKey][i];
						}
					}

					// Intransitive verbs get "NA" in every definite slot. The output loop turns
					// "NA" into an empty string.
					if (intransitive == "1")
					{
						defPres[i] = "NA";
						defFut[i] = "NA";
						defPast[i] = "NA";
						defCondPres[i] = "NA";
						defCondPast[i] = "NA";
						defConjunctive[i] = "NA";
					}
					else if (pronoun.LastIndexOfAny(new[] { '5', '7', 's', 'z', '6' }) == pronoun.Length - 1 && types[defPresKey][i].ToString().StartsWith("j"))
					{
						// For a sibilant stem the j of the definite ending is assimilated: "olvas"
						// + "ja" gives "olvassa"; endings without j, such as "om", fall to the
						// later branches.
						if (defPres[i].ToString() == "")
						{
							defPres[i] = ortho_morph_szj(pronoun, types[defPresKey][i].ToString());
						}
					}
					else if (gerund != "" && types[defPresKey][i].ToString().Length > 0 && types[defPresKey][i].ToString().IndexOfAny(new[] {'a', 'e', 'o', 'i', 'u', 'á', 'é', 'ö', 'ü'}, 0, 1) == 0)
					{
						// A vowel-initial definite ending goes on the alternative stem:
						// becsmérel's first person is "becsmérl" + "em".
						if (defPres[i].ToString() == "")
						{
							defPres[i] = gerund + types[defPresKey][i];
						}
					}
					else if (defPres[i].ToString() == "")
					{
						// Otherwise the infinitive stem is used: "hív" + "ja" gives "hívja".
						defPres[i] = pronoun + types[defPresKey][i];
					}
				}
			}
			else
			{
				// Unclassifiable regular verbs return 0 and leave the outputs untouched.
				if ((int)type == 0)
				{
					return (int)type;
				}

                // All keys come from the deduced type, since this branch has no record to override
                // it.
                var indPresKey = "IND_PRES_" + type.ToString();
                var defPresKey = "DEF_PRES_" + type.ToString();
                var indPastKey = "IND_PAST_" + type.ToString();
                var defPastKey = "DEF_PAST_" + type.ToString();
                var indCondKey = "IND_COND_" + type.ToString();
                var defCondKey = "DEF_COND_" + type.ToString();
                var indImpKey = "IND_IMP_" + type.ToString();

                // "IND_IMP_FRNT3a" loses two characters and "IND_IMP_FRNT4" one, both ending at
                // the table for their vowel class.
                if (indImpKey.Length >= 2 && indImpKey.EndsWith("a"))
                {
                    indImpKey = indImpKey.Substring(0, indImpKey.Length - 2);
                }
                else
                {
                    indImpKey = indImpKey.Substring(0, indImpKey.Length - 1);
                }

                var defImpKey = "DEF_IMP_" + type.ToString();

                if (defImpKey.Length >= 2 && defImpKey.EndsWith("a"))
                {
                    defImpKey = defImpKey.Substring(0, defImpKey.Length - 2);
                }
                else
                {
                    defImpKey = defImpKey.Substring(0, defImpKey.Length - 1);
                }

                // The infinitive and participle suffixes come from roots, keyed by "I" or "P" plus
                // the type. For example, for BACK3, "olvas" gets "ni" to give "olvasni" and "ó" to
                // give "olvasó".
                infPst = pronoun + roots["I" + type.ToString()];

                if (gerund == "")
                {
                    prespart = pronoun + roots["P" + type.ToString()];
                }
                else
                {
                    prespart = gerund + roots["P" + type.ToString()];
                }

                var infKey = "INF_" + type.ToString();

                // Same trimming as for the imperative, so "INF_BACK3a" and "INF_BACK1" both become
                // "INF_BACK".
                if (infKey.Length >= 2 && infKey.EndsWith("a"))
                {
                    infKey = infKey.Substring(0, infKey.Length - 2);
                }
                else
                {
                    infKey = infKey.Substring(0, infKey.Length - 1);
                }

                var newRoot = infPst;
                if (newRoot.EndsWith("i"))
                {
                    newRoot = newRoot.Substring(0, newRoot.Length - 1);
                }

                // Every slot is overwritten here, unlike the irregular loop, which fills only
                // empty ones.
                for (int i = 0; i < 7; i++)
				{
					// "néz" gives "nézn" + "em" = "néznem".
					connjinf[i] = newRoot + types[infKey][i];
					indPres[i] = pronoun + types[indPresKey][i];
					// For mászik the stem "má5" takes "ok" and "ol"; the first person becomes
					// "má5om" below, and the third person is replaced by "mászik" itself.
					if (verb.EndsWith("ik") && i == 2)
					{
						indPres[i] = verb;
					}

					if (i == 0 && verb.EndsWith("ik") && indPres[i].ToString().EndsWith("k"))
					{
						indPres[i] = indPres[i].ToString().Substring(0, indPres[i].ToString().Length - 1) + "m";
					}

					// "má5" + "ja" gives "más5a", decoded "mássza"; "néz" + "jük" gives "nézzük".
					// Endings without j use the plain join.
					if (pronoun.LastIndexOfAny(new[] { '5', '7', 's', 'z', '6' }) == pronoun.Length - 1 && types[defPresKey][i].ToString().StartsWith("j"))
					{
						defPres[i] = ortho_morph_szj(pronoun, types[defPresKey][i].ToString());
					}
					else
					{
						defPres[i] = pronoun + types[defPresKey][i];
					}
					// Front verbs use the same list: "kér" gives "fogok kérni" and "fogom kérni".
					indFut[i] = IFUTBACK[i] + " " + infPst;
					defFut[i] = PFUTBACK[i] + " " + infPst;

					// Past and conditional use the dictionary stem directly: "néz" gives "néztem",
					// "nézett" and "néznék".
					indPast[i] = pronoun + types[indPastKey][i];
					defPast[i] = pronoun + types[defPastKey][i];
					indCondPres[i] = pronoun + types[indCondKey][i];
					defCondPres[i] = pronoun + types[defCondKey][i];
					// The conditional past adds " volna" to the finished past form, so it must
					// come after the past has been built.
					indCondPast[i] = indPast[i] + " volna";
					defCondPast[i] = defPast[i] + " volna";

					// Same order of stem tests as in the irregular branch, but on the dictionary
					// stem: "olvas" gives "olvassak" and, for the second person, "olvass,
					// olvassál".
					if (pronoun.LastIndexOfAny(new[] { '5', '7', 's', 'z', '6' }) == pronoun.Length - 1)
					{
						indConjunctive[i] = ortho_morph_szj(pronoun, types[indImpKey][i].ToString());
						defConjunctive[i] = ortho_morph_szj(pronoun, types[defImpKey][i].ToString());
						if (i == 1)
						{
							indConjunctive[i] = ortho_morph_szj(pronoun, "j") + ", " + indConjunctive[i];
							defConjunctive[i] = ortho_morph_szj(pronoun, "d") + ", " + defConjunctive[i];
						}
					}
					else if (pronoun.EndsWith("5t") || pronoun.EndsWith("st"))
					{
						// "fest" gives "fessek", "fess, fessél" and "fesd, fessed".
						indConjunctive[i] = ortho_morph_sztj(pronoun, types[indImpKey][i].ToString());
						defConjunctive[i] = ortho_morph_sztj(pronoun, types[defImpKey][i].ToString());
						if (i == 1)
						{
							indConjunctive[i] = ortho_morph_sztj(pronoun, "j") + ", " + indConjunctive[i];
							defConjunctive[i] = ortho_morph_sztj(pronoun, "d") + ", " + defConjunctive[i];
						}
					} 
					else if (pronoun.LastIndexOfAny(new[] { 'a', 'e', 'i', 'o', 'u', 'ö', 'ü' }) == pronoun.Length - 2 && pronoun.EndsWith("t"))
					{
						// "köt" gives "kössek", "köss, kössél" and "kösd, kössed"; "fut" gives
						// "fussak".
						indConjunctive[i] = ortho_morph_shortt(pronoun, types[indImpKey][i].ToString());
						defConjunctive[i] = ortho_morph_shortt(pronoun, types[defImpKey][i].ToString());
						if (i == 1)
						{
							indConjunctive[i] = ortho_morph_shortt(pronoun, "j") + ", " + indConjunctive[i];
							defConjunctive[i] = ortho_morph_shorttd(pronoun, "d") + ", " +  defConjunctive[i];
						}
					}
					else if ((pronoun.LastIndexOfAny(new[] { 'á', 'é', 'í', 'ó', 'ú', 'ő', 'ű', 'b', 'c', 'd', 'f', 'g', 'h', 'j', 'k', 'l', 'm', 'n', 'p', 'r', 't', 'v', 'z', '0', '1', '2', '3', '4', '6', '7', '8' }, pronoun.Length - 2) == pronoun.Length - 2) && pronoun.EndsWith("t"))
					{
						// The j becomes s: "tanít" gives "tanítsak", and "épít" gives "építsek"
						// and "építs, építsél".
						indConjunctive[i] = ortho_morph_longt(pronoun, types[indImpKey][i].ToString());
						defConjunctive[i] = ortho_morph_longt(pronoun, types[defImpKey][i].ToString());
						if (i == 1)
						{
							indConjunctive[i] = ortho_morph_longt(pronoun, "j") + ", " + indConjunctive[i];
							defConjunctive[i] = ortho_morph_longt(pronoun, "jd") + ", " + defConjunctive[i];
						}
					}
					else
					{
						// "dob" gives "dobjak", "dobj, dobjál" and "dobd, dobjad".
						indConjunctive[i] = pronoun + types[indImpKey][i];
						defConjunctive[i] = pronoun + types[defImpKey][i];
						if (i == 1)
						{
							indConjunctive[i] = pronoun + "j, " + indConjunctive[i];
							defConjunctive[i] = pronoun + "d, " + defConjunctive[i];
						}
					}
				}
			}

            // The past participle is taken as the third person singular past. For example,
            // "olvasott".
            var tempdata = indPast[2].ToString();
            // Decoded here, once, because they are combined with the particle further down without
            // another decode.
            infPst = ortho_decode(infPst);
            prespart = ortho_decode(prespart);
            tempdata = ortho_decode(tempdata);

            // New arrays are made on every successful call. The indefinite arrays have six slots;
            // the definite arrays have seven, index 6 holding the -lak/-lek form.
            PresentIndefinite = new string[6];
            PresentDefinite = new string[7];
            FutureIndefinite = new string[6];
            FutureDefinite = new string[7];
            PastIndefinite = new string[6];
            PastDefinite = new string[7];
            ConditionalPresentIndefinite = new string[6];
            ConditionalPresentDefinite = new string[7];
            ConditionalPastIndefinite = new string[6];
            ConditionalPastDefinite = new string[7];
            ConjunctiveIndefinite = new string[6];
            ConjunctiveDefinite = new string[7];
            ConjugatedInfinitive = new string[6];


            // Seven passes are made. The indefinite arrays hold only six persons, so they are
            // filled only for i < 6, while the definite arrays also get index 6.
            for (int i = 0; i < 7; i++)
			{
                if (i < 6)
				{
                    // The particle is prepended before decoding and is written directly against
                    // the verb form. In the future forms it is separated by a space, if there is one.
                    PresentIndefinite[i] = ortho_decode(particle + indPres[i]);
				}
                // NA from intransitive verbs becomes an empty string.
                PresentDefinite[i] = defPres[i].ToString() == "NA" ? "" : ortho_decode(particle + defPres[i]);
                if (i < 6)
				{
                    // The particle is joined with a space: "meg" gives "meg fogok nézni"; with no
                    // particle the leading space is removed by TrimStart.
                    FutureIndefinite[i] = ortho_decode(particle + " " + indFut[i]).TrimStart();
				}
                FutureDefinite[i] = defFut[i].ToString() == "NA" ? "" : ortho_decode(particle + " " + defFut[i]).TrimStart();
                if (i < 6)
				{
                    PastIndefinite[i] = ortho_decode(particle + indPast[i]);
				}
                PastDefinite[i] = defPast[i].ToString() == "NA" ? "" : ortho_decode(particle + defPast[i]);
                if (i < 6)
				{
                    ConditionalPresentIndefinite[i] = ortho_decode(particle + indCondPres[i]);
				}
                ConditionalPresentDefinite[i] = defCondPres[i].ToString() == "NA" ? "" : ortho_decode(particle + defCondPres[i]);
                if (i < 6)
				{
                    ConditionalPastIndefinite[i] = ortho_decode(particle + indCondPast[i]);
				}
                ConditionalPastDefinite[i] = defCondPres[i].ToString() == "NA" ? "" : ortho_decode(particle + defCondPast[i]);

				// Decoding comes first, so the split below works on the finished text.
				var indconj = ortho_decode(indConjunctive[i].ToString());
				// When a conjunctive cell holds alternatives separated by ", ", the particle is
				// added in front of each alternative, not just the first.
				if (indconj.Contains(","))
				{
                    // With particle "meg", "nézz, nézzél" becomes "megnézz, megnézzél".
                    if (indconj.Split(new[] {", "}, StringSplitOptions.None).Length > 1)
                    {
                        indconj = particle + indconj.Replace(", ", ", " + particle);
                    }
                    else if (indconj.Split(new[] {", "}, StringSplitOptions.None).Length > 2)
					{
						indconj = particle + indconj.Replace(", ", ", " + particle);
					}
                    if (i < 6)
                    {
                        ConjunctiveIndefinite[i] = indconj;
                    }
				}
                else if (i < 6)
				{
                    ConjunctiveIndefinite[i] = particle + indconj;
				}
                if (i < 6 && ConjunctiveIndefinite[i] == "NA")
				{
                    ConjunctiveIndefinite[i] = "";
				}

				var defconj = ortho_decode(defConjunctive[i].ToString());
				// Intransitive definite cells get no particle, so that the "NA" check below still
				// matches.
				var paprticle = defConjunctive[i].ToString() == "NA" ? "" : particle;
				if (defconj.Contains(","))
				{
                    if (defconj.Split(new[] {", "}, StringSplitOptions.None).Length > 1)
                    {
                        defconj = paprticle + defconj.Replace(", ", ", " + paprticle);
                    }
					ConjunctiveDefinite[i] = defconj;
				} 
				else 
				{
                    ConjunctiveDefinite[i] = paprticle + defconj;
				}
                if (ConjunctiveDefinite[i] == "NA")
				{
                    ConjunctiveDefinite[i] = "";
				}
                if (i < 6)
                {
                    // Only six persons are copied; the seventh computed slot is not exposed.
                    ConjugatedInfinitive[i] = ortho_decode(particle + connjinf[i]);
                }
            }

            // The infinitive and participles were decoded before the particle is added. Any
            // particle is therefore kept exactly as passed in.
            Infinitive = particle + infPst;
            PresentParticiple = particle + prespart;
            PastParticiple = particle + tempdata;

			// For irregular verbs the returned type comes from the dictionary data, not from the
			// table or from the deduction.
			if (_irr.ContainsKey(verb))
			{
				bool v;
				return _data.GetDictionaryVerb(verb, out v).Type;
			}
			else
			{
				// For regular verbs the deduced type is returned as its int.
				return (int)type;
			}
		}

        /// <summary>
        /// All the properties below are replaced on every successful SetVerb call. They hold
        /// decoded forms with the particle already applied.
        /// </summary>
        public string Infinitive { get; private set; }
        /// <summary>
        /// Like every property here, it stays null until a SetVerb call gets past the early 0
        /// returns, since auto-properties start out null. It comes from the type's "P" root or from
        /// record field 16.
        /// </summary>
        public string PresentParticiple { get; private set; }
        /// <summary>
        /// The indefinite past third person singular, decoded, with the particle in front: "dob"
        /// gives "dobott".
        /// </summary>
        public string PastParticiple { get; private set; }
        /// <summary>
        /// Six persons, én to ők.
        /// </summary>
        public string[] PresentIndefinite { get; private set; }
        /// <summary>
        /// Seven slots; index 6 is the -lak/-lek form such as "kérlek", and every slot is an empty
        /// string for intransitive verbs.
        /// </summary>
        public string[] PresentDefinite { get; private set; }
        public string[] PastIndefinite { get; private set; }
        public string[] PastDefinite { get; private set; }
        /// <summary>
        /// "fog" forms plus the infinitive, with the particle and a space in front when one is
        /// given.
        /// </summary>
        public string[] FutureIndefinite { get; private set; }
        public string[] FutureDefinite { get; private set; }
        public string[] ConditionalPresentIndefinite { get; private set; }
        public string[] ConditionalPresentDefinite { get; private set; }
        /// <summary>
        /// Past forms followed by " volna".
        /// </summary>
        public string[] ConditionalPastIndefinite { get; private set; }
        public string[] ConditionalPastDefinite { get; private set; }
        /// <summary>
        /// The second person holds a short and a long form separated by ", ", each with the
        /// particle.
        /// </summary>
        public string[] ConjunctiveIndefinite { get; private set; }
        public string[] ConjunctiveDefinite { get; private set; }
        /// <summary>
        /// Six persons: "néz" gives néznem, nézned, néznie, néznünk, néznetek, nézniük.
        /// </summary>
        public string[] ConjugatedInfinitive { get; private set; }
    }
}
