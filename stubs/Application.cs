// Stands in for the host (the IDE and its SDK), which can't run here: the component attribute and
// the progress indicator that ReSpeller names.
using System;

namespace JetBrains.Application
{
  /// <summary>
  /// Marks a class that the host creates once and hands to the classes that ask for it.
  /// </summary>
  [AttributeUsage(AttributeTargets.Class)]
  public class ShellComponentAttribute : Attribute
  {
  }
}

namespace JetBrains.Application.Progress
{
  public interface IProgressIndicator
  {
  }
}
