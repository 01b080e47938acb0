public sealed partial class SnapshotState
{
    private double firstValue;
    private double secondValue;
    private double thirdValue;
    private double fourthValue;

    public SnapshotState(double firstValue, double secondValue, double thirdValue, double fourthValue)
    {
        this.firstValue = firstValue;
        this.secondValue = secondValue;
        this.thirdValue = thirdValue;
        this.fourthValue = fourthValue;
    }

    public override string ToString()
    {
        // Alternates four numbered resource strings with the four values in fixed order,
        // formatting each double with the current culture.
        return $"{ResourceLookup.GetString(-1977122257)}{FirstValue()}{ResourceLookup.GetString(-1977121314)}{SecondValue()}{ResourceLookup.GetString(-1977121340)}{ThirdValue()}{ResourceLookup.GetString(-1977121294)}{FourthValue()}";
    }

    /// <summary>
    /// Read-only accessors for the values the constructor stored unchanged.
    /// </summary>
    public double FirstValue() => firstValue;
    public double SecondValue() => secondValue;
    public double ThirdValue() => thirdValue;
    public double FourthValue() => fourthValue;
}
