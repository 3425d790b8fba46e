// Stands in for the host's UI types, which can't run here: validation, properties and the control
// that a window shows.
using System.Collections.Generic;
using System.Windows.Forms;

namespace JetBrains.CommonControls.Validation
{
  public interface IValidator
  {
  }

  public interface IValidatorProvider
  {
    IEnumerable<IValidator> Validators { get; }
  }
}

namespace JetBrains.DataFlow
{
  public interface IProperty<T>
  {
    T Value { get; set; }
  }

  public class Property<T> : IProperty<T>
  {
    public Property(T value)
    {
      Value = value;
    }

    public T Value { get; set; }
  }
}

namespace JetBrains.UI.CrossFramework
{
  /// <summary>
  /// Holds the Windows Forms control that a window shows.
  /// </summary>
  public class EitherControl
  {
    public EitherControl(Control control)
    {
      Control = control;
    }

    public Control Control { get; private set; }
  }
}
