/*
 * Wraps a WeCantSpell.Hunspell WordList loaded from an affix file and a dictionary file, and
 * passes checks, suggestions and added words straight to it.
 */
using System.Collections.Generic;
using System.Linq;
using WeCantSpell.Hunspell;

namespace ReSpeller.SpellEngine.Dictionaries
{
  public class HunspellEngine : IDictionaryEngine
  {
    private readonly WordList myWordList;

    public HunspellEngine(string affixFile, string dictionaryFile)
    {
      // CreateFromFiles takes the dictionary file first, the reverse of this constructor's
      // parameter order.
      myWordList = WordList.CreateFromFiles(dictionaryFile, affixFile);
    }

    public bool Check(string word)
    {
      return myWordList.Check(word);
    }

    public List<string> Suggest(string word)
    {
      // ToList gives the caller a list of its own.
      return myWordList.Suggest(word).ToList();
    }

    public void Add(string word)
    {
      myWordList.Add(word);
    }

    public void AddRange(IEnumerable<string> words)
    {
      foreach (var word in words)
      {
        Add(word);
      }
    }

    /// <summary>
    /// The word list is managed memory, so there is nothing to release.
    /// </summary>
    public void Dispose()
    {
    }
  }
}
