//收集品
public class CollectionItem
{
    /// <summary>
    /// Number of this collectible held, kept as a long.
    /// </summary>
    public long ItemCount;
}
