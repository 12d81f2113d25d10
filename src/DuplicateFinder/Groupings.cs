namespace DuplicateFinder
{
    // The { Key, Group } records that the result queries build, one class per key kind.
    public class FileGroup<TKey, TGroup>
    {
        public FileGroup(TKey key, TGroup group)
        {
            Key = key;
            Group = group;
        }

        public TKey Key { get; }
        public TGroup Group { get; }
    }

    public class FileNameGrouping<TKey, TGroup> : FileGroup<TKey, TGroup>
    {
        public FileNameGrouping(TKey key, TGroup group) : base(key, group)
        {
        }
    }

    public class GroupIdGrouping<TKey, TGroup> : FileGroup<TKey, TGroup>
    {
        public GroupIdGrouping(TKey key, TGroup group) : base(key, group)
        {
        }
    }

    public class LongKeyGroup<TKey, TGroup> : FileGroup<TKey, TGroup>
    {
        public LongKeyGroup(TKey key, TGroup group) : base(key, group)
        {
        }
    }
}
