/// <summary>
/// Collects releasables to release them together.
/// </summary>
public interface IReleasablePool
{
    void Add(IReleasable r);
    void Remove(IReleasable r);
    void Release();
}
