namespace FenviRex.BimCore.Enums
{
    /// <summary>Where a parameter is read: on the element itself, or on its type.</summary>
    public enum ParameterSource
    {
        Instance,
        Type
    }
}
