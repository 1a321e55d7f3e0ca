/// <summary>
/// Chooses whether switching acts on one side or both.
/// </summary>
public enum SwitchType
{
    OneSide,
    BothSides
}
