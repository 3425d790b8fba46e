using System;
using System.IO;
using JetBrains.Application.Settings.Store.Implementation;
using ReSpeller.Settings;
using ReSpeller.SpellEngine;

namespace ReSpeller.Tests
{
  /// <summary>
  /// Does the host's part: stores the settings and creates the checker over them.
  /// </summary>
  internal static class Checkers
  {
    static Checkers()
    {
      // User word lists go to a temporary application-data folder, not the real one.
      Environment.SetEnvironmentVariable("XDG_CONFIG_HOME",
        Path.Combine(Path.GetTempPath(), "ReSpeller.Tests." + Guid.NewGuid().ToString("N")));
    }

    public static SpellChecker Create(SettingsStore store)
    {
      var checker = new SpellChecker(store);
      checker.UpdateConfig();
      return checker;
    }

    public static SpellChecker Create(ReSpellerSettings settings)
    {
      var store = new SettingsStore();
      store.SetKey(settings);
      return Create(store);
    }
  }
}
