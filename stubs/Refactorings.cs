// Stands in for the host's rename-namespace refactoring, which can't run here: the workflow and its
// page only. Renaming across a code base is the host's work and is not rebuilt.
using System.Collections.Generic;
using System.Windows.Forms;
using JetBrains.Application.Progress;
using JetBrains.CommonControls.Validation;
using JetBrains.DataFlow;
using JetBrains.ReSharper.Refactorings.Workflow;
using JetBrains.UI.CrossFramework;

namespace JetBrains.ReSharper.Refactorings.Workflow
{
  public interface IRefactoringPage
  {
    /// <summary>
    /// Takes the page's input and gives the next page, or null when there is none.
    /// </summary>
    IRefactoringPage Commit(IProgressIndicator pi);
    bool Initialize(IProgressIndicator pi);
    bool RefreshContents(IProgressIndicator pi);
    IProperty<bool> ContinueEnabled { get; }
    string Description { get; }
    string Title { get; }
    EitherControl View { get; }
    bool DoNotShow { get; }
  }
}

namespace JetBrains.ReSharper.Refactorings.RenameNamespace
{
  public class RenameNamespaceRefactoringWorkflow
  {
    public RenameNamespaceRefactoringWorkflow(string actionId)
    {
    }

    /// <summary>
    /// The namespace to rename, told by the caller.
    /// </summary>
    public string OldName { get; set; }

    /// <summary>
    /// The name that the page's Commit handed on.
    /// </summary>
    public string NewName { get; internal set; }

    public virtual IRefactoringPage FirstPendingRefactoringPage
    {
      get { return new RenameNamespaceControl(this); }
    }
  }

  public class RenameNamespaceControl : UserControl, IRefactoringPage, IValidatorProvider
  {
    private readonly RenameNamespaceRefactoringWorkflow myWorkflow;
    private readonly TextBox myNewNameTextEdit;
    private readonly IProperty<bool> myContinueEnabled = new Property<bool>(true);

    public RenameNamespaceControl(RenameNamespaceRefactoringWorkflow workflow)
    {
      myWorkflow = workflow;
      myNewNameTextEdit = new TextBox { Text = workflow.OldName, Dock = DockStyle.Top };
      Controls.Add(myNewNameTextEdit);
      Controls.Add(new Label { Text = "Rename namespace to:", Dock = DockStyle.Top });
    }

    public IRefactoringPage Commit(IProgressIndicator pi)
    {
      myWorkflow.NewName = myNewNameTextEdit.Text;
      return null;
    }

    public bool Initialize(IProgressIndicator pi)
    {
      return true;
    }

    public bool RefreshContents(IProgressIndicator pi)
    {
      return true;
    }

    public IProperty<bool> ContinueEnabled
    {
      get { return myContinueEnabled; }
    }

    public string Description
    {
      get { return "Rename namespace " + myWorkflow.OldName; }
    }

    public string Title
    {
      get { return "Rename Namespace"; }
    }

    public EitherControl View
    {
      get { return new EitherControl(this); }
    }

    public bool DoNotShow
    {
      get { return false; }
    }

    public IEnumerable<IValidator> Validators
    {
      get { return new IValidator[0]; }
    }
  }
}
