/*
 * Lets one element's parameter be read and written as a plain value: reading fetches it through
 * the parameter's provider and converts it for display, and writing converts back before storing.
 */
using FenviRex.BimCore.Models.BimElement;
using FenviRex.BimCore.Models.Parameters;
using FenviRex.Common.Excecutors.Interfaces;
using FenviRex.Wpf.Extensions.Base;
using Prism.Commands;
using System;

namespace FenviRex.BimTreeCore.Models.ModelPropertiesViewModels
{
    public class ParamValueElement
    {
        object _value = null;
        public IBimElement BimElement { get; set; }
        public ParamInfo P { get; set; }
        public object Value
        {
            get => P?.ValueConverterFromApi?.Convert(P.ParameterProvider.Provide(BimElement?.E), true);
            set
            {
                // Nothing is stored when P or its provider is null; if no to-API converter exists,
                // null is passed to SetValue.
                P?.ParameterProvider?.SetValue(BimElement?.E, P?.ValueConverterToApi?.Convert(value));
            }
        }
    }

}
