/*
 * A kept word list, read whole and extended one word at a time.
 */
using System.Collections.Generic;

namespace ReSpeller.SpellEngine.Dictionaries
{
  public interface IDictionaryStorage
  {
    IEnumerable<string> GetContent();
    void AddWord(string word);
  }
}
