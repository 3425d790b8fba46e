/*
 * Builds one language's dictionary; HunspellDictionaryFactory uses the name as file prefix.
 */
namespace ReSpeller.SpellEngine.Dictionaries
{
  public interface IDictionaryFactory
  {
    IUserInternalDictionary CreateDictionary(string language);
  }
}
