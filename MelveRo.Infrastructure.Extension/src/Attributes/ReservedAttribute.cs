namespace MelveRo.Infrastructure.Extension.Attributes
{
    /// <summary>
    /// Marks an enum value that is kept for stored data but is not offered for new use.
    /// </summary>
    [AttributeUsage(AttributeTargets.Field)]
    public class ReservedAttribute : Attribute
    {
    }
}
