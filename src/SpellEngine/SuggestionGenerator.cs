/*
 * Turns a word or identifier into ranked respelled candidates. The text is split into parts. A
 * word part that fails the spell check is replaced by its all-letter suggestions, while non-word
 * parts and correct words stay as they are. Each option gets a weight from its rank, and
 * GenerateMixes joins every combination of the parts. Duplicates are dropped and the results are
 * sorted by weight from highest to lowest.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using JetBrains.Application;

namespace ReSpeller.SpellEngine
{

  [ShellComponent]
  public class SuggestionGenerator
  {
    private readonly ISpellChecker myChecker;

    public SuggestionGenerator(ISpellChecker checker)
    {
      myChecker = checker;
    }

    public List<string> GenerateForWord(string word)
    {
      return myChecker.Suggestions(word);
    }

    public List<string> Generate(string text)
    {
      return Generate(TextSplitter.Split(text));
    }

    /// <summary>
    /// Each inner name is wrapped as prefix + name + suffix.
    /// </summary>
    public List<string> Generate(List<TextPart> innerNameParts, string prefix, string suffix)
    {
      var innerNames = Generate(innerNameParts);
      return innerNames.Select(s => prefix + s + suffix).ToList();
    }

    /// <summary>
    /// Equality and hash look only at Text, so Distinct merges combinations that spell the same
    /// text whatever their weights.
    /// </summary>
    private class TextWeight
    {
      public string Text;
      public double Weight;

      public bool Equals(TextWeight other)
      {
        if (ReferenceEquals(null, other))
        {
          return false;
        }
        if (ReferenceEquals(this, other))
        {
          return true;
        }
        return Equals(other.Text, Text);
      }

      public override bool Equals(object obj)
      {
        if (ReferenceEquals(null, obj))
        {
          return false;
        }
        if (ReferenceEquals(this, obj))
        {
          return true;
        }
        if (obj.GetType() != typeof(TextWeight))
        {
          return false;
        }
        return Equals((TextWeight)obj);
      }

      public override int GetHashCode()
      {
        return Text?.GetHashCode() ?? 0;
      }
    }

    /// <summary>
    /// Builds the cross product from right to left: the last column is returned as the same list,
    /// and each earlier column prefixes its options to every later mix and multiplies the weights.
    /// An empty column empties the whole result, and an empty input gives an empty list.
    /// </summary>
    private static List<TextWeight> GenerateMixes(List<List<TextWeight>> variants, int columnIndex = 0)
    {
      if (columnIndex >= variants.Count)
      {
        return new List<TextWeight>();
      }
      if (columnIndex == variants.Count - 1)
      {
        return variants.Last();
      }
      var nextMixes = GenerateMixes(variants, columnIndex + 1);
      var curVariants = variants[columnIndex];
      var res = curVariants.SelectMany(curPart => nextMixes, 
        (curPart, nextMix) => new TextWeight { Text = curPart.Text + nextMix.Text, Weight = curPart.Weight * nextMix.Weight });
      return res.ToList();
    }

    public List<string> Generate(List<TextPart> parts)
    {
      // A misspelled part with no all-letter suggestion gets an empty list, so Generate then
      // returns no candidates at all.
      var variants = parts.Select(part => new { part, isNotWordOrCorrect = part.Type == TextPartType.NotAWord || myChecker.CheckWordSpelling(part.Text) })
                          .Select(c => !c.isNotWordOrCorrect ? myChecker.Suggestions(c.part.Text).Where(text => text.All(char.IsLetter)).Select(text => new TextWeight { Text = text }).ToList() 
                                                             : new List<TextWeight> { new TextWeight { Text = c.part.Text } })
                          .ToList();

      foreach (var v in variants)
      {
        for (var i = 0; i < v.Count; i++)
        {
          // Weights fall by rank: with four options they are 1, 0.75, 0.5 and 0.25, and a single
          // option gets 1. For options [x, y] followed by [z], "xz" weighs 1 and "yz" weighs 0.5.
          v[i].Weight = 1.0 - i * (1.0 / v.Count);
        }
      }
      var mixes = GenerateMixes(variants);
      // Distinct keeps the first occurrence, so a merged text keeps the weight of the earliest
      // combination.
      mixes = mixes.Distinct().ToList();
      // The comparer orders by weight, highest first. List.Sort is not stable, so candidates with
      // equal weights can come out in any order.
      mixes.Sort((textWeight1, textWeight2) => Math.Sign(textWeight2.Weight - textWeight1.Weight));
      return mixes.Select(t => t.Text).ToList();
    }

  }
}
