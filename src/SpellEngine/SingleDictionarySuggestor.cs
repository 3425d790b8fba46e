using System.Collections.Generic;
using ReSpeller.SpellEngine.Dictionaries;

namespace ReSpeller.SpellEngine
{
  public class SingleDictionarySuggestor : IWordSuggestor
  {
    private readonly ILanguageDictionary myDictionary;

    public SingleDictionarySuggestor(ILanguageDictionary dictionary)
    {
      myDictionary = dictionary;
    }

    /// <summary>
    /// The dictionary's suggestions without case-only repeats, in the word's naming style.
    /// </summary>
    public List<string> Suggest(string word)
    {
      return SuggestFilter.Filter(word, myDictionary.Suggests(word));
    }
  }
}
