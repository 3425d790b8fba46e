/*
 * Exercises SpellChecker through Checkers, which stores the settings and calls UpdateConfig. The
 * tests cover dictionary checks, settings changes read again by UpdateConfig, the MinWordLength
 * bounds on whole words and on pair halves, suggestion filtering, and added words. An added word
 * has to be known at once and also by a fresh checker, which reads it back from its list file.
 */
using System;
using System.IO;
using System.Linq;
using JetBrains.Application.Settings.Store.Implementation;
using ReSpeller.Settings;
using ReSpeller.SpellEngine;
using Xunit;

namespace ReSpeller.Tests
{
  public class SpellCheckerTests
  {
    [Fact]
    public void CheckWordSpelling_AsksTheDictionary()
    {
      using (var checker = Checkers.Create(new ReSpellerSettings()))
      {
        Assert.True(checker.CheckWordSpelling("world"));
        // A word with an apostrophe is taken whole by the dictionary.
        Assert.True(checker.CheckWordSpelling("don't"));
        Assert.False(checker.CheckWordSpelling("Helo"));
      }
    }

    [Fact]
    public void UpdateConfig_NextCheckFollowsTheStoredSettings()
    {
      var store = new SettingsStore();
      using (var checker = Checkers.Create(store))
      {
        Assert.False(checker.CheckWordSpelling("Helo"));
        // Under the defaults, MinWordLength 3 with pairs on, printerqueue splits into printer and
        // queue.
        Assert.True(checker.CheckWordSpelling("printerqueue"));

        store.SetKey(new ReSpellerSettings { MinWordLength = 5, SplitInPairs = false });
        checker.UpdateConfig();

        // Helo has 4 letters, fewer than 5, so it counts as correct without a lookup.
        Assert.True(checker.CheckWordSpelling("Helo"));
        Assert.False(checker.CheckWordSpelling("printerqueue"));
      }
    }

    [Fact]
    public void CheckWordSpelling_MinWordLengthBoundsWordsAndPairParts()
    {
      using (var checker = Checkers.Create(new ReSpellerSettings { MinWordLength = 4 }))
      {
        // Xqz has 3 letters, below 4, so it passes unchecked.
        Assert.True(checker.CheckWordSpelling("Xqz"));
        Assert.False(checker.CheckWordSpelling("Helo"));
        // The only split is a plus printer, and a 1-letter half is below the 4-letter minimum for
        // a part; with MinWordLength 1 the split at 1 is tried and accepted.
        Assert.False(checker.CheckWordSpelling("aprinter"));
      }
      using (var checker = Checkers.Create(new ReSpellerSettings { MinWordLength = 1 }))
      {
        Assert.True(checker.CheckWordSpelling("aprinter"));
      }
    }

    [Fact]
    public void Suggestions_DropCaseOnlyRepeatsAndKeepTheWordsStyle()
    {
      using (var checker = Checkers.Create(new ReSpellerSettings()))
      {
        Assert.Contains("Hello", checker.Suggestions("Helo"));
        Assert.Contains("HELLO", checker.Suggestions("HELO"));
        var suggestions = checker.Suggestions("paris");
        Assert.NotEmpty(suggestions);
        // Case-only repeats of paris, such as Paris, are dropped, and the rest are lower-cased to
        // match the word.
        Assert.DoesNotContain(suggestions, s => s.ToLower() == "paris");
        Assert.All(suggestions, s => Assert.Equal(s.ToLower(), s));
      }
    }

    [Fact]
    public void AddWordToUserDict_KnownAtOnceAndAfterTheNextStart()
    {
      AssertAddedWordIsKnownAndStored((checker, word) => checker.AddWordToUserDict(word),
        Path.Combine(Constants.UserDictDir, "en_us.user.txt"));
    }

    [Fact]
    public void AddWordToCustomDict_KnownAtOnceAndAfterTheNextStart()
    {
      AssertAddedWordIsKnownAndStored((checker, word) => checker.AddWordToCustomDict(word),
        Path.Combine(Constants.MainDictDir, "en_us.internal.txt"));
    }

    private static void AssertAddedWordIsKnownAndStored(Action<SpellChecker, string> add, string listFile)
    {
      var word = NewWord();
      using (var checker = Checkers.Create(new ReSpellerSettings()))
      {
        Assert.False(checker.CheckWordSpelling(word));
        add(checker, word);
        Assert.True(checker.CheckWordSpelling(word));
      }
      // A new checker loads the word from the list file, so this proves it was stored.
      using (var checker = Checkers.Create(new ReSpellerSettings()))
      {
        Assert.True(checker.CheckWordSpelling(word));
      }
      Assert.Contains(word, File.ReadAllLines(listFile));
    }

    /// <summary>
    /// A word no dictionary knows, new for each run.
    /// </summary>
    private static string NewWord()
    {
      // Each hex digit maps to a letter from q to z: '0' is 48, 48 % 10 = 8, giving 'y'; 'a' is
      // 97, giving 'x'.
      return new string(Guid.NewGuid().ToString("N").Select(c => (char)('q' + c % 10)).ToArray());
    }
  }
}
