namespace AWG
{
    /// <summary>
    /// The weather values of a session that the graph draws and the export writes.
    /// </summary>
    public enum WeatherAspect
    {
        AmbientTemp,
        Conditions,
        OnPathWetness,
        OffPathWetness,
        TrackTemp
    }
}
