/*
 * Says whether one word is spelled right, and lists replacements for it.
 */
using System.Collections.Generic;

namespace ReSpeller.SpellEngine
{
  public interface ISpellChecker
  {
    bool CheckWordSpelling(string word);
    List<string> Suggestions(string word);
  }
}
