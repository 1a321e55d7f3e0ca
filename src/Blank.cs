/// <summary>
/// Declares an empty internal class with no fields or members.
/// </summary>
internal class Blank
{
}
