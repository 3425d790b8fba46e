/*
 * Builds a single en_us dictionary from the main and user dictionary directories at startup. It
 * wraps that dictionary in a configurable word checker and a single-dictionary suggestor. Every
 * check, suggestion and dictionary add runs under one lock, so callers on several threads reach
 * the dictionary one at a time. UpdateConfig copies the minimum word length and the split-in-pairs
 * flag from the application-wide settings into the checker's config.
 */
using JetBrains.Application.Settings;
using JetBrains.Application.Settings.Store.Implementation;
using ReSpeller.Settings;
using ReSpeller.SpellEngine.Dictionaries;
using System.Collections.Generic;

namespace ReSpeller.SpellEngine
{
  [JetBrains.Application.ShellComponent]
  public sealed class SpellChecker : System.IDisposable, ISpellChecker, ISingleLanguageWordStorage
  {
    private const string CurrentLanguage = "en_us";
    private readonly IContextBoundSettingsStore myStore;
    private readonly IUserInternalDictionary myDictionary;
    private readonly ConfigurableWordChecker myWordChecker;
    private readonly IWordSuggestor myWordSuggestor;
    /// <summary>
    /// The one lock object shared by the check, suggest and add methods.
    /// </summary>
    private readonly object mySync = new object();

    public SpellChecker(ISettingsStore store)
    {
      // The settings are bound application-wide, so the values that UpdateConfig reads do not
      // depend on any solution or project context.
      myStore = store.BindToContextTransient(ContextRange.ApplicationWide);
      IDictionaryFactory factory = new HunspellDictionaryFactory(Constants.MainDictDir, Constants.UserDictDir);
      myDictionary = factory.CreateDictionary(CurrentLanguage);
      // The checker is given a list holding only this one dictionary.
      myWordChecker = new ConfigurableWordChecker(new List<ILanguageDictionary> { myDictionary });
      myWordSuggestor = new SingleDictionarySuggestor(myDictionary);
    }

    public void Dispose()
    {
      myDictionary.Dispose();
    }

    public bool CheckWordSpelling(string word)
    {
      lock (mySync)
      {
        return myWordChecker.Check(word);
      }
    }
    
    public List<string> Suggestions(string word)
    {
      lock (mySync)
      {
        return myWordSuggestor.Suggest(word);
      }
    }
    
    public void AddWordToUserDict(string word)
    {
      lock (mySync)
      {
        myDictionary.AddToUserDict(word);
      }
    }

    public void AddWordToCustomDict(string word)
    {
      lock (mySync)
      {
        myDictionary.AddToInternalDict(word);
      }
    }

    /// <summary>
    /// The settings are read again on every call. This method does not take mySync, so the two
    /// config values are assigned outside the lock.
    /// </summary>
    public void UpdateConfig()
    {
      var settings = myStore.GetKey<ReSpellerSettings>(SettingsOptimization.DoMeSlowly);
      myWordChecker.Config.MinWordLength = settings.MinWordLength;
      myWordChecker.Config.SplitInPairs = settings.SplitInPairs;
    }
  }

  /// <summary>
  /// Holds the two options that UpdateConfig copies over from ReSpellerSettings.
  /// </summary>
  public class SpellCheckerConfig
  {
    public bool SplitInPairs { get; set; }
    public int MinWordLength { get; set; }
  }
}
