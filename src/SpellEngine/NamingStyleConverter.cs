namespace ReSpeller.SpellEngine
{
  public static class NamingStyleConverter
  {
    /// <summary>
    /// Gives the suggestion the origin word's style: "XML" makes it upper case, "Value" capitalized
    /// and "value" lower case.
    /// </summary>
    public static string Convert(string suggestion, string originWord)
    {
      if (originWord.Length > 1 && originWord == originWord.ToUpper())
      {
        return suggestion.ToUpper();
      }
      if (originWord.Length > 0 && char.IsUpper(originWord[0]))
      {
        return suggestion.Substring(0, 1).ToUpper() + suggestion.Substring(1).ToLower();
      }
      return suggestion.ToLower();
    }
  }
}
