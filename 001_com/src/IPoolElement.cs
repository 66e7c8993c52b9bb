using System;

/// <summary>
/// An object kept in a pool under an id and disposed when the pool drops it.
/// </summary>
public interface IPoolElement : IDisposable
{
    object Id { get; }
    void Init();
}
