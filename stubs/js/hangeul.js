// Stand-in for the third-party Korean conjugation scripts (not available from any registry here):
// Hangul syllable decomposition and composition, written for Cylazo's KoreanVerbConjugator.
var hangeul = (function () {
    var first = 0xAC00, last = 0xD7A3, vowels = 21, codas = 28;

    function is_syllable(character) {
        var code = character.charCodeAt(0);
        return code >= first && code <= last;
    }

    // Returns the indexes of a syllable's initial consonant, vowel and final consonant (coda).
    function split(character) {
        var code = character.charCodeAt(0) - first;
        return { initial: Math.floor(code / (vowels * codas)), vowel: Math.floor((code % (vowels * codas)) / codas), coda: code % codas };
    }

    function join(initial, vowel, coda) {
        return String.fromCharCode(first + (initial * vowels + vowel) * codas + coda);
    }

    function last_syllable(text) {
        return split(text.charAt(text.length - 1));
    }

    // Replaces the last syllable of the text by the syllable made of the given parts.
    function set_last(text, initial, vowel, coda) {
        return text.substring(0, text.length - 1) + join(initial, vowel, coda);
    }

    return {
        CODA_N: 4, CODA_L: 8, CODA_B: 17, CODA_SS: 20,
        INITIAL_SILENT: 11,
        is_syllable: is_syllable,
        split: split,
        join: join,
        last_syllable: last_syllable,
        set_last: set_last,
        has_coda: function (text) { return last_syllable(text).coda !== 0; },
        // Adds a final consonant to the last syllable, which must have none.
        add_coda: function (text, coda) {
            var parts = last_syllable(text);
            return set_last(text, parts.initial, parts.vowel, coda);
        }
    };
})();
