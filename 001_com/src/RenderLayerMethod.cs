/// <summary>
/// Layer numbers of the render layers.
/// </summary>
public static class RenderLayerMethod
{
    public static int GetLayerNo(RenderLayer layer)
    {
        return layer.ordinal;
    }

    /// <summary>
    /// The number of the layer of that name; 0 (the default layer) for a name that is none.
    /// </summary>
    public static int GetLayerNo(string name)
    {
        RenderLayer layer = RenderLayer.Parse(name);
        return layer == null ? 0 : layer.ordinal;
    }
}
