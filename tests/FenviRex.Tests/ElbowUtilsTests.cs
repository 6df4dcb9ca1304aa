/*
 * Checks that ElbowUtils.IsElbow is true only for a family instance whose MEP model is a
 * mechanical fitting of part type Elbow, and false for a tee, for any other MEP model and for
 * null.
 */
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Mechanical;
using FenviRex.MepUtils;
using Xunit;

namespace FenviRex.Tests
{
    public class ElbowUtilsTests
    {
        /// <summary>
        /// A bare subclass, so the third case has an MEP model that is not a MechanicalFitting.
        /// </summary>
        private class OtherModel : MEPModel { }

        [Fact]
        public void OnlyAMechanicalFittingOfPartTypeElbowIsAnElbow()
        {
            Assert.True(ElbowUtils.IsElbow(new FamilyInstance { MEPModel = new MechanicalFitting { PartType = PartType.Elbow } }));
            Assert.False(ElbowUtils.IsElbow(new FamilyInstance { MEPModel = new MechanicalFitting { PartType = PartType.Tee } }));
            Assert.False(ElbowUtils.IsElbow(new FamilyInstance { MEPModel = new OtherModel() }));
            Assert.False(ElbowUtils.IsElbow(null));
        }
    }
}
