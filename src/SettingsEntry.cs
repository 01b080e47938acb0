public sealed partial class SettingsEntry
{
    private StageCatalog.CheckpointKind kind;
    /// <summary>
    /// Starts as an empty string rather than null.
    /// </summary>
    private string label = string.Empty;
    private double value;
    private bool flag;

    /// <summary>
    /// Leaves kind at its enum default, value at 0 and flag false.
    /// </summary>
    public SettingsEntry()
    {
    }

    /// <summary>
    /// The flag is optional and defaults to false; each argument reaches its field through the Set
    /// overload matching its type.
    /// </summary>
    public SettingsEntry(StageCatalog.CheckpointKind kind, double value, bool flag = false)
    {
        Set(kind);
        Set(value);
        Set(flag);
    }

    public void Set(StageCatalog.CheckpointKind kind) => this.kind = kind;
    public void Set(double value) => this.value = value;
    public void Set(bool flag) => this.flag = flag;
}
