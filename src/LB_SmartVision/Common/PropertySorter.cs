/*
 * Lets a PropertyGrid show an object's properties in a chosen order. PropertyOrderAttribute tags a
 * property with a number, and PropertySorter, used as the object's TypeConverter, returns the
 * descriptors sorted by that number.
 */
using System.ComponentModel;

namespace LB_SmartVisionCommon
{
    /// <summary>
    /// 属性在 PropertyGrid 中的显示顺序
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public class PropertyOrderAttribute : Attribute
    {
        public int Order { get; }
        public PropertyOrderAttribute(int order) { Order = order; }
    }

    /// <summary>
    /// 让 PropertyGrid 按 PropertyOrder 排列属性（没有该特性的排在最后，按名称）
    /// </summary>
    public class PropertySorter : ExpandableObjectConverter
    {
        /// <summary>
        /// Returning true makes the grid ask GetProperties for the expandable child list.
        /// </summary>
        public override bool GetPropertiesSupported(ITypeDescriptorContext context) => true;

        public override PropertyDescriptorCollection GetProperties(ITypeDescriptorContext context, object value, Attribute[] attributes)
        {
            PropertyDescriptorCollection props = TypeDescriptor.GetProperties(value, attributes);
            // Example: A has order 2, B has order 1 and C has no attribute (int.MaxValue), so the
            // result is B, A, C; equal orders are broken by name.
            string[] names = props.Cast<PropertyDescriptor>()
                .OrderBy(p => (p.Attributes[typeof(PropertyOrderAttribute)] as PropertyOrderAttribute)?.Order ?? int.MaxValue)
                .ThenBy(p => p.Name)
                .Select(p => p.Name).ToArray();
            return props.Sort(names);
        }
    }
}
