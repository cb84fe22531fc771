using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Reflection;

namespace Pelnetor.SDK.UI.Common.Core
{
    /// <summary>
    /// Checks a view model's properties against their validation attributes. Properties named in
    /// the disabled validations are not checked.
    /// </summary>
    public class PropertyManager
    {
        private readonly ICollection<string> _disabledValidations;

        public PropertyManager(ICollection<string> disabledValidations)
        {
            _disabledValidations = disabledValidations ?? new List<string>();
        }

        public bool IsValid(object viewModel) => !GetValidationErrors(viewModel).Any();

        /// <summary>
        /// The error texts of one property, or of every property when none is named. An attribute
        /// without a key gives the property's name.
        /// </summary>
        public IEnumerable<string> GetValidationErrors(object viewModel, string propertyName = null)
        {
            if (viewModel == null)
                yield break;

            foreach (var property in viewModel.GetType().GetProperties(BindingFlags.Public | BindingFlags.Instance))
            {
                if (property.GetIndexParameters().Length > 0 || _disabledValidations.Contains(property.Name))
                    continue;
                if (propertyName != null && property.Name != propertyName)
                    continue;

                var attributes = property.GetCustomAttributes<ValidationAttribute>(true).ToList();
                if (attributes.Count == 0)
                    continue;

                var value = property.GetValue(viewModel);
                foreach (var attribute in attributes.Where(a => !a.IsValid(value)))
                    yield return string.IsNullOrEmpty(attribute.ErrorMessage) ? property.Name : attribute.ErrorMessage;
            }
        }
    }
}
