// Stand-in for the third-party Korean conjugation scripts (not available from any registry here):
// Revised Romanization of a Hangul word from its pronunciation, written for Cylazo's
// KoreanVerbConjugator.
var romanization = (function () {
    var initials = ["g", "kk", "n", "d", "tt", "r", "m", "b", "pp", "s", "ss", "", "j", "jj", "ch", "k", "t", "p", "h"];
    var vowels = ["a", "ae", "ya", "yae", "eo", "e", "yeo", "ye", "o", "wa", "wae", "oe", "yo", "u", "wo", "we", "wi", "yu", "eu", "ui", "i"];
    var codas = ["", "k", "k", "k", "n", "n", "n", "t", "l", "k", "m", "l", "l", "l", "p", "l", "m", "p", "p", "t", "t", "ng", "t", "t", "k", "t", "p", "t"];

    function romanize(word) {
        var spoken = pronunciation.get_pronunciation(word, false), result = "", previousCoda = 0;
        for (var i = 0; i < spoken.length; i++) {
            var character = spoken.charAt(i);
            if (!hangeul.is_syllable(character)) {
                result += character;
                previousCoda = 0;
                continue;
            }
            var parts = hangeul.split(character);
            result += (parts.initial === 5 && previousCoda === 8 ? "l" : initials[parts.initial]) + vowels[parts.vowel] + codas[parts.coda];
            previousCoda = parts.coda;
        }
        return result;
    }

    return { romanize: romanize };
})();
