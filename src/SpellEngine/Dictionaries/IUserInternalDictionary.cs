/*
 * A language dictionary that can also take words into its user or internal list.
 */
using System;

namespace ReSpeller.SpellEngine.Dictionaries
{
  public interface IUserInternalDictionary : ILanguageDictionary, IDisposable
  {
    void AddToUserDict(string word);
    void AddToInternalDict(string word);
  }
}
