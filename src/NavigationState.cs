/// <summary>
/// The state StateHolder keeps; None until one is set.
/// </summary>
public enum NavigationState
{
    None
}
