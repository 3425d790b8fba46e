// Stands in for the host's settings store, which can't run here: an in-memory store of settings
// keys, set by the host's caller.
using System;
using System.Collections.Generic;

namespace JetBrains.Application.Settings
{
  public interface ISettingsStore
  {
    IContextBoundSettingsStore BindToContextTransient(ContextRange range);
  }

  public interface IContextBoundSettingsStore
  {
    T GetKey<T>(SettingsOptimization optimization) where T : class, new();
  }

  public sealed class ContextRange
  {
    public static readonly ContextRange ApplicationWide = new ContextRange();
  }

  public enum SettingsOptimization
  {
    DoMeSlowly
  }
}

namespace JetBrains.Application.Settings.Store.Implementation
{
  /// <summary>
  /// Holds one key object a type. Every context reads the same keys.
  /// </summary>
  public class SettingsStore : ISettingsStore, IContextBoundSettingsStore
  {
    private readonly Dictionary<Type, object> myKeys = new Dictionary<Type, object>();

    public void SetKey<T>(T key) where T : class, new()
    {
      myKeys[typeof(T)] = key;
    }

    public IContextBoundSettingsStore BindToContextTransient(ContextRange range)
    {
      return this;
    }

    /// <summary>
    /// The key last stored for T, else a new T with its defaults.
    /// </summary>
    public T GetKey<T>(SettingsOptimization optimization) where T : class, new()
    {
      object key;
      return myKeys.TryGetValue(typeof(T), out key) ? (T)key : new T();
    }
  }
}
