namespace config.ex
{
    /// <summary>
    /// Which server the client plays against: the development server or a local simulation.
    /// </summary>
    public enum SimulationMode
    {
        DEV,
        LOCAL
    }
}
