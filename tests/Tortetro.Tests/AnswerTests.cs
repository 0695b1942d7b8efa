/*
 * Checks how a GlossarEntry judges quiz answers and reads back its extensions. Each test gets a
 * fresh entry with an English and a German word, because xUnit makes a new instance per test. The
 * answer check runs twice: before and after the trainer's case flag is switched on the shared
 * configuration. The extension getters are probed with indexes inside and past the stored ones.
 */
using System;
using System.IO;
using Xunit;

namespace Tortetro.Tests
{
    public class AnswerTests : IDisposable
    {
        private readonly string temp = TestSupport.Isolate("answer");
        private readonly CONFIGURATION config;
        private readonly GlossarEntry entry;

        public AnswerTests()
        {
            config = Module1.LoadUserSettings();
            // As Glossar._GetEntryFromRow builds it: the words as _AddEntry stores them, the
            // extensions without their marker.
            entry = new GlossarEntry(config);
            entry.AddLanguage("Englisch", Module1._DeleteStupidSpaces("café", config));
            entry.AddLanguage("Deutsch", Module1._DeleteStupidSpaces("Haus", config));
            // The arguments are language index, extension type, text and comment. Language 1
            // (Deutsch) gets types 1, 2 and 3 in this order, which GetExtensionType(1, 1) == 2
            // relies on.
            entry.AddExtension(1, 1, "Gebäude", "Synonym");
            entry.AddExtension(1, 2, "Zelt", "");
            entry.AddExtension(1, 3, "Hütte", "");
        }

        public void Dispose()
        {
            // A failed delete is ignored, so cleanup cannot turn a test result into an error.
            try { Directory.Delete(temp, true); } catch (Exception) { }
        }

        [Fact]
        public void AnswerIsCheckedAgainstWordAndSynonymsAsTheTrainerSettingsSay()
        {
            Assert.False(config.TRAINER[0].QUERRY_CASESENSITIV);
            Assert.True(entry.IsVocableAnswerCorrect(1, "Haus"));
            Assert.True(entry.IsVocableAnswerCorrect(1, "haus"));
            // Only the type 1 extension is accepted as an answer; Zelt (type 2) and Hütte (type 3)
            // are refused below.
            Assert.True(entry.IsVocableAnswerCorrect(1, "gebäude"));
            Assert.True(entry.IsVocableAnswerCorrect(0, "Café"));
            Assert.False(entry.IsVocableAnswerCorrect(1, "Zelt"));
            Assert.False(entry.IsVocableAnswerCorrect(1, "Hütte"));
            Assert.False(entry.IsVocableAnswerCorrect(1, "Baum"));
            // An answer is checked only against the asked language, so the German word is wrong
            // for language 0.
            Assert.False(entry.IsVocableAnswerCorrect(0, "Haus"));

            // The entry is expected to read the flag at each check, so switching it after the
            // entry was built changes the results.
            config.TRAINER[0].QUERRY_CASESENSITIV = true;
            Assert.True(entry.IsVocableAnswerCorrect(1, "Haus"));
            Assert.False(entry.IsVocableAnswerCorrect(1, "haus"));
            Assert.True(entry.IsVocableAnswerCorrect(1, "Gebäude"));
            Assert.False(entry.IsVocableAnswerCorrect(1, "gebäude"));
            Assert.False(entry.IsVocableAnswerCorrect(0, "Café"));
        }

        [Fact]
        public void ExtensionIndexPastTheEndGivesZeroOrEmptyText()
        {
            // Language 0 has no extensions. Any index past the last one gives 0 or an empty string
            // rather than an exception: with three extensions, index 3 is the first past the end.
            Assert.Equal(0, entry.GetExtensionCount(0));
            Assert.Equal(0, entry.GetExtensionType(0, 0));
            Assert.Equal("", entry.GetExtensionEntry(0, 0));
            Assert.Equal("", entry.GetExtensionComment(0, 0));
            Assert.Equal(3, entry.GetExtensionCount(1));
            Assert.Equal(2, entry.GetExtensionType(1, 1));
            Assert.Equal("Synonym", entry.GetExtensionComment(1, 0));
            Assert.Equal(0, entry.GetExtensionType(1, 3));
            Assert.Equal("", entry.GetExtensionEntry(1, 3));
            Assert.Equal("", entry.GetExtensionComment(1, 3));
        }
    }
}
