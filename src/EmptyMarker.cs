/// <summary>
/// Declares an internal class with no fields and an empty constructor.
/// </summary>
internal class EmptyMarker
{
    public EmptyMarker()
    {
    }
}
