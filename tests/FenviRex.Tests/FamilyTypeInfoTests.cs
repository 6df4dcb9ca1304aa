/*
 * Checks FamilyTypeInfo's string indexer. From Height, Width, Width it returns the first Width
 * (the same object), and it gives null for an absent name, for a default instance and for an empty
 * list.
 */
using System.Collections.Generic;
using FenviRex.Revit.SmartBrowser.ModifyManager;
using FenviRex.SmartBrowser.Models.FamilyLibrary;
using Xunit;

namespace FenviRex.Tests
{
    public class FamilyTypeInfoTests
    {
        [Fact]
        public void AParameterIsFoundByNameTheFirstOfEqualNamesAndNoneInAnEmptyList()
        {
            var first = new ParameterData { ParameterName = "Width" };
            var info = new FamilyTypeInfo("Door.rfa", "Door", false, "900", false,
                new List<ParameterData> { new ParameterData { ParameterName = "Height" }, first, new ParameterData { ParameterName = "Width" } }, false);

            Assert.Same(first, info["Width"]);
            Assert.Null(info["Depth"]);
            Assert.Null(new FamilyTypeInfo()["Width"]);
            Assert.Null(new FamilyTypeInfo { typeParamsCurrent = new List<ParameterData>() }["Width"]);
        }
    }
}
