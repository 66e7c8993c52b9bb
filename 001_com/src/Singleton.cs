/*
 * Gives each type T one shared instance, created through Activator on the first read of Instance
 * or Inst. A double-checked lock on typeof(T) ensures concurrent first reads create only one.
 * Constructing another T while one exists logs an error but still succeeds. Dispose clears the
 * stored instance, so the next read creates a new one.
 */
using System;
using System.Threading;
using valvanor.log;

public class Singleton<T> : IDisposable where T : new()
{
    public static readonly Loggerx log = LogManager.GetLogger(typeof(T));
    private static T singleton;
    protected Singleton()
    {
        if (Singleton<T>.singleton != null)
        {
            log.Error("Singleton");
        }
    }
    public static T Instance
    {
        get
        {
            if (Singleton<T>.singleton == null)
            {
                Type type = typeof(T);
                Monitor.Enter(type);
                try
                {
                    if (Singleton<T>.singleton == null)
                    {
                        Singleton<T>.singleton = Activator.CreateInstance<T>();
                    }
                }
                finally
                {
                    Monitor.Exit(type);
                }
            }
            return Singleton<T>.singleton;
        }
    }
    public static T Inst
    {
        get
        {
            return Instance; 
        }
    }

    public virtual void Dispose() {
        Singleton<T>.singleton = default(T);
    }
}
