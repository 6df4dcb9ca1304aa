using System;
using System.Text.RegularExpressions;
using Autodesk.Revit.DB;
using FenviRex.BimCore.Enums;

namespace FenviRex.BimCore.Models.Parameters
{
    /// <summary>One parameter that a tree level groups by.</summary>
    public interface IParamInfo
    {
        string Key { get; }
        string Name { get; }

        /// <summary>The parameter's value on the element as text; null when the element has no such parameter.</summary>
        string? GetValue(Element element);
    }

    /// <summary>
    /// A built-in parameter made from a saved key, parameter-source-id-id, e.g. SYMBOL_NAME_PARAM-Instance--1--1002002.
    /// The last number is the parameter id. An instance parameter the element lacks is read on its type.
    /// </summary>
    public class ParamInfo : IParamInfo
    {
        private static readonly Regex KeyFormat = new Regex(@"^(.+)-(\w+)-(-?\d+)-(-?\d+)$");
        private readonly BuiltInParameter _parameter;
        private readonly ParameterSource _source;

        public ParamInfo(string key)
        {
            var match = KeyFormat.Match(key ?? "");
            if (!match.Success) throw new ArgumentException($"'{key}' is no parameter key.", nameof(key));
            Key = key;
            Name = match.Groups[1].Value;
            _source = (ParameterSource)Enum.Parse(typeof(ParameterSource), match.Groups[2].Value);
            _parameter = (BuiltInParameter)int.Parse(match.Groups[4].Value);
        }

        public string Key { get; }
        public string Name { get; }

        public string? GetValue(Element element)
        {
            var parameter = _source == ParameterSource.Instance ? element.get_Parameter(_parameter) : null;
            parameter ??= element.Document?.GetElement(element.GetTypeId())?.get_Parameter(_parameter);
            return parameter is null ? null : parameter.AsString() ?? parameter.AsValueString();
        }
    }
}
