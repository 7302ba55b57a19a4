using System;
using System.Collections.Generic;
using System.Reflection;

namespace Ixvera.IFace.Systemconfig.Tests
{
    /// <summary>
    /// A fake of any interface: it records every call and answers with the values that Answer
    /// gives (by default made up by Values), setting out parameters too.
    /// </summary>
    public class Fake : DispatchProxy
    {
        public readonly List<(MethodInfo Method, object[] Args)> Calls = new List<(MethodInfo, object[])>();
        public Func<MethodInfo, object[], object> Answer;
        /// <summary>What a method of that return type answers when Answer is not set.</summary>
        public readonly Dictionary<Type, object> Returns = new Dictionary<Type, object>();
        public Values Values = new Values(1);

        public static T Of<T>() => (T)Of(typeof(T));

        public static object Of(Type type) => DispatchProxy.Create(type, typeof(Fake));

        public static Fake Of(object fake) => (Fake)fake;

        public (MethodInfo Method, object[] Args) LastCall
        {
            get { lock (Calls) return Calls[Calls.Count - 1]; }
        }

        protected override object Invoke(MethodInfo method, object[] args)
        {
            lock (Calls)
            {
                Calls.Add((method, (object[])args.Clone()));
            }
            if (Answer != null)
            {
                return Answer(method, args);
            }
            var parameters = method.GetParameters();
            for (int i = 0; i < parameters.Length; i++)
            {
                if (parameters[i].IsOut)
                {
                    args[i] = Values.Make(parameters[i].ParameterType.GetElementType());
                }
            }
            if (Returns.TryGetValue(method.ReturnType, out var value))
            {
                return value;
            }
            return method.ReturnType == typeof(void) ? null : Values.Make(method.ReturnType);
        }
    }
}
