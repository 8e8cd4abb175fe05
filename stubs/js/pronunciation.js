// Stand-in for the third-party Korean conjugation scripts (not available from any registry here):
// how a Hangul word is pronounced (liaison, nasalization, aspiration, tensing, final
// neutralization), written for Cylazo's KoreanVerbConjugator.
var pronunciation = (function () {
    // final consonant index -> initial consonant index, when it moves onto a silent initial
    var liaison = { 1: 0, 2: 1, 4: 2, 7: 3, 8: 5, 16: 6, 17: 7, 19: 9, 20: 10, 22: 12, 23: 14, 24: 15, 25: 16, 26: 17 };
    // double finals: the first part stays, the second moves (11 = silent, for h)
    var doubles = { 3: [1, 10], 5: [4, 12], 6: [4, 11], 9: [8, 0], 10: [8, 6], 11: [8, 7], 12: [8, 10], 13: [8, 16], 14: [8, 17], 15: [8, 11], 18: [17, 10] };
    // final consonant index -> the sound it is pronounced as at the end of a syllable
    var neutral = { 2: 1, 3: 1, 9: 1, 24: 1, 19: 7, 20: 7, 22: 7, 23: 7, 25: 7, 27: 7, 26: 17, 14: 17, 18: 17, 5: 4, 6: 4, 11: 8, 12: 8, 13: 8, 15: 8, 10: 16 };
    var nasal = { 1: 21, 7: 4, 17: 16 };
    var tense = { 0: 1, 3: 4, 7: 8, 9: 10, 12: 13 };
    var aspirated = { 0: 15, 3: 16, 12: 14 };

    function sound(coda) {
        return neutral[coda] === undefined ? coda : neutral[coda];
    }

    // withTensing false leaves out the tensing of consonants, which romanization does not show.
    function get_pronunciation(word, withTensing) {
        var parts = [], i;
        for (i = 0; i < word.length; i++)
            parts.push(hangeul.is_syllable(word.charAt(i)) ? hangeul.split(word.charAt(i)) : word.charAt(i));
        for (i = 0; i < parts.length - 1; i++) {
            var here = parts[i], next = parts[i + 1];
            if (typeof here === "string" || typeof next === "string" || here.coda === 0)
                continue;
            if (next.initial === hangeul.INITIAL_SILENT && here.coda !== 21) {
                if (here.coda === 27) {
                    here.coda = 0;
                } else if (doubles[here.coda] !== undefined) {
                    next.initial = doubles[here.coda][1];
                    here.coda = doubles[here.coda][0];
                } else {
                    next.initial = liaison[here.coda];
                    here.coda = 0;
                }
            } else if (here.coda === 27 && aspirated[next.initial] !== undefined) {
                next.initial = aspirated[next.initial];
                here.coda = 0;
            } else if ((next.initial === 2 || next.initial === 6) && nasal[sound(here.coda)] !== undefined) {
                here.coda = nasal[sound(here.coda)];
            } else if (withTensing && tense[next.initial] !== undefined && (sound(here.coda) === 1 || sound(here.coda) === 7 || sound(here.coda) === 17)) {
                next.initial = tense[next.initial];
            }
        }
        var result = "";
        for (i = 0; i < parts.length; i++)
            result += typeof parts[i] === "string" ? parts[i] : hangeul.join(parts[i].initial, parts[i].vowel, sound(parts[i].coda));
        return result;
    }

    return { get_pronunciation: get_pronunciation };
})();
