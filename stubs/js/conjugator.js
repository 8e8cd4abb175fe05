// Stand-in for the third-party Korean conjugation scripts (not available from any registry here):
// conjugates regular Korean verbs into the tenses that Cylazo's KoreanUtils/Constants.cs names and
// hands the result on as JSON. Irregular verbs are conjugated as if they were regular.
var conjugator = (function () {
    // vowel + a/eo -> contracted vowel (indexes of hangeul vowels); -1 drops the ending's vowel
    var contractions = { 0: -1, 1: -1, 4: -1, 5: -1, 6: -1, 8: 9, 13: 14, 20: 6, 11: 10 };

    function stem_of(infinitive) {
        return infinitive.substring(0, infinitive.length - 1);
    }

    function bright(stem) {
        var vowel = hangeul.last_syllable(stem).vowel;
        return vowel === 0 || vowel === 2 || vowel === 8;
    }

    // The a/eo form ("infinitive" of Korean grammar), with the reasons for its shape.
    function base(stem) {
        var parts = hangeul.last_syllable(stem);
        if (parts.coda !== 0)
            return { text: stem + (bright(stem) ? "아" : "어"), reasons: [] };
        if (parts.initial === 18 && parts.vowel === 0)
            return { text: hangeul.set_last(stem, 18, 1, 0), reasons: ["contraction (하 + 여 -> 해)"] };
        if (parts.vowel === 18) {
            var before = stem.length > 1 && bright(stem.substring(0, stem.length - 1));
            return { text: hangeul.set_last(stem, parts.initial, before ? 0 : 4, 0), reasons: ["contraction (ㅡ dropped)"] };
        }
        var merged = contractions[parts.vowel];
        if (merged === undefined)
            return { text: stem + "어", reasons: [] };
        if (merged === -1)
            return { text: stem, reasons: ["contraction (vowel merged)"] };
        return { text: hangeul.set_last(stem, parts.initial, merged, 0), reasons: ["contraction (vowels joined)"] };
    }

    // withCoda is added after a final consonant; otherwise coda becomes the final consonant (if
    // any) and rest follows.
    function after(stem, withCoda, coda, rest) {
        if (hangeul.has_coda(stem))
            return stem + withCoda;
        return (coda ? hangeul.add_coda(stem, coda) : stem) + rest;
    }

    function forms(infinitive) {
        var stem = stem_of(infinitive), infinitiveForm = base(stem), past = hangeul.add_coda(infinitiveForm.text, hangeul.CODA_SS);
        var future = after(stem, "을", hangeul.CODA_L, "");
        var i = infinitiveForm.text, r = infinitiveForm.reasons;
        return [
            ["Infinitive", i, r],
            ["declarative present informal low", i, r],
            ["declarative present informal high", i + "요", r],
            ["declarative present formal low", after(stem, "는다", hangeul.CODA_N, "다"), []],
            ["declarative present formal high", after(stem, "습니다", hangeul.CODA_B, "니다"), []],
            ["past base", past, r],
            ["declarative past informal low", past + "어", r],
            ["declarative past informal high", past + "어요", r],
            ["declarative past formal low", past + "다", r],
            ["declarative past formal high", past + "습니다", r],
            ["future base", future, []],
            ["declarative future informal low", future + " 거야", []],
            ["declarative future informal high", future + " 거예요", []],
            ["declarative future formal low", future + " 것이다", []],
            ["declarative future formal high", future + " 것입니다", []],
            ["declarative future conditional informal low", stem + "겠어", []],
            ["declarative future conditional informal high", stem + "겠어요", []],
            ["declarative future conditional formal low", stem + "겠다", []],
            ["declarative future conditional formal high", stem + "겠습니다", []],
            ["inquisitive present informal low", i + "?", r],
            ["inquisitive present informal high", i + "요?", r],
            ["inquisitive present formal low", stem + "니?", []],
            ["inquisitive present formal high", after(stem, "습니까?", hangeul.CODA_B, "니까?"), []],
            ["inquisitive past informal low", past + "어?", r],
            ["inquisitive past informal high", past + "어요?", r],
            ["inquisitive past formal low", past + "니?", r],
            ["inquisitive past formal high", past + "습니까?", r],
            ["imperative present informal low", i, r],
            ["imperative present informal high", i + "요", r],
            ["imperative present formal low", i + "라", r],
            ["imperative present formal high", after(stem, "으십시오", 0, "십시오"), []],
            ["propositive present informal low", i, r],
            ["propositive present informal high", i + "요", r],
            ["propositive present formal low", stem + "자", []],
            ["propositive present formal high", after(stem, "읍시다", hangeul.CODA_B, "시다"), []],
            ["connective if", after(stem, "으면", 0, "면"), []],
            ["connective and", stem + "고", []],
            ["nominal ing", stem + "기", []]
        ];
    }

    function quote(text) {
        return "\"" + text.replace(/\\/g, "\\\\").replace(/"/g, "\\\"") + "\"";
    }

    function conjugate_json(infinitive, regular, callback) {
        var items = ["{\"type\":\"verb_type\",\"value\":\"regular verb\"}"], all = forms(infinitive);
        for (var n = 0; n < all.length; n++) {
            var reasons = [];
            for (var k = 0; k < all[n][2].length; k++)
                reasons.push(quote(all[n][2][k]));
            items.push("{\"type\":\"conjugation\",\"infinitive\":" + quote(infinitive)
                + ",\"conjugation_name\":" + quote(all[n][0])
                + ",\"conjugated\":" + quote(all[n][1])
                + ",\"pronunciation\":" + quote(pronunciation.get_pronunciation(all[n][1], true))
                + ",\"romanized\":" + quote(romanization.romanize(all[n][1]))
                + ",\"reasons\":[" + reasons.join(",") + "]}");
        }
        callback("[" + items.join(",") + "]");
    }

    return { conjugate_json: conjugate_json };
})();
