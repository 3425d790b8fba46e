/*
 * Removes suggestions that match the original word apart from letter case. Each remaining
 * suggestion is then recast by NamingStyleConverter to follow the original word's naming style.
 */
using System.Collections.Generic;
using System.Linq;

namespace ReSpeller.SpellEngine
{
  public static class SuggestFilter
  {
    public static List<string> Filter(string originWord, IEnumerable<string> suggests)
    {
      return suggests.Where(s => s.ToLower() != originWord.ToLower())
                     .Select(s => NamingStyleConverter.Convert(s, originWord))
                     .ToList();
    }
  }
}
