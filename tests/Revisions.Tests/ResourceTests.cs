/*
 * Uses reflection to check every public static string property of the five resource classes. Each
 * property must return non-empty text, and its placeholders must be numbered 0 to n-1 and format
 * with n values. Under a culture with no texts of its own, each property must return the same
 * string as the invariant lookup. The culture test changes static state, so it resets it in a
 * finally block.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Resources;
using System.Text.RegularExpressions;
using AutoMate.Resources.Revisions.Conditions;
using AutoMate.Resources.Revisions.Metadata;
using AutoMate.Resources.Revisions.Processes;
using AutoMate.Resources.Revisions.Tasks;
using AutoMate.Resources.Revisions.Workflows;
using Xunit;

namespace Revisions.Tests
{
    public class ResourceTests
    {
        private static readonly Type[] ResourceClasses =
        {
            typeof(ProcessResources),
            typeof(ConditionResources),
            typeof(MetadataResources),
            typeof(TaskResources),
            typeof(WorkflowResources),
        };

        public static TheoryData<Type> Classes => new TheoryData<Type>(ResourceClasses);

        /// <summary>
        /// Keeps only string-typed properties, which leaves out Culture and ResourceManager.
        /// </summary>
        private static PropertyInfo[] Texts(Type type) =>
            type.GetProperties(BindingFlags.Public | BindingFlags.Static)
                .Where(p => p.PropertyType == typeof(string))
                .ToArray();

        [Theory]
        [MemberData(nameof(Classes))]
        public void EveryPropertyReturnsText(Type type)
        {
            foreach (var property in Texts(type))
            {
                Assert.False(string.IsNullOrEmpty((string)property.GetValue(null)), property.Name);
            }
        }

        [Theory]
        [MemberData(nameof(Classes))]
        public void TemplatesFormatWithOneValuePerPlaceholder(Type type)
        {
            foreach (var property in Texts(type))
            {
                var text = (string)property.GetValue(null);
                // The capture takes the index digits, and [^}]* lets alignment or format parts
                // pass, so "{1:N2} {0} {1}" gives [0, 1].
                var indexes = Regex.Matches(text, @"\{(\d+)[^}]*\}")
                    .Cast<Match>()
                    .Select(m => int.Parse(m.Groups[1].Value))
                    .Distinct()
                    .OrderBy(i => i)
                    .ToArray();
                // Names ending in Format must hold a placeholder, while other texts may hold none
                // and then format with no values.
                if (property.Name.EndsWith("Format"))
                {
                    Assert.True(indexes.Length > 0, property.Name + " holds no placeholder");
                }
                // Indexes must run without gaps from 0, so [0, 2] fails against [0, 1].
                Assert.Equal(Enumerable.Range(0, indexes.Length), indexes);
                var values = indexes.Select(i => (object)("v" + i)).ToArray();
                // string.Format throws if the template is malformed, and each "vN" value must then
                // appear in the output.
                var filled = string.Format(CultureInfo.InvariantCulture, text, values);
                Assert.All(values, v => Assert.Contains((string)v, filled));
            }
        }

        [Fact]
        public void CultureWithoutResourcesFallsBackToNeutralTexts()
        {
            foreach (var type in ResourceClasses)
            {
                var culture = type.GetProperty("Culture");
                var manager = (ResourceManager)type.GetProperty("ResourceManager").GetValue(null);
                culture.SetValue(null, new CultureInfo("de-DE"));
                try
                {
                    foreach (var property in Texts(type))
                    {
                        // The resource key is taken to be the property name.
                        Assert.Equal(manager.GetString(property.Name, CultureInfo.InvariantCulture), property.GetValue(null));
                    }
                }
                finally
                {
                    // Runs even when an assertion fails, so later tests see the default culture.
                    culture.SetValue(null, null);
                }
            }
        }
    }
}
