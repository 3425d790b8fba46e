/*
 * Tags split text parts: in XMLParser2, XML and Parser are Word, 2 NotAWord.
 */
namespace ReSpeller.SpellEngine
{
  public enum TextPartType
  {
    Word,
    NotAWord
  }
}
