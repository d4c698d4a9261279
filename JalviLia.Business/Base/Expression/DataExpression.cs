/*
 * Reads a value from the evaluation data by name. A plain name is used as a dictionary key. A
 * dotted name picks a DataObject by the part before the first dot, then reads the rest as a
 * property through TryGetValue.
 */
using System;
using System.Collections.Generic;

namespace JalviLia.Business.Base.Expression
{
    public class DataExpression : IExpression
    {
        private string _expression;
        public DataExpression(string expression)
        {
            _expression = expression;
        }

        public object Evaluate(IReadOnlyDictionary<string, object> evaluationData)
        {
            if (!_expression.Contains(".") && evaluationData.ContainsKey(_expression))
            {
                return evaluationData[_expression];
            }
            
            if(_expression.Contains(".")) 
            {
                var dataObjectName = _expression.Substring(0, _expression.IndexOf('.'));
                if (!evaluationData.ContainsKey(dataObjectName))
                    return null;
                var dataObject = evaluationData[dataObjectName] as DataObject;
                if (dataObject == null)
                    return null;
                // Only the first dot splits the name. For "A.B.C" the key is "A", and "B.C" is
                // passed to TryGetValue as a single name.
                var propertyName = _expression.Substring(_expression.IndexOf('.') + 1);
                if (dataObject.TryGetValue(propertyName, out object foundValue))
                    return foundValue;
            }
            
            // Every miss ends here: an unknown key, an entry that is not a DataObject, or a
            // property that TryGetValue cannot find.
            return null;            
        }
    }
}
