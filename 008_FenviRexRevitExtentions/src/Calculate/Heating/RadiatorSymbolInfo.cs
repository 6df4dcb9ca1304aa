/*
 * Pairs a Revit family symbol with its heating power and length, and gives a one-line text form of
 * all three.
 */
using Autodesk.Revit.DB;

namespace FenviRex.Revit.Extentions.Calculate.Heating
{
    public class RadiatorSymbolInfo
    {
        public FamilySymbol symbol;

        //功率(w)
        public double Power;

        //长度（m）
        public double Length;

        public RadiatorSymbolInfo(FamilySymbol symbol, double Power, double Length)
        {
            this.symbol = symbol;
            this.Power = Power;
            this.Length = Length;
        }

        public override string ToString()
        {
            // Identifies the symbol only by its element Id, so symbol must be non-null here.
            return $"symbolId={symbol.Id};Power={Power};Length={Length}";
        }
    }
}
