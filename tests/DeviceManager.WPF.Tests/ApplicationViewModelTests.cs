/*
 * Checks ApplicationViewModel's starting values. It then uses reflection to set every public
 * property except Application twice, and expects exactly one change notification that carries the
 * property's own name.
 */
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using DeviceManager.WPF.ViewModel;
using Xunit;

namespace DeviceManager.WPF.Tests
{
    public class ApplicationViewModelTests
    {
        [Fact]
        public void Readings_StartAtDefaults_AndRaiseTheirOwnNameOnlyOnChange()
        {
            ApplicationViewModel viewModel = new ApplicationViewModel();
            Assert.Equal("English", viewModel.Language);
            Assert.Equal(0, viewModel.RPM);
            Assert.Equal(0.0, viewModel.Battery);

            List<string> raised = new List<string>();
            viewModel.PropertyChanged += (sender, e) => raised.Add(e.PropertyName);
            // Every public property except Application is treated as a reading, so a newly added
            // property is covered without editing the test.
            IEnumerable<PropertyInfo> readings = typeof(ApplicationViewModel).GetProperties()
                .Where(p => p.Name != nameof(ApplicationViewModel.Application));
            foreach (PropertyInfo property in readings)
            {
                // Strings get "German" and bools get true, and every other type gets 7 converted;
                // ChangeType throws for a type it cannot convert, which fails the test.
                object value = property.PropertyType == typeof(string) ? "German"
                    : property.PropertyType == typeof(bool) ? (object)true
                    : System.Convert.ChangeType(7, property.PropertyType);
                property.SetValue(viewModel, value);
                Assert.Equal(new[] { property.Name }, raised);
                // Setting the same value again must not notify, so the list still holds one name.
                property.SetValue(viewModel, value);
                Assert.Single(raised);
                raised.Clear();
            }
        }
    }
}
