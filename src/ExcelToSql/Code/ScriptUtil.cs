using Jint;
using System;
using System.Collections.Generic;

namespace SqlBuilder.Code
{
    public static class ScriptUtil
    {
        /// <summary>
        /// Runs the JavaScript with each entry of values as a global and returns its completion
        /// value converted to T; null and undefined give default(T).
        /// </summary>
        public static T Execute<T>(string script, Dictionary<string, object> values)
        {
            Engine engine = new Engine();
            foreach (KeyValuePair<string, object> item in values)
            {
                engine.SetValue(item.Key, item.Value);
            }
            object result = engine.Evaluate(script).ToObject();
            if (result == null)
            {
                return default(T);
            }
            return (T)Convert.ChangeType(result, typeof(T));
        }
    }
}
