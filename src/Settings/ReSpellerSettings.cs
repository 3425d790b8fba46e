namespace ReSpeller.Settings
{
  /// <summary>
  /// The settings key that SpellChecker.UpdateConfig reads.
  /// </summary>
  public class ReSpellerSettings
  {
    public ReSpellerSettings()
    {
      MinWordLength = 3;
      SplitInPairs = true;
    }

    /// <summary>
    /// Shorter words are not checked.
    /// </summary>
    public int MinWordLength { get; set; }

    /// <summary>
    /// Accepts an unknown word that splits into two known words.
    /// </summary>
    public bool SplitInPairs { get; set; }
  }
}
