/// <summary>
/// The engine layers the game draws on, by name, each with its layer number (the ordinal).
/// </summary>
public class RenderLayer : EnumClass<RenderLayer>
{
    private RenderLayer(string name, int layerNo) : base(name, layerNo)
    {
    }

    public static readonly RenderLayer EXPLORE_BACK1 = new RenderLayer("EXPLORE_BACK1", 8);
    public static readonly RenderLayer BATTLE_EFFECT = new RenderLayer("BATTLE_EFFECT", 9);
}
