/*
 * Builds a data grid column for a parameter description by passing it to an injected chain of
 * creation rules, adding no logic of its own beyond guarding that call.
 */
using FenviRex.BimCore.Models.Parameters;
using FenviRex.Common.ChainedRules.Interfaces;
using FenviRex.Repository.Data.Factory.Interfaces;
using System.Windows.Controls;

namespace FenviRex.BimTreeCore.Factories.ModelPropertiesColumns
{
    public class ParamInfoColumnFactory : IFactory<DataGridColumn, IParamInfo>
    {
        public ParamInfoColumnFactory(IChainedFactory<DataGridColumn, IParamInfo> chainedColumnCreationRules)
        {
            _chainedColumnCreationRules = chainedColumnCreationRules;
        }

        IChainedFactory<DataGridColumn, IParamInfo> _chainedColumnCreationRules = null;

        public DataGridColumn Construct(IParamInfo pI)
        {
            try
            {
               // A null chain and any exception thrown by a rule both give null, so callers see a
               // failure only as a missing column.
               return _chainedColumnCreationRules?.Construct(pI) ?? null;
            }
            catch
            {
                return null;
            } 
        }                      
        }  
}
