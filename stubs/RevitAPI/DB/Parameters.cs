// Stand-in for Revit (Autodesk.Revit.DB), the host program: parameter specs, groups and units (ForgeTypeIds),
// their English labels, storage types and the document's display units. A small fixed table, Revit's own ids.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Autodesk.Revit.DB
{
    public enum StorageType { None = 0, Integer = 1, Double = 2, String = 3, ElementId = 4 }

    public partial class ForgeTypeId : IEquatable<ForgeTypeId>
    {
        /// <summary>The empty id (e.g. the group "Other").</summary>
        public ForgeTypeId() : this("") { }
        public ForgeTypeId(string typeId) { TypeId = typeId ?? ""; }

        public string TypeId { get; }
        public bool Empty() => TypeId.Length == 0;

        public bool Equals(ForgeTypeId other) => other is not null && other.TypeId == TypeId;
        public override bool Equals(object obj) => Equals(obj as ForgeTypeId);
        public override int GetHashCode() => TypeId.GetHashCode();
        public override string ToString() => TypeId;

        public static bool operator ==(ForgeTypeId a, ForgeTypeId b) => a is null ? b is null : a.Equals(b);
        public static bool operator !=(ForgeTypeId a, ForgeTypeId b) => !(a == b);
    }

    public static partial class SpecTypeId
    {
        public static ForgeTypeId Custom { get; } = new ForgeTypeId("autodesk.spec:custom-1.0.0");
        public static ForgeTypeId Number { get; } = new ForgeTypeId("autodesk.spec.aec:number-2.0.0");
        public static ForgeTypeId Length { get; } = new ForgeTypeId("autodesk.spec.aec:length-2.0.0");

        public static class String
        {
            public static ForgeTypeId Text { get; } = new ForgeTypeId("autodesk.spec:spec.string-2.0.0");
            public static ForgeTypeId Url { get; } = new ForgeTypeId("autodesk.spec.string:url-2.0.0");
        }

        public static class Boolean
        {
            public static ForgeTypeId YesNo { get; } = new ForgeTypeId("autodesk.spec:spec.bool-1.0.0");
        }

        public static class Reference
        {
            public static ForgeTypeId Material { get; } = new ForgeTypeId("autodesk.spec.reference:material-2.0.0");
        }
    }

    public static partial class GroupTypeId
    {
        public static ForgeTypeId IdentityData { get; } = new ForgeTypeId("autodesk.parameter.group:identityData-1.0.0");
        public static ForgeTypeId Geometry { get; } = new ForgeTypeId("autodesk.parameter.group:geometry-1.0.0");
    }

    public static partial class LabelUtils
    {
        internal static readonly Dictionary<ForgeTypeId, string> Specs = new Dictionary<ForgeTypeId, string>
        {
            { SpecTypeId.String.Text, "Text" },
            { SpecTypeId.String.Url, "URL" },
            { SpecTypeId.Number, "Number" },
            { SpecTypeId.Length, "Length" },
            { new ForgeTypeId("autodesk.spec.aec:area-2.0.0"), "Area" },
            { new ForgeTypeId("autodesk.spec.aec:volume-2.0.0"), "Volume" },
            { new ForgeTypeId("autodesk.spec.aec:angle-2.0.0"), "Angle" },
            { SpecTypeId.Boolean.YesNo, "Yes/No" },
            { SpecTypeId.Reference.Material, "Material" },
        };

        internal static readonly Dictionary<ForgeTypeId, string> Groups = new Dictionary<ForgeTypeId, string>
        {
            { new ForgeTypeId("autodesk.parameter.group:constraints-1.0.0"), "Constraints" },
            { new ForgeTypeId("autodesk.parameter.group:construction-1.0.0"), "Construction" },
            { new ForgeTypeId("autodesk.parameter.group:data-1.0.0"), "Data" },
            { GroupTypeId.Geometry, "Dimensions" },
            { new ForgeTypeId("autodesk.parameter.group:general-1.0.0"), "General" },
            { new ForgeTypeId("autodesk.parameter.group:graphics-1.0.0"), "Graphics" },
            { GroupTypeId.IdentityData, "Identity Data" },
            { new ForgeTypeId("autodesk.parameter.group:materials-1.0.0"), "Materials and Finishes" },
            { new ForgeTypeId("autodesk.parameter.group:text-1.0.0"), "Text" },
        };

        private static readonly Dictionary<ForgeTypeId, string> UnitLabels = new Dictionary<ForgeTypeId, string>
        {
            { Units.Millimeters, "Millimeters" },
            { new ForgeTypeId("autodesk.unit.unit:squareMeters-1.0.1"), "Square meters" },
            { new ForgeTypeId("autodesk.unit.unit:cubicMeters-1.0.1"), "Cubic meters" },
            { new ForgeTypeId("autodesk.unit.unit:degrees-1.0.1"), "Degrees" },
        };

        public static string GetLabelForSpec(ForgeTypeId specTypeId) => Label(Specs, specTypeId, "spec");

        /// <summary>The empty id is the group "Other".</summary>
        public static string GetLabelForGroup(ForgeTypeId groupTypeId) =>
            groupTypeId is not null && groupTypeId.Empty() ? "Other" : Label(Groups, groupTypeId, "parameter group");

        public static string GetLabelForUnit(ForgeTypeId unitTypeId) => Label(UnitLabels, unitTypeId, "unit");

        private static string Label(Dictionary<ForgeTypeId, string> labels, ForgeTypeId id, string kind)
        {
            if (id is null) throw new ArgumentNullException(nameof(id));
            return labels.TryGetValue(id, out string label) ? label : throw new ArgumentException($"\"{id}\" is not a {kind} identifier.");
        }
    }

    public static partial class SpecUtils
    {
        public static IList<ForgeTypeId> GetAllSpecs() => LabelUtils.Specs.Keys.ToList();
        public static bool IsSpec(ForgeTypeId specTypeId) => specTypeId is not null && LabelUtils.Specs.ContainsKey(specTypeId);
    }

    public static partial class ParameterUtils
    {
        /// <summary>Every built-in group but the empty one ("Other").</summary>
        public static IList<ForgeTypeId> GetAllBuiltInGroups() => LabelUtils.Groups.Keys.ToList();
        public static bool IsBuiltInGroup(ForgeTypeId groupTypeId) => groupTypeId is not null && LabelUtils.Groups.ContainsKey(groupTypeId);
    }

    public static partial class UnitUtils
    {
        /// <summary>A spec with units (length, area, ...); text, yes/no, references and here also Number have none.</summary>
        public static bool IsMeasurableSpec(ForgeTypeId specTypeId) => specTypeId is not null && Units.MetricUnits.ContainsKey(specTypeId);
    }

    public partial class FormatOptions
    {
        private readonly ForgeTypeId _unitTypeId;

        public FormatOptions(ForgeTypeId unitTypeId) { _unitTypeId = unitTypeId; }
        public ForgeTypeId GetUnitTypeId() => _unitTypeId;
    }

    /// <summary>The display unit of each measurable spec in a document; a new document is metric.</summary>
    public partial class Units
    {
        internal static readonly ForgeTypeId Millimeters = new ForgeTypeId("autodesk.unit.unit:millimeters-1.0.1");

        internal static readonly Dictionary<ForgeTypeId, ForgeTypeId> MetricUnits = new Dictionary<ForgeTypeId, ForgeTypeId>
        {
            { SpecTypeId.Length, Millimeters },
            { new ForgeTypeId("autodesk.spec.aec:area-2.0.0"), new ForgeTypeId("autodesk.unit.unit:squareMeters-1.0.1") },
            { new ForgeTypeId("autodesk.spec.aec:volume-2.0.0"), new ForgeTypeId("autodesk.unit.unit:cubicMeters-1.0.1") },
            { new ForgeTypeId("autodesk.spec.aec:angle-2.0.0"), new ForgeTypeId("autodesk.unit.unit:degrees-1.0.1") },
        };

        private readonly Dictionary<ForgeTypeId, ForgeTypeId> _units = new Dictionary<ForgeTypeId, ForgeTypeId>(MetricUnits);

        public FormatOptions GetFormatOptions(ForgeTypeId specTypeId) =>
            _units.TryGetValue(specTypeId ?? throw new ArgumentNullException(nameof(specTypeId)), out var unit)
                ? new FormatOptions(unit)
                : throw new ArgumentException($"\"{specTypeId}\" is not a measurable spec.");
    }

    public partial class Document
    {
        private readonly Units _units = new Units();

        public Units GetUnits() => _units;
    }
}
