/*
 * Checks the Korean verb conjugator's forms, pronunciations and romanizations for stems with and
 * without a final consonant. Each test conjugates a dictionary form ending in 다, wraps the result
 * in KoreanResult and picks tenses out by ConjugationName.
 */
using System.Linq;
using Cylazo.Conjugator.Languages.KoreanUtils;
using Cylazo.Conjugator.Model.Korean;
using Xunit;

namespace Cylazo.Tests
{
    public class KoreanTests
    {
        [Fact]
        public void ConjugatesStemsWithAndWithoutFinalConsonant()
        {
            var conjugator = new KoreanVerbConjugator();
            var eat = new KoreanResult(conjugator.Conjugate("먹다", true));
            Assert.Equal("regular verb", eat.VerbType);
            // Single throws when no tense, or more than one, carries the name, so a renamed or
            // duplicated conjugation fails the test instead of comparing some other form.
            string Form(KoreanResult r, string name) => r.Tenses.Single(t => t.ConjugationName == name).Conjugated;
            Assert.Equal("먹어요", Form(eat, "declarative present informal high"));
            Assert.Equal("먹었어요", Form(eat, "declarative past informal high"));
            Assert.Equal("먹습니다", Form(eat, "declarative present formal high"));
            var present = eat.Tenses.Single(t => t.ConjugationName == "declarative present informal high");
            // The pronunciation carries the final ㄱ of 먹 into the next syllable, so 먹어요 is read
            // 머거요, and the expected romanization matches that pronounced form.
            Assert.Equal(("머거요", "meogeoyo"), (present.Pronounciation, present.Romanized));
            // Skip(1) leaves out the first tense, so the remaining names must equal the values of
            // Constants.KoreanTenses, in the same order.
            Assert.Equal(Constants.KoreanTenses.Values, eat.Tenses.Skip(1).Select(t => t.ConjugationName));
            // 가다 has a vowel-final stem: 가+아요 merges into 가요, 가+았 into 갔, the formal takes ㅂ니다
            // instead of 습니다, and the future adds ㄹ 거예요.
            var go = new KoreanResult(conjugator.Conjugate("가다", true));
            Assert.Equal("가요", Form(go, "declarative present informal high"));
            Assert.Equal("갔어요", Form(go, "declarative past informal high"));
            Assert.Equal("갑니다", Form(go, "declarative present formal high"));
            Assert.Equal("갈 거예요", Form(go, "declarative future informal high"));
        }

        [Fact]
        public void VowelContractionsAreMarked()
        {
            var conjugator = new KoreanVerbConjugator();
            string Present(string verb) => new KoreanResult(conjugator.Conjugate(verb, true)).Tenses.Single(t => t.ConjugationName == "declarative present informal high").Conjugated;
            // Each stem vowel contracts with the ending: 오+아 gives 와, 주+어 gives 줘, 시+어 gives 셔, 하
            // becomes 해, and ㅡ drops, as in 쓰 to 써 and 바쁘 to 바빠.
            Assert.Equal(new[] { "와요", "줘요", "마셔요", "해요", "써요", "바빠요" }, new[] { "오다", "주다", "마시다", "하다", "쓰다", "바쁘다" }.Select(Present));
            var come = new KoreanResult(conjugator.Conjugate("오다", true)).Tenses.Single(t => t.ConjugationName == "past base");
            // Color gives "+" for the contracted past base of 오다 and an empty string for 먹다, whose
            // stem takes the ending without contraction.
            Assert.Equal("+", come.Color());
            var eat = new KoreanResult(conjugator.Conjugate("먹다", true)).Tenses.Single(t => t.ConjugationName == "past base");
            Assert.Equal("", eat.Color());
            // 먹었습니다 is read 머걷씀니다: the ㄱ moves on, the final ㅆ is read as ㄷ, 습 is tensed to 씀 and
            // ㅂ before 니 is nasalized to ㅁ.
            Assert.Equal("머걷씀니다", new KoreanResult(conjugator.Conjugate("먹다", true)).Tenses.Single(t => t.ConjugationName == "declarative past formal high").Pronounciation);
        }
    }
}
