/*
 * Lists replacements for a word; SingleDictionarySuggestor asks one dictionary, then filters.
 */
using System.Collections.Generic;

namespace ReSpeller.SpellEngine
{
  public interface IWordSuggestor
  {
    List<string> Suggest(string word);
  }
}
