/*
 * Loads the UIDoggame package and registers its bindings. It then uses reflection to find each
 * UIDoggame type with a URL field, and checks that its CreateInstance returns that exact type with
 * every m_ field set. AssertBound follows nested UIDoggame components recursively, so an empty
 * child fails with its dotted path.
 */
using System;
using System.Linq;
using System.Reflection;
using FairyGUI;
using UIDoggame;
using Xunit;

namespace Doggame.Tests
{
    public class PackageTests
    {
        [Fact]
        public void EveryBindingIsCreatedWithEveryFieldSet()
        {
            UIPackage.AddPackage("UIDoggame");
            UIDoggameBinder.BindAll();
            Type[] bindings = typeof(UI_UIMain).Assembly.GetTypes().Where(t => t.GetField("URL") != null && t.Namespace == "UIDoggame").ToArray();
            // The count pins how many generated bindings exist, so adding or removing one must
            // update 77.
            Assert.Equal(77, bindings.Length);
            foreach (Type type in bindings)
            {
                object obj = type.GetMethod("CreateInstance").Invoke(null, null);
                Assert.IsType(type, obj);
                AssertBound(obj, type.Name);
            }
        }

        // Every m_ field is set, down through the bound children.
        private static void AssertBound(object obj, string path)
        {
            foreach (FieldInfo field in obj.GetType().GetFields().Where(f => f.Name.StartsWith("m_")))
            {
                object value = field.GetValue(obj);
                Assert.True(value != null, path + "." + field.Name);
                // Only UIDoggame components are walked further; plain FairyGUI children are only
                // checked for null.
                if (value is GComponent && value.GetType().Namespace == "UIDoggame")
                    AssertBound(value, path + "." + field.Name);
            }
        }
    }
}
