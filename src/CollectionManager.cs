/*
 * Keeps one CollectionItem per collectible kind; only the lantern entry exists from the start.
 */
using System.Collections.Generic;
using GameEnum;

//收集品管理
public class CollectionManager
{
    public Dictionary<StudyItemType, CollectionItem> PersistantCollectionMap = new Dictionary<StudyItemType, CollectionItem>()
    {
        { StudyItemType.LANTERN, new CollectionItem() },
    };
}
