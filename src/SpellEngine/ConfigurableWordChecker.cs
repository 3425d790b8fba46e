using System;
using System.Collections.Generic;
using System.Linq;
using ReSpeller.SpellEngine.Dictionaries;

namespace ReSpeller.SpellEngine
{
  /// <summary>
  /// Checks a word against several dictionaries, following the rules of its config.
  /// </summary>
  public class ConfigurableWordChecker
  {
    private readonly List<ILanguageDictionary> myDictionaries;
    private readonly SpellCheckerConfig myConfig = new SpellCheckerConfig();

    public ConfigurableWordChecker(List<ILanguageDictionary> dictionaries)
    {
      myDictionaries = dictionaries;
    }

    public SpellCheckerConfig Config
    {
      get { return myConfig; }
    }

    /// <summary>
    /// Words shorter than MinWordLength count as correct. With SplitInPairs an unknown word is
    /// still correct when it splits into two known words of at least MinWordLength, as
    /// "printername" does.
    /// </summary>
    public bool Check(string word)
    {
      if (word.Length < myConfig.MinWordLength || IsKnown(word))
      {
        return true;
      }
      if (!myConfig.SplitInPairs)
      {
        return false;
      }
      var minPartLength = Math.Max(1, myConfig.MinWordLength);
      for (var i = minPartLength; i <= word.Length - minPartLength; i++)
      {
        if (IsKnown(word.Substring(0, i)) && IsKnown(word.Substring(i)))
        {
          return true;
        }
      }
      return false;
    }

    private bool IsKnown(string word)
    {
      return myDictionaries.Any(dictionary => dictionary.Check(word));
    }
  }
}
