/// <summary>
/// An interface with no members, so any type can implement it.
/// </summary>
public interface I360SDK {
}
