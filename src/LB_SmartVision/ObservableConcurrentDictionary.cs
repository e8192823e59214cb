/*
 * Wraps a ConcurrentDictionary in IDictionary form and raises DictionaryChanged after certain
 * changes. TryAdd (new key only), TryRemove, TryRename, Clear and the indexer setter for a new key
 * report Added, Removed or Renamed. Add, Remove and overwrites of an existing key report nothing.
 * For string keys, ContainsKey, TryGetValue and the indexer getter match ignoring case through a
 * scan of the keys, while storage and the other members compare keys exactly. Handlers run one by
 * one on the thread that made the change, and their exceptions are swallowed.
 */
using System.Collections;
using System.Collections.Concurrent;

namespace LB_SmartVision
{
    /// <summary>
    /// 线程安全的可监听修改的并发字典
    /// 支持增删改时触发事件
    /// ContainsKey 对 string 类型的键不区分大小写
    /// 完全兼容 IDictionary<TKey, TValue> 接口
    /// </summary>
    public class ObservableConcurrentDictionary<TKey, TValue> : IDictionary<TKey, TValue>
    {
        // 判断泛型 TKey 是不是 string 类型
        private static readonly bool IsStringKey = typeof(TKey) == typeof(string);

        /// <summary>
        /// Public, so code may change Items directly, but such changes raise no event. Keys are
        /// stored with the default comparer, so "CamA" and "cama" can both exist.
        /// </summary>
        public readonly ConcurrentDictionary<TKey, TValue> Items = new ConcurrentDictionary<TKey, TValue>();

        #region 修改事件定义（核心）
        // 当字典发生任何修改时触发

        public event EventHandler<DictionaryChangedEventArgs<TKey, TValue>> DictionaryChanged;

        #region 状态修改操作（自动触发事件）

        #region 公开操作方法（触发修改事件）
        public ICollection<TKey> Keys => ((IDictionary<TKey, TValue>)Items).Keys;

        public ICollection<TValue> Values => ((IDictionary<TKey, TValue>)Items).Values;

        public int Count => ((ICollection<KeyValuePair<TKey, TValue>>)Items).Count;

        public bool IsReadOnly => ((ICollection<KeyValuePair<TKey, TValue>>)Items).IsReadOnly;
        public TValue this[TKey key]
        {
            // A missing key yields default(TValue) instead of KeyNotFoundException. With "CamA"
            // stored, ["cama"] is mapped by StoredKey to "CamA" and returns its value.
            get => Items.TryGetValue(StoredKey(key), out var value) ? value : default;
            set
            {
                // A missing key is added with its Added event; an update raises no event.
                if (Items.ContainsKey(key))
                    Items[key] = value;// 更新现有键值
                else
                    TryAdd(key, value);
            }
        }

        /// <summary>
        /// 添加键值对（线程安全）
        /// 键已存在时直接覆盖其值并返回 true（不触发事件）；否则添加成功时触发添加事件并返回 true，失败返回 false。
        /// </summary>
        /// <param name="key"></param>
        /// <param name="value"></param>
        /// <returns></returns>
        public bool TryAdd(TKey key, TValue value)
        {
            // Checking and adding are two steps: if another thread inserts the key between this
            // check and Items.TryAdd below, that TryAdd fails and the method returns false.
            if (Items.ContainsKey(key))
            {
                // The old value is overwritten without an event, so listeners never learn of the
                // replaced value.
                Items[key] = value;
                return true;
            }

            if (Items.TryAdd(key, value))
            {
                // Added events carry the key as both NewKey and OldKey, and the value as both
                // NewValue and OldValue.
                OnDictionaryChanged(DictionaryChangeType.Added, key, key, value, value);
                return true;
            }

            return false;
        }

        /// <summary>
        /// 移除键值对（线程安全）
        /// </summary>
        public bool TryRemove(TKey key, out TValue value)
        {
            if (Items.TryRemove(key, out value))
            {
                // Exact key match only; Removed events carry default as NewValue and the removed
                // value as OldValue.
                OnDictionaryChanged(DictionaryChangeType.Removed, key, key, default, value);
                return true;
            }
            return false;
        }

        /// <summary>
        /// 修改键名（线程安全，原键名删除→新键名添加）
        /// </summary>
        public bool TryRename(TKey oldKey, TKey newKey)
        {
            // Between this removal and the add below, other threads see neither key.
            if (Items.TryRemove(oldKey, out var value))
            {
                // If newKey already exists, the value goes back under oldKey and nothing is renamed.
                if (!Items.TryAdd(newKey, value))
                {
                    Items.TryAdd(oldKey, value);
                    return false;
                }
                // Raised only once the value sits under newKey; OldKey holds the former name, and
                // the value is passed twice.
                OnDictionaryChanged(DictionaryChangeType.Renamed, newKey, oldKey, value, value);
                return true;
            }
            return false;
        }

        /// <summary>
        /// 核心事件触发方法
        /// </summary>
        protected virtual void OnDictionaryChanged(
            DictionaryChangeType changeType,
            TKey newKey,
            TKey oldKey,
            TValue newValue,
            TValue oldValue)
        {
            // 线程安全拷贝事件处理器
            var eventHandler = DictionaryChanged;
            if (eventHandler == null) return;

            // Invoking each handler alone keeps a throwing handler from skipping the rest; they
            // run synchronously, after the change is already in Items.
            foreach (EventHandler<DictionaryChangedEventArgs<TKey, TValue>> handler in eventHandler.GetInvocationList())
            {
                try
                {
                    handler.Invoke(this, new DictionaryChangedEventArgs<TKey, TValue>(
                        changeType, newKey, oldKey, newValue, oldValue));
                }
                catch (Exception ex)
                {
                    // The exception stops at debug output, so the caller that changed the
                    // dictionary never sees it.
                    System.Diagnostics.Debug.WriteLine("事件处理异常: " + ex.Message);
                }
            }
        }
        #endregion
        #endregion

        #region 实现原始字典核心方法（保持兼容性）

        #region 实现 IDictionary 接口（兼容原有代码）

        /// <summary>
        /// IDictionary.Add throws ArgumentException on a duplicate key and raises no event.
        /// </summary>
        public void Add(TKey key, TValue value) => ((IDictionary<TKey, TValue>)Items).Add(key, value);
        public bool ContainsKey(TKey key)
        {
            // A null key goes to ConcurrentDictionary, which throws ArgumentNullException, and
            // non-string keys use the exact lookup. String keys fall through to a scan of a key
            // snapshot, so ContainsKey("CAMA") is true when "CamA" is stored, at a cost that grows
            // with Count.
            if (!IsStringKey || key == null)
                return Items.ContainsKey(key);

            // 转换成字符串
            string searchKey = key as string;
            // 判断集合中是否有任何 key 和它相等（忽略大小写）
            return Items.Keys.Any(k => string.Equals(k as string, searchKey, StringComparison.OrdinalIgnoreCase));
        }
        /// <summary>
        /// Exact match with no event, so Remove("cama") leaves "CamA" in place.
        /// </summary>
        public bool Remove(TKey key) => ((IDictionary<TKey, TValue>)Items).Remove(key);
        /// <summary>
        /// Finds a string key ignoring case, as ContainsKey does.
        /// </summary>
        public bool TryGetValue(TKey key, [System.Diagnostics.CodeAnalysis.MaybeNullWhen(false)] out TValue value) => ((IDictionary<TKey, TValue>)Items).TryGetValue(StoredKey(key), out value);

        /// <summary>
        /// The stored key that ContainsKey matches: for a string key not stored as given, the one
        /// equal to it ignoring case (or the key itself when there is none).
        /// </summary>
        private TKey StoredKey(TKey key)
        {
            if (!IsStringKey || key == null || Items.ContainsKey(key)) return key;
            // If several stored keys differ only by case, the first one met in enumeration wins.
            // With no match, the key is returned unchanged and the lookup misses.
            return Items.Keys.FirstOrDefault(k => string.Equals(k as string, key as string, StringComparison.OrdinalIgnoreCase)) ?? key;
        }

        public void Add(KeyValuePair<TKey, TValue> item) => ((ICollection<KeyValuePair<TKey, TValue>>)Items).Add(item);

        /// <summary>
        /// Removed events are raised for each pair before the real clear, so handlers still find
        /// the items present. An item added after the enumeration has passed it is cleared without
        /// an event.
        /// </summary>
        public void Clear()
        {
            // 触发【所有项】的移除事件
            foreach (var pair in Items)
            {
                OnDictionaryChanged(DictionaryChangeType.Removed, pair.Key, pair.Key, default, pair.Value);
            }
            // 最后执行真正的清空
            ((ICollection<KeyValuePair<TKey, TValue>>)Items).Clear();
        }

        public bool Contains(KeyValuePair<TKey, TValue> item) => ((ICollection<KeyValuePair<TKey, TValue>>)Items).Contains(item);

        public void CopyTo(KeyValuePair<TKey, TValue>[] array, int arrayIndex) => ((ICollection<KeyValuePair<TKey, TValue>>)Items).CopyTo(array, arrayIndex);

        /// <summary>
        /// Removes only when both key and value match, with no event.
        /// </summary>
        public bool Remove(KeyValuePair<TKey, TValue> item) => ((ICollection<KeyValuePair<TKey, TValue>>)Items).Remove(item);

        /// <summary>
        /// ConcurrentDictionary's enumerator tolerates concurrent changes without throwing, but may
        /// or may not show them.
        /// </summary>
        public IEnumerator<KeyValuePair<TKey, TValue>> GetEnumerator() => ((IEnumerable<KeyValuePair<TKey, TValue>>)Items).GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => ((IEnumerable)Items).GetEnumerator();
        #endregion

        #endregion
        #endregion
    }

    /// <summary>
    /// 字典修改事件参数类
    /// </summary>
    /// <typeparam name="TKey">键类型</typeparam>
    /// <typeparam name="TValue">值类型</typeparam>
    public class DictionaryChangedEventArgs<TKey, TValue> : EventArgs
    {
        /// <summary>
        /// 修改类型（添加/删除/重命名）
        /// </summary>
        public DictionaryChangeType ChangeType { get; }

        /// <summary>
        /// 新键
        /// </summary>
        public TKey NewKey { get; }

        /// <summary>
        /// 旧键
        /// </summary>
        public TKey OldKey { get; }

        /// <summary>
        /// 新值
        /// </summary>
        public TValue NewValue { get; }

        /// <summary>
        /// 旧值
        /// </summary>
        public TValue OldValue { get; }

        /// <summary>
        /// 构造修改事件参数
        /// </summary>
        public DictionaryChangedEventArgs(
            DictionaryChangeType changeType,
            TKey newKey,
            TKey oldKey,
            TValue newValue,
            TValue oldValue)
        {
            ChangeType = changeType;
            NewKey = newKey;
            OldKey = oldKey;
            NewValue = newValue;
            OldValue = oldValue;
        }
    }
}
