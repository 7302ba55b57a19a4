/*
 * Builds random values of any interface type from a seeded Random, so a seed gives the same values
 * on each run. Same compares what crossed the connection with what was sent. Plain values and
 * records are compared field by field, and interface references by calling through the arrived
 * object and counting calls on the sent fake. CallEveryMethod pairs the two: for each method it
 * makes arguments and answers, routes them through the fake's Answer, invokes the client, and then
 * compares both directions with Same.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Xunit;

namespace Ixvera.IFace.Systemconfig.Tests
{
    /// <summary>
    /// Makes up values of the interface's types, and checks that what crossed the connection is
    /// the same as what was sent.
    /// </summary>
    public class Values
    {
        private readonly Random mRandom;

        public Values(int seed)
        {
            mRandom = new Random(seed);
        }

        public object Make(Type type, bool mayBeNull = false)
        {
            // Reference types become null one time in three, and only when the caller allows it.
            if (mayBeNull && !type.IsValueType && mRandom.Next(3) == 0)
                return null;
            // The upper bound is exclusive, so int.MaxValue itself is never produced.
            if (type == typeof(int)) return mRandom.Next(int.MinValue, int.MaxValue);
            if (type == typeof(long)) return mRandom.NextInt64();
            // The result lies in the range from 0 up to, but not including, 1000.
            if (type == typeof(double)) return mRandom.NextDouble() * 1000;
            if (type == typeof(bool)) return mRandom.Next(2) == 1;
            // One of four prefixes is followed by a number from 0 to 999; for example, "tray "
            // with 42 gives "tray 42", and the empty prefix gives a bare number.
            if (type == typeof(string)) return new[] { "", "tray ", "né ", "ß€" }[mRandom.Next(4)] + mRandom.Next(1000);
            if (type.IsEnum)
            {
                var members = Enum.GetValues(type);
                return members.GetValue(mRandom.Next(members.Length));
            }
            if (Nullable.GetUnderlyingType(type) is Type inner)
                return mRandom.Next(3) == 0 ? null : Make(inner);
            if (type.IsInterface)
                return Fake.Of(type);
            if (type.IsGenericType && type.GetGenericTypeDefinition() == typeof(List<>))
            {
                var list = (IList)Activator.CreateInstance(type);
                // Lists hold 0 to 2 elements, so the empty case is covered.
                int count = mRandom.Next(3);
                for (int i = 0; i < count; i++)
                    list.Add(Make(type.GetGenericArguments()[0]));
                return list;
            }
            // Other types need a parameterless constructor, and each property is filled
            // recursively.
            var value = Activator.CreateInstance(type);
            foreach (var property in type.GetProperties())
            {
                // Strings and lists may be absent only where the type says a field is optional.
                bool optional = type.Name.Contains("Optional") || property.Name == "LargeSheetTray";
                property.SetValue(value, Make(property.PropertyType, optional));
            }
            return value;
        }

        /// <summary>
        /// Values are equal field by field. An interface reference is the same object when a call
        /// on what arrived reaches the fake that was sent.
        /// </summary>
        public void Same(object expected, object actual, Type type)
        {
            // Nulls and identical references are compared by identity; when exactly one side is
            // null, the check fails.
            if (expected == null || actual == null || ReferenceEquals(expected, actual))
            {
                Assert.Same(expected, actual);
            }
            else if (type.IsInterface)
            {
                Assert.IsAssignableFrom(type, actual);
                // The arrived reference counts as the same object when one call through it adds
                // exactly one call, of that method, to the sent fake.
                var method = type.GetMethods().First(m => m.GetParameters().All(p => !p.IsOut));
                var args = method.GetParameters().Select(p => Make(p.ParameterType)).ToArray();
                int before = Fake.Of(expected).Calls.Count;
                method.Invoke(actual, args);
                Assert.Equal(before + 1, Fake.Of(expected).Calls.Count);
                Assert.Equal(method, Fake.Of(expected).LastCall.Method);
            }
            else if (type.IsGenericType && type.GetGenericTypeDefinition() == typeof(List<>))
            {
                var expectedList = (IList)expected;
                var actualList = (IList)actual;
                Assert.Equal(expectedList.Count, actualList.Count);
                // Elements are compared in order, using the list's element type.
                for (int i = 0; i < expectedList.Count; i++)
                    Same(expectedList[i], actualList[i], type.GetGenericArguments()[0]);
            }
            else if (type.IsClass && type != typeof(string))
            {
                // Strings are excluded from this branch and compared by value below.
                foreach (var property in type.GetProperties())
                    Same(property.GetValue(expected), property.GetValue(actual), property.PropertyType);
            }
            else
            {
                Assert.Equal(expected, actual);
            }
        }

        /// <summary>
        /// Calls every method of T on the client's object, several times with other values, and
        /// checks that the fake behind it got the arguments and the caller got the fake's answer
        /// and out values. A method that fails is named in the message.
        /// </summary>
        public void CallEveryMethod<T>(T client, T fake, params string[] leaveOut)
        {
            foreach (var method in typeof(T).GetMethods().Where(m => !leaveOut.Contains(m.Name)))
            {
                // Each round draws new values, because the Random advances with every Make.
                for (int round = 0; round < 3; round++)
                {
                    try
                    {
                        Call(method, client, Fake.Of(fake));
                    }
                    catch (Exception e)
                    {
                        // The type and method are named, so a failure among many calls can be
                        // located.
                        throw new Xunit.Sdk.XunitException($"{typeof(T).Name}.{method.Name}: {e}");
                    }
                }
            }
        }

        private void Call(MethodInfo method, object client, Fake fake)
        {
            var parameters = method.GetParameters();
            // sent holds arguments only in input slots, and answered holds values only in out
            // slots.
            var sent = parameters.Select(p => p.IsOut ? null : Make(p.ParameterType)).ToArray();
            var answered = parameters.Select(p => p.IsOut ? Make(p.ParameterType.GetElementType()) : null).ToArray();
            var returned = method.ReturnType == typeof(void) ? null : Make(method.ReturnType);
            // The fake answers with values made here, so the check knows exactly what the caller
            // should receive.
            fake.Answer = (m, args) =>
            {
                for (int i = 0; i < args.Length; i++)
                    if (parameters[i].IsOut)
                        args[i] = answered[i];
                return returned;
            };
            // Invoke writes out values into args, so a copy keeps sent unchanged for the
            // comparison.
            var args = (object[])sent.Clone();
            var result = method.Invoke(client, args);
            // The fake falls back to its default answers for any later calls.
            fake.Answer = null;

            // Inputs are compared with what the fake recorded, and out values and the result with
            // what the caller got back.
            var call = fake.LastCall;
            Assert.Equal(method, call.Method);
            for (int i = 0; i < parameters.Length; i++)
            {
                if (parameters[i].IsOut)
                    Same(answered[i], args[i], parameters[i].ParameterType.GetElementType());
                else
                    Same(sent[i], call.Args[i], parameters[i].ParameterType);
            }
            if (method.ReturnType != typeof(void))
                Same(returned, result, method.ReturnType);
        }
    }
}
