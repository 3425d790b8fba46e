using System;
using System.Collections.Generic;
using System.IO;

namespace ReSpeller.SpellEngine.Dictionaries
{
  /// <summary>
  /// A plain text file of one word a line. A missing file holds no words.
  /// </summary>
  public class FileDictionaryStorage : IDictionaryStorage
  {
    private readonly string myPath;

    public FileDictionaryStorage(string path)
    {
      myPath = path;
    }

    public IEnumerable<string> GetContent()
    {
      return File.Exists(myPath) ? File.ReadAllLines(myPath) : new string[0];
    }

    public void AddWord(string word)
    {
      Directory.CreateDirectory(Path.GetDirectoryName(myPath));
      File.AppendAllText(myPath, word + Environment.NewLine);
    }
  }
}
