/*
 * Checks that SuggestionGenerator fixes misspelled parts of an identifier, puts the best name
 * first, returns an already correct name alone and keeps the given prefix and suffix around the
 * fix.
 */
using ReSpeller.Settings;
using ReSpeller.SpellEngine;
using Xunit;

namespace ReSpeller.Tests
{
  public class SuggestionGeneratorTests
  {
    [Fact]
    public void Generate_ReplacesMisspelledPartsBestFirst()
    {
      using (var checker = Checkers.Create(new ReSpellerSettings()))
      {
        var generator = new SuggestionGenerator(checker);

        Assert.Equal("GetValue", generator.Generate("GetVlaue")[0]);
        Assert.Equal(new[] { "GetValue" }, generator.Generate("GetValue"));
        // The m_ prefix and the 2 suffix wrap the corrected part unchanged.
        Assert.Equal("m_Value2", generator.Generate(TextSplitter.Split("Vlaue"), "m_", "2")[0]);
        Assert.Contains("Value", generator.GenerateForWord("Vlaue"));
      }
    }
  }
}
