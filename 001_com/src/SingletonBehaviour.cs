using UnityEngine;

/// <summary>
/// A MonoBehaviour of which one instance lives at a time: the first one awake becomes Instance; a
/// later one is destroyed. Subclasses put their Awake and OnDestroy work in AwakeImpl and
/// OnDestroyImpl.
/// </summary>
public abstract class SingletonBehaviour<T> : MonoBehaviour where T : SingletonBehaviour<T>
{
    private static T instance;

    public static T Instance
    {
        get
        {
            if (instance == null)
            {
                instance = FindObjectOfType<T>();
            }
            return instance;
        }
    }

    public static T Inst
    {
        get { return Instance; }
    }

    protected void Awake()
    {
        if (instance != null && instance != this)
        {
            Destroy(gameObject);
            return;
        }
        instance = (T)this;
        AwakeImpl();
    }

    protected void OnDestroy()
    {
        if (instance == this)
        {
            OnDestroyImpl();
            instance = null;
        }
    }

    protected virtual void AwakeImpl()
    {
    }

    protected virtual void OnDestroyImpl()
    {
    }
}
