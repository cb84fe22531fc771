using System;

namespace Pelnetor.SDK.UI.Common.Attributes
{
    /// <summary>
    /// Marks a view-model property that mirrors a property of the model.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public class UserPropertyAttribute : Attribute
    {
        /// <summary>
        /// The property is not filled from the model.
        /// </summary>
        public bool DoNotPopulate { get; set; }

        /// <summary>
        /// The property is not written back to the model.
        /// </summary>
        public bool DoNotSave { get; set; }
    }
}
