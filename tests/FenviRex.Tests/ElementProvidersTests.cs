/*
 * Tests two element providers of the same class name, told apart by aliases, and a line comparer.
 * Each provider is built with a class and, given a document, yields only the elements of that
 * class in the order they were added. The test asks the BimCore provider a second time to show
 * that it also yields an element added after its first call. The comparer test checks that equal
 * lines share a hash and that Distinct keeps only one of them.
 */
using System.Linq;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Mechanical;
using FenviRex.Geometry;
using Xunit;
using BimCoreProvider = FenviRex.BimCore.Services.ElementProviders.ElementsProviderOfType;
using ValueProvider = FenviRex.Common.ValueProviders.Implementations.ElementValues.ElementsProviderOfType;

namespace FenviRex.Tests
{
    public class ElementProvidersTests
    {
        [Fact]
        public void BothProvidersGiveTheElementsOfTheirClassAndSeeLaterOnes()
        {
            var doc = new Document();
            var symbol = doc.AddElement(new FamilySymbol());
            var instance = doc.AddElement(new FamilyInstance());
            // The view belongs to neither class, so both results leave it out.
            doc.AddElement(new View());
            var bimCore = new BimCoreProvider(typeof(FamilyInstance));
            var values = new ValueProvider(typeof(FamilySymbol));

            Assert.Equal(new Element[] { instance }, bimCore.Provide(doc));
            Assert.Equal(new Element[] { symbol }, values.Provide(doc));

            // Added after the first Provide call, yet it is expected in the next result after the
            // earlier instance.
            var later = doc.AddElement(new FamilyInstance());
            Assert.Equal(new Element[] { instance, later }, bimCore.Provide(doc));
        }
    }

    public class LineComparerTests
    {
        /// <summary>
        /// Lines from (x0,0,0) to (x1,1,0); below only x1 varies, so L(0,5) and L(0,6) differ in
        /// their end point alone.
        /// </summary>
        private static Line L(double x0, double x1) => Line.CreateBound(new XYZ(x0, 0, 0), new XYZ(x1, 1, 0));

        [Fact]
        public void EqualLinesShareAHashAndDifferentOnesStayApart()
        {
            var comparer = new LineComparer();
            var a = L(0, 5);

            Assert.True(comparer.Equals(a, L(0, 5)));
            Assert.Equal(comparer.GetHashCode(a), comparer.GetHashCode(L(0, 5)));
            Assert.False(comparer.Equals(a, L(0, 6)));
            // a and the second L(0,5) count as one, and L(0,6) is the other, which gives 2.
            Assert.Equal(2, new[] { a, L(0, 5), L(0, 6) }.Distinct(comparer).Count());
        }
    }
}
