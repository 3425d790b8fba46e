/*
 * Checks that the decorated rename-namespace workflow puts its own page in front of the host
 * control. It also checks that the suggestions are offered in a context menu and that clicking one
 * fills the name box, which Commit then hands to the workflow.
 */
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using JetBrains.ReSharper.Refactorings.RenameNamespace;
using ReSpeller.Workflows;
using Xunit;

namespace ReSpeller.Tests
{
  public class RenameNamespaceTests
  {
    [Fact]
    public void FirstPendingRefactoringPage_OffersTrimmedSuggestionsAndCommitsThePick()
    {
      var workflow = new RenameNamespaceWorkflowDecorator("RenameNamespace", new List<string> { "New.Name.Extra", "Other" })
      {
        OldName = "Old.Nmae"
      };
      var page = workflow.FirstPendingRefactoringPage;
      // The decorator's page is a page of its own, yet its View still holds the host's
      // RenameNamespaceControl, which is cast below.
      Assert.IsNotType<RenameNamespaceControl>(page);

      var menu = (ContextMenuStrip)page.GetType().GetField("mySuggestMenu", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(page);
      var items = menu.Items.Cast<ToolStripItem>().ToList();
      // New.Name.Extra is offered as New.Name, and Other as given, in the order passed.
      Assert.Equal(new[] { "New.Name", "Other" }, items.Select(item => item.Text));

      var box = ReflectionUtils.GetFieldOfInstance<TextBox, RenameNamespaceControl>((RenameNamespaceControl)page.View.Control, "myNewNameTextEdit");
      Assert.Equal("Old.Nmae", box.Text);
      items[0].PerformClick();
      Assert.Equal("New.Name", box.Text);

      Assert.Null(page.Commit(null));
      Assert.Equal("New.Name", workflow.NewName);
    }
  }
}
