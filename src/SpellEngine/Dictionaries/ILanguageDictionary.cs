/*
 * One language's checks and suggestions; ConfigurableWordChecker accepts words any dictionary
 * knows.
 */
using System.Collections.Generic;

namespace ReSpeller.SpellEngine.Dictionaries
{
  public interface ILanguageDictionary
  {
    string Language { get; }
    bool Check(string word);
    List<string> Suggests(string word);
  }
}
