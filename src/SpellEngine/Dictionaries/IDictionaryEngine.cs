using System;
using System.Collections.Generic;

namespace ReSpeller.SpellEngine.Dictionaries
{
  public interface IDictionaryEngine : IDisposable
  {
    bool Check(string word);
    List<string> Suggest(string word);

    /// <summary>
    /// Adds a word that Check accepts at once. It is not stored.
    /// </summary>
    void Add(string word);
    void AddRange(IEnumerable<string> words);
  }
}
