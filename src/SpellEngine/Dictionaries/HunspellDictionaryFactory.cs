using System.IO;

namespace ReSpeller.SpellEngine.Dictionaries
{
  /// <summary>
  /// Makes a dictionary of the language's Hunspell files in mainDictDir, the user's word list in
  /// userDictDir and the internal list beside the Hunspell files.
  /// </summary>
  public class HunspellDictionaryFactory : IDictionaryFactory
  {
    private readonly string myMainDictDir;
    private readonly string myUserDictDir;

    public HunspellDictionaryFactory(string mainDictDir, string userDictDir)
    {
      myMainDictDir = mainDictDir;
      myUserDictDir = userDictDir;
    }

    public IUserInternalDictionary CreateDictionary(string language)
    {
      var engine = new HunspellEngine(Path.Combine(myMainDictDir, language + ".aff"),
        Path.Combine(myMainDictDir, language + ".dic"));
      var userStorage = new FileDictionaryStorage(Path.Combine(myUserDictDir, language + ".user.txt"));
      var internalStorage = new FileDictionaryStorage(Path.Combine(myMainDictDir, language + ".internal.txt"));
      return new UserInternalDictionary(engine, language, userStorage, internalStorage);
    }
  }
}
