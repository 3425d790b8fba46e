/*
 * Merges a user word storage and an internal word storage into one dictionary engine so that
 * checks and suggestions see the words of both. The constructor copies each storage's current
 * content into the engine, and each add method writes to one storage and then to the engine so the
 * word counts at once. Dispose releases only the engine and leaves both storages alone.
 */
using System;
using System.Collections.Generic;

namespace ReSpeller.SpellEngine.Dictionaries
{
  public class UserInternalDictionary : IUserInternalDictionary, ILanguageDictionary, IDisposable
  {
    private readonly IDictionaryEngine myEngine;
    private readonly string myLanguage;
    private readonly IDictionaryStorage myUserStorage;
    private readonly IDictionaryStorage myInternalStorage;
    
    public UserInternalDictionary(IDictionaryEngine engine, string language, 
      IDictionaryStorage userStorage, IDictionaryStorage internalStorage)
    {
      myEngine = engine;
      myLanguage = language;
      myUserStorage = userStorage;
      myInternalStorage = internalStorage;

      // The user words go in first, then the internal words; a word present in both storages is
      // handed to the engine twice.
      myEngine.AddRange(myUserStorage.GetContent());
      myEngine.AddRange(myInternalStorage.GetContent());
    }

    public void Dispose()
    {
      myEngine.Dispose();
    }

    public string Language
    {
      get { return myLanguage; }
    }

    public IDictionaryEngine Engine
    {
      get { return myEngine; }
    }
    
    public bool Check(string word)
    {
      return myEngine.Check(word);
    }
    
    public List<string> Suggests(string word)
    {
      return myEngine.Suggest(word);
    }

    /// <summary>
    /// The storage is written before the engine, so if AddWord throws, the engine never receives
    /// the word.
    /// </summary>
    public void AddToUserDict(string word)
    {
      myUserStorage.AddWord(word);
      myEngine.Add(word);
    }

    /// <summary>
    /// The same order as AddToUserDict, but the word is kept in the internal storage.
    /// </summary>
    public void AddToInternalDict(string word)
    {
      myInternalStorage.AddWord(word);
      myEngine.Add(word);
    }
  }
}
