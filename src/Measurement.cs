public sealed partial class Measurement
{
    private StageCatalog.SurfaceType surface;
    private double distance;
    private double altitude;
    private string name = string.Empty;
    /// <summary>
    /// Leaves the surface at its enum default, distance and altitude at 0, and the name empty.
    /// </summary>
    public Measurement() { }
    public Measurement(StageCatalog.SurfaceType surface, double distance, double altitude)
    {
        // The values go through the same setters that callers use later.
        SetSurface(surface);
        SetDistance(distance);
        SetAltitude(altitude);
    }
    public void SetSurface(StageCatalog.SurfaceType surface) { this.surface = surface; }
    public void SetDistance(double distance) { this.distance = distance; }
    public void SetAltitude(double altitude) { this.altitude = altitude; }
    /// <summary>
    /// ChartForm.LoadProfile uses this value as the key into samples.
    /// </summary>
    public double GetDistance() { return distance; }
    public double GetAltitude() { return altitude; }
}
