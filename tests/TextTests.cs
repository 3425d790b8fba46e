/*
 * Tests TextSplitter, SuggestFilter and the F helper. Text breaks at camel-case humps and
 * non-letters, each part carrying its type and inclusive start and end indices. Suggestions that
 * differ from the origin only in case are dropped, and the rest take the origin's style.
 */
using System.Linq;
using ReSpeller.SpellEngine;
using ReSpeller.Util;
using Xunit;

namespace ReSpeller.Tests
{
  public class TextTests
  {
    [Theory]
    [InlineData("XMLParser2", "XML|Parser|2")]
    [InlineData("getValue", "get|Value")]
    [InlineData("don't_stop", "don't|_|stop")]
    [InlineData("x", "x")]
    [InlineData("", "")]
    public void Split_BreaksAtCamelCaseAndNonLetters(string text, string parts)
    {
      Assert.Equal(parts, string.Join("|", TextSplitter.Split(text).Select(p => p.Text)));
    }

    [Fact]
    public void Split_GivesTypesAndInclusiveIndices()
    {
      var parts = TextSplitter.Split("XMLParser2");

      Assert.Equal("Word Word NotAWord", string.Join(" ", parts.Select(p => p.Type)));
      // Ends are inclusive: XML runs from 0 to 2, Parser from 3 to 8, and 2 from 9 to 9.
      Assert.Equal(new[] { 0, 3, 9 }, parts.Select(p => p.Start));
      Assert.Equal(new[] { 2, 8, 9 }, parts.Select(p => p.End));
    }

    [Theory]
    [InlineData("HELO", "HELLO|HELP")]
    [InlineData("Helo", "Hello|Help")]
    [InlineData("helo", "hello|help")]
    public void Filter_DropsCaseOnlyRepeatsAndRestyles(string origin, string filtered)
    {
      // HeLo is dropped as a case-only repeat of the origin; hello and Help take the origin's
      // casing.
      Assert.Equal(filtered, string.Join("|", SuggestFilter.Filter(origin, new[] { "hello", "HeLo", "Help" })));
    }

    [Fact]
    public void F_FormatsLikeStringFormat()
    {
      Assert.Equal("3x", "{0}x".F(3));
    }
  }
}
