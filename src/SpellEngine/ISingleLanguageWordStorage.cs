/*
 * Adds a word to the user word list or to the custom one.
 */
namespace ReSpeller.SpellEngine
{
  public interface ISingleLanguageWordStorage
  {
    void AddWordToUserDict(string word);
    void AddWordToCustomDict(string word);
  }
}
