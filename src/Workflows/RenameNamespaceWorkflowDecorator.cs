/*
 * Extends the rename-namespace refactoring so that its first page offers suggested names. When the
 * base workflow's first page is a RenameNamespaceControl, the page is wrapped in a decorator. The
 * decorator forwards every page and validator member to the wrapped control. It also reaches the
 * control's private text box through reflection and attaches a menu of suggestions, shown when the
 * box gets focus or when Up or Down is pressed. Picking an item replaces the box's text, and any
 * other page passes through unchanged.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using JetBrains.Application.Progress;
using JetBrains.CommonControls.Validation;
using JetBrains.DataFlow;
using JetBrains.ReSharper.Refactorings.RenameNamespace;
using JetBrains.ReSharper.Refactorings.Workflow;
using JetBrains.UI.CrossFramework;

namespace ReSpeller.Workflows
{
  public static class ReflectionUtils
  {
    /// <summary>
    /// Looks up a non-public instance field declared on TFieldOwner, not on the runtime type. It
    /// returns null when the field is missing or when its value is not a TField.
    /// </summary>
    public static TField GetFieldOfInstance<TField, TFieldOwner>(TFieldOwner instance, string fieldName)
      where TField : class 
      where TFieldOwner : class
    {
      var type = typeof(TFieldOwner);
      var fieldInfo = type.GetField(fieldName, System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance);
      return fieldInfo?.GetValue(instance) as TField;
    }

    /// <summary>
    /// GetField with no binding flags matches only public fields. When no field matches, nothing is
    /// set and no error is raised.
    /// </summary>
    public static void SetFieldOfInstance<TField, TFieldOwner>(TFieldOwner ownerInstance, TField fieldInstance, string fieldName)
    {
      var type = typeof(TFieldOwner);
      var fieldInfo = type.GetField(fieldName);
      fieldInfo?.SetValue(ownerInstance, fieldInstance);
    }
  }

  internal class RenameNamespaceControlDecorator : IRefactoringPage, IValidatorProvider
  {
    private readonly RenameNamespaceControl mySourceControl;
    private readonly ContextMenuStrip mySuggestMenu = new ContextMenuStrip();
    private readonly TextBox myOriginalTextBox;

    public RenameNamespaceControlDecorator(RenameNamespaceControl sourceControl, List<string> suggests)
    {
      mySourceControl = sourceControl;
      // If the field is missing or is not a TextBox, the decorator still forwards every member but
      // adds no menu and no handlers.
      myOriginalTextBox = ReflectionUtils.GetFieldOfInstance<TextBox, RenameNamespaceControl>(sourceControl, "myNewNameTextEdit");
      if (myOriginalTextBox != null)
      {
        myOriginalTextBox.KeyDown += (sender, args) =>
        {
          if (args.KeyCode == Keys.Up || args.KeyCode == Keys.Down)
          {
            ShowSuggests();
          }
        };

        // The original name is read once, here, to decide how many dot-separated segments each
        // suggestion keeps. Suggestions that become the same after trimming appear as duplicate
        // menu items.
        var orig = myOriginalTextBox.Text;
        foreach (var suggestedName in suggests)
        {
          var nsName = GetNamespaceNameFromOriginal(orig, suggestedName);
          var item = new ToolStripMenuItem(nsName);
          item.Click += (sender, args) =>
          {
            // The sender is the clicked item, so its Text is the trimmed name.
            var text = (sender as ToolStripMenuItem).Text;
            myOriginalTextBox.Text = text;
          };
          mySuggestMenu.Items.Add(item);
        }

        myOriginalTextBox.GotFocus += (sender, args) => { ShowSuggests(); };
      }
    }

    /// <summary>
    /// Keeps as many leading segments as the original has: with original "A.B", "Foo.Bar.Baz"
    /// becomes "Foo.Bar", and a suggestion with fewer segments is kept whole.
    /// </summary>
    private static string GetNamespaceNameFromOriginal(string originalName, string possibleName)
    {
      var count = originalName.Count(c => c == '.') + 1;
      var nameParts = possibleName.Split('.');
      if (count == 1)
      {
        return nameParts[0];
      }
      var resParts = nameParts.Take(count).ToArray();
      return string.Join(".", resParts);
    }

    public IRefactoringPage Commit(IProgressIndicator pi)
    {
      return mySourceControl.Commit(pi);
    }

    public bool Initialize(IProgressIndicator pi)
    {
      return mySourceControl.Initialize(pi);
    }
    
    public bool RefreshContents(IProgressIndicator pi)
    {
      return mySourceControl.RefreshContents(pi);
    }

    public IProperty<bool> ContinueEnabled
    {
      get { return mySourceControl.ContinueEnabled; }
    }
    
    public string Description
    {
      get { return mySourceControl.Description; }
    }
    
    public string Title
    {
      get { return mySourceControl.Title; }
    }
    
    public EitherControl View
    {
      get { return mySourceControl.View; }
    }
    
    public bool DoNotShow
    {
      get { return mySourceControl.DoNotShow; }
    }
    
    public IEnumerable<IValidator> Validators
    {
      get { return mySourceControl.Validators; }
    }

    private void ShowSuggests()
    {
      // The point is in the text box's own coordinates, so the menu opens just under the box's
      // left edge.
      mySuggestMenu.Show(myOriginalTextBox, new System.Drawing.Point(0, myOriginalTextBox.Height));
    }
  }

  public class RenameNamespaceWorkflowDecorator : RenameNamespaceRefactoringWorkflow
  {
    private readonly List<string> mySuggests;

    public RenameNamespaceWorkflowDecorator(string actionId, List<string> suggests) : base(actionId)
    {
      mySuggests = suggests;
    }

    /// <summary>
    /// Each read of this property builds a new decorator around the page the base workflow returns.
    /// </summary>
    public override IRefactoringPage FirstPendingRefactoringPage
    {
      get
      {
        var page = base.FirstPendingRefactoringPage;
        var renameControl = page as RenameNamespaceControl;
        if (renameControl != null)
        {
          return new RenameNamespaceControlDecorator(renameControl, mySuggests);
        }
        return page;
      }
    }
  }

}
