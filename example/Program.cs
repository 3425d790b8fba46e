/*
 * Runs one ReSpeller command from the command line in place of the host. Leading option pairs fill
 * a ReSpellerSettings, which goes into a SettingsStore before the SpellChecker is built, and
 * UpdateConfig then reads it. The checker, and a SuggestionGenerator over it, serve the command.
 * For rename-namespace the decorated refactoring page is shown in a modal form, and the name
 * committed from it is printed.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using JetBrains.Application.Settings.Store.Implementation;
using ReSpeller.Settings;
using ReSpeller.SpellEngine;
using ReSpeller.Workflows;

namespace ReSpeller.Example
{
  /// <summary>
  /// Does the host's part: stores the settings, creates the shell components, runs one command.
  /// </summary>
  public static class Program
  {
    private const string Usage =
      "usage: [--min-word-length N] [--split-in-pairs true|false] check WORD... | suggest WORD | names IDENTIFIER | add-user WORD | add-custom WORD | rename-namespace NAME";

    [STAThread]
    public static int Main(string[] args)
    {
      var settings = new ReSpellerSettings();
      var i = 0;
      // Options are read two arguments at a time, only while each is followed by a value; for
      // "--min-word-length 4 check helo" the loop stops with i at 2, so the command is check.
      for (; i + 1 < args.Length && args[i].StartsWith("--"); i += 2)
      {
        if (args[i] == "--min-word-length")
        {
          settings.MinWordLength = int.Parse(args[i + 1]);
        }
        else if (args[i] == "--split-in-pairs")
        {
          settings.SplitInPairs = bool.Parse(args[i + 1]);
        }
        else
        {
          // An unknown option ends parsing and becomes the command, which no case matches, so
          // usage is printed and 1 returned.
          break;
        }
      }
      if (i + 1 >= args.Length)
      {
        Console.Error.WriteLine(Usage);
        return 1;
      }
      var command = args[i];
      var word = args[i + 1];

      var store = new SettingsStore();
      store.SetKey(settings);
      using (var checker = new SpellChecker(store))
      {
        checker.UpdateConfig();
        var generator = new SuggestionGenerator(checker);
        switch (command)
        {
          case "check":
            for (var j = i + 1; j < args.Length; j++)
            {
              // Every argument after check is reported, not only the first.
              Console.WriteLine("{0} {1}", args[j], checker.CheckWordSpelling(args[j]) ? "correct" : "misspelled");
            }
            return 0;
          case "suggest":
            checker.Suggestions(word).ForEach(Console.WriteLine);
            return 0;
          case "names":
            generator.Generate(word).ForEach(Console.WriteLine);
            return 0;
          case "add-user":
            checker.AddWordToUserDict(word);
            Console.WriteLine("{0} added to the user dictionary", word);
            return 0;
          case "add-custom":
            checker.AddWordToCustomDict(word);
            Console.WriteLine("{0} added to the custom dictionary", word);
            return 0;
          case "rename-namespace":
            RenameNamespace(word, generator.Generate(word));
            return 0;
        }
      }
      Console.Error.WriteLine(Usage);
      return 1;
    }

    private static void RenameNamespace(string oldName, List<string> suggests)
    {
      var workflow = new RenameNamespaceWorkflowDecorator("RenameNamespace", suggests) { OldName = oldName };
      var page = workflow.FirstPendingRefactoringPage;
      var ok = new Button { Text = "OK", Dock = DockStyle.Bottom, DialogResult = DialogResult.OK };
      var form = new Form { Text = page.Title, AcceptButton = ok, Height = 150 };
      form.Controls.Add(page.View.Control);
      // Windows Forms docks from the last added control back, so the OK button claims the bottom
      // strip and the page fills what is left.
      page.View.Control.Dock = DockStyle.Fill;
      form.Controls.Add(ok);
      if (form.ShowDialog() == DialogResult.OK)
      {
        // Only OK commits; otherwise NewName is printed as the workflow left it.
        page.Commit(null);
      }
      Console.WriteLine("new name: {0}", workflow.NewName);
    }
  }
}
