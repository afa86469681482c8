/*
 * Runs the same property-grid round trip over both settings types: each property starts at its
 * default, becomes serializable once changed, and returns to its DefaultValueAttribute value on
 * reset.
 */
using System;
using System.ComponentModel;
using Xunit;

namespace TeldeVik.Tests
{
    public class SettingsTests
    {
        [Theory]
        [InlineData(typeof(SettingDIN))]
        [InlineData(typeof(SettingDOUT))]
        public void PropertyGridSeesDefaultsAndResetsChanges(Type type)
        {
            object settings = Activator.CreateInstance(type);
            PropertyDescriptorCollection properties = TypeDescriptor.GetProperties(settings);
            Assert.Equal(6, properties.Count);
            foreach (PropertyDescriptor property in properties)
            {
                // ShouldSerializeValue is false while a value equals its DefaultValueAttribute, so
                // a fresh object must report no property.
                Assert.False(property.ShouldSerializeValue(settings), property.Name);
            }
            foreach (PropertyDescriptor property in properties)
            {
                // Picks a value of the property's type: strings get "changed", enums the member
                // with underlying value 2, and all others 7, so that each property then differs
                // from its default.
                property.SetValue(settings, property.PropertyType == typeof(string) ? "changed"
                    : property.PropertyType.IsEnum ? Enum.ToObject(property.PropertyType, 2) : (object)7);
            }
            foreach (PropertyDescriptor property in properties)
            {
                Assert.True(property.ShouldSerializeValue(settings), property.Name);
                property.ResetValue(settings);
                Assert.Equal(((DefaultValueAttribute)property.Attributes[typeof(DefaultValueAttribute)]).Value, property.GetValue(settings));
            }
        }
    }
}
