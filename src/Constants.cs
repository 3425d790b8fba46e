using System;
using System.IO;

namespace ReSpeller
{
  public static class Constants
  {
    /// <summary>
    /// The Dictionaries folder beside the ReSpeller assembly, where the build puts the main
    /// dictionary.
    /// </summary>
    public static readonly string MainDictDir =
      Path.Combine(Path.GetDirectoryName(typeof(Constants).Assembly.Location), "Dictionaries");

    /// <summary>
    /// The ReSpeller folder under the user's application-data folder, for the user's word lists.
    /// </summary>
    public static readonly string UserDictDir =
      Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "ReSpeller");
  }
}
