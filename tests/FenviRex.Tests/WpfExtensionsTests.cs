/*
 * Unit tests check three things: the view model's property setter raises change notifications only
 * on real changes, closing passes its result to the Close event, and RelayCommand consults its
 * optional predicate.
 */
using System.Collections.Generic;
using FenviRex.Wpf.Extensions.Base;
using Xunit;

namespace FenviRex.Tests
{
    public class WpfExtensionsTests
    {
        /// <summary>
        /// Minimal subclass that exposes the base's SetProperty and close members through one
        /// observable property.
        /// </summary>
        private class NamedViewModel : ViewModelBaseWithUIValidation
        {
            private string _name;
            public string Name { get => _name; set => SetProperty(ref _name, value); }
        }

        [Fact]
        public void SetPropertyRaisesPropertyChangedOnlyWhenTheValueChanges()
        {
            var vm = new NamedViewModel();
            var raised = new List<string>();
            vm.PropertyChanged += (s, e) => raised.Add(e.PropertyName);

            vm.Name = "walls";
            // This sets the same value again, so the test expects no second notification and
            // raised holds one entry.
            vm.Name = "walls";

            Assert.Equal("walls", vm.Name);
            Assert.Equal(new[] { "Name" }, raised);
        }

        [Fact]
        public void CloseViewRaisesCloseWithTheResult()
        {
            var vm = new NamedViewModel();
            bool? result = null;
            vm.Close += r => result = r;

            // CloseView is called only after CanClose(null) reports true.
            Assert.True(vm.CanClose(null));
            vm.CloseView(true);

            Assert.True(result);
        }

        [Fact]
        public void RelayCommandAsksItsPredicateAndIsAlwaysEnabledWithoutOne()
        {
            object executedWith = null;
            var plain = new RelayCommand(p => executedWith = p);
            // The predicate accepts only positive ints, so 1 passes and 0 fails.
            var guarded = new RelayCommand(p => { }, p => p is int n && n > 0);

            Assert.True(plain.CanExecute(null));
            Assert.True(guarded.CanExecute(1));
            Assert.False(guarded.CanExecute(0));
            plain.Execute("go");
            Assert.Equal("go", executedWith);
        }
    }
}
