using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace LB_SmartVision.SQL
{
    /// <summary>
    /// Values keyed by name and kept sorted by each item's Index. Name lookups through Get are
    /// case-insensitive. The string setter and Contains(string) compare names exactly.
    /// </summary>
    [Serializable]
    public class LB_Collections<T> : ICollection<CollectionItem<T>>
    {
        /// <summary>
        /// 获取 指定名为 name 的 Item
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        public CollectionItem<T> Get(string name)
        {
            // Returns the first item whose name matches, ignoring case. Returns null when no item
            // matches.
            return _items.FirstOrDefault(item => item.Name.Equals(name, StringComparison.OrdinalIgnoreCase));
        }

        /// <summary>
        /// 获取 指定第几个的 Item
        /// </summary>
        /// <param name="index"></param>
        /// <returns></returns>
        public CollectionItem<T> Get(int index)
        {
            // Matches the item's Index property, not its position in the list.
            return _items.FirstOrDefault(item => item.Index == index);
        }


        /// <summary>
        /// 获取当前集合的数量
        /// </summary>
        public int Count => _items.Count;

        /// <summary>
        /// 判断当前集合是否为只读集合
        /// </summary>
        public bool IsReadOnly => false;

        /// <summary>
        /// 添加集合
        /// </summary>
        /// <param name="item"></param>
        void ICollection<CollectionItem<T>>.Add(CollectionItem<T> item)
        {
            // An item with the same name (ignoring case) is replaced by the incoming object,
            // including its Index. The sort afterwards may therefore move it to another position.
            var existingItem = Get(item.Name);
            if (existingItem != null)
            {
                _items[_items.IndexOf(existingItem)] = item;  // 更新已存在项
            }
            else
            {
                _items.Add(item);  // 添加新项
            }

            SortItems();
        }


        /// <summary>
        /// 添加集合 [指定 名称、数值]
        /// </summary>
        /// <param name="name"></param>
        /// <param name="value"></param>
        public void Add(string name, T value)
        {
            // Only the value of an existing item changes, so its Index and position stay the same.
            var existingItem = Get(name);
            if (existingItem != null)
            {
                existingItem.Value = value;  // 更新已存在项的 Value
            }
            else
            {
                // 创建新项目，并确保它按照插入顺序排入列表中
                var newItem = new CollectionItem<T>(name, _items.Count > 0 ? _items.Max(i => i.Index) + 1 : 0, value);
                // A new item gets the highest Index plus one, or 0 in an empty collection. For
                // example, Indexes 0, 1, 4 give the new item 5, so it always sorts last.
                _items.Add(newItem);
            }

            SortItems();
        }

        /// <summary>
        /// 集合排序
        /// </summary>
        private void SortItems()
        {
            // 只按插入顺序排序，不进行任何自动更改
            _items = _items.OrderBy(item => item.Index).ToList();
        }


        /// <summary>
        /// 重写一份索引器、用户可以直接使用Index 下标获取 Value
        /// </summary>
        /// <param name="index"></param>
        /// <returns></returns>
        public T this[int index]
        {
            // Indexes by list position. This equals the Index property only while Index values run
            // 0..Count-1.
            get
            {
                // 检查 index 是否有效
                if (index < 0 || index >= _items.Count)
                {
                    // An out-of-range position returns default(T) instead of throwing.
                    return default;
                }
                return _items[index].Value;
            }
            set
            {
                // 检查 index 是否有效
                if (index < 0 || index >= _items.Count)
                {
                    // An out-of-range position is ignored without any error.
                    return;
                }

                // 设置指定 index 的 Value
                _items[index].Value = value;
            }
        }

        /// <summary>
        /// 重写一份索引器，用户可以直接使用 Name 获取 Value
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        public T this[string name]
        {
            get
            {
                var item = Get(name);  // 使用 Get 方法获取 item
                if (item != null)
                {
                    return item.Value;
                }

                return default;  // 如果没找到，返回默认值
            }
            set
            {
                // Unlike the getter, this match is case-sensitive. An unknown name adds nothing.
                var item = _items.FirstOrDefault(i => i.Name == name);  // 根据 Name 查找 item
                if (item != null)
                {
                    item.Value = value;  // 修改找到的 item 的 Value
                }
                // 不需要进行索引重排序
            }
        }

        /// <summary>
        /// 清空集合
        /// </summary>
        public void Clear()
        {
            // 先清空集合中的所有项
            _items.Clear();
            // 然后调用 TrimExcess 来释放多余的内存
            _items.TrimExcess();
        }

        /// <summary>
        /// 判断集合是否包含指定的 Item
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        public bool Contains(CollectionItem<T> item)
        {
            // CollectionItem does not override Equals, so this checks reference identity.
            return _items.Contains(item);
        }

        /// <summary>
        /// 判断集合是否存在某个名为 name 的 Item
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        public bool Contains(string name)
        {
            // An exact, case-sensitive name match, unlike Get(string).
            var item = _items.FirstOrDefault(i => i.Name == name);
            if (item != null)
                return true;

            return false;
        }

        /// <summary>
        /// 将集合复制到一个新的集合
        /// </summary>
        /// <param name="array"></param>
        /// <param name="arrayIndex"></param>
        public void CopyTo(CollectionItem<T>[] array, int arrayIndex)
        {
            _items.CopyTo(array, arrayIndex);
        }


        /// <summary>
        /// 根据 item 删除集合
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        public bool Remove(CollectionItem<T> item)
        {
            bool result = _items.Remove(item);
            if (result)
            {
                // 删除元素后重排索引
                UpdateIndexes();
            }
            return result;
        }

        /// <summary>
        /// 获取集合的枚举器
        /// </summary>
        /// <returns></returns>
        public IEnumerator<CollectionItem<T>> GetEnumerator()
        {
            return _items.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return _items.GetEnumerator();
        }

        /// <summary>
        /// 移除集合
        /// </summary>
        /// <param name="name"></param>
        public bool Remove(string name)
        {
            var item = Get(name);
            if (item != null)
            {
                return Remove(item);
            }

            return false;
        }

        /// <summary>
        /// Looks up by the Index property through Get(int), not by list position.
        /// </summary>
        public bool Remove(int index)
        {
            var item = Get(index);
            if (item != null)
            {
                return Remove(item);
            }

            return false;
        }

        /// <summary>
        /// 封装索引重排序，在删除集合时调用
        /// </summary>
        private void UpdateIndexes()
        {
            // 遍历集合，并重排索引
            for (int i = 0; i < _items.Count; i++)
            {
                // List order already follows Index, so renumbering keeps the relative order.
                _items[i].Index = i;  // 重新赋值索引
            }
        }

        /// <summary>
        /// 定义存储集合的变量，使用私有的 List 进行定义
        /// </summary>
        private List<CollectionItem<T>> _items = new List<CollectionItem<T>>();

    }
    /// <summary>
    /// Name must be non-null for lookups, because LB_Collections.Get calls Name.Equals on every
    /// item.
    /// </summary>
    public class CollectionItem<T>
    {
        public string Name { get; set; }
        public int Index { get; set; }
        public T Value { get; set; }

        public CollectionItem(string name, int index, T value)
        {
            Name = name;
            Index = index;
            Value = value;
        }

        public override string ToString()
        {
            return $"{Name} (Index: {Index}, Value: {Value})";
        }
    }
}
