/*
 * Returns the MethodInfo behind a delegate, typed as MethodBase. The three helpers differ only in
 * the delegate type they accept: Action, any Delegate or Func<T>.
 */
using System;
using System.Reflection;
using PostSharp.Patterns.Contracts;

namespace SolteLio.Reflection
{
    public static class MethodBaseEx
    {
        public static MethodBase GetActionMethod([NotNull] Action action)
        {
            return action.GetMethodInfo();
        }

        public static MethodBase GetDelegateMethod([NotNull] Delegate del)
        {
            return del.GetMethodInfo();
        }

        public static MethodBase GetFunctionMethod<T>([NotNull] Func<T> function)
        {
            return function.GetMethodInfo();
        }
    }
}
