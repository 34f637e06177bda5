/*
 * Extracts reflection data from lambdas that name a property. All three methods run the same
 * check: the lambda body must be a MemberExpression whose member is a PropertyInfo, or an
 * ArgumentException naming the parameter is thrown.
 */
using System;
using System.Linq.Expressions;
using System.Reflection;

using SolteLio.Threading;

namespace SolteLio.Linq
{
    public static class Expressions
    {
        public static PropertyInfo GetPropertyInfo<TSource, TProperty>([NotNull] Expression<Func<TSource, TProperty>> propertyExpression)
        {
            var memberExpression = propertyExpression.Body as MemberExpression;
            // A field access such as x => x.Count fails here. So does a boxed value-type property
            // such as x => (object)x.Id, because the Convert wraps the member access in a
            // UnaryExpression and the as-cast yields null.
            if (!(memberExpression?.Member is PropertyInfo))
                throw new ArgumentException("Property expression must refer to a property.", nameof(propertyExpression));

            // For a chain like x => x.A.B the body is the outer access, so the PropertyInfo of B
            // is returned.
            var propertyInfo = (PropertyInfo) memberExpression.Member;

            return propertyInfo;
        }

        /// <summary>
        /// Extension form for lambdas without a parameter, so () =&gt; this.Title returns "Title".
        /// </summary>
        public static String GetPropertyName<T>([NotNull] this Expression<Func<T>> propertyExpression)
        {
            var memberExpression = propertyExpression.Body as MemberExpression;
            if (!(memberExpression?.Member is PropertyInfo))
                throw new ArgumentException("Property expression must refer to a property.", nameof(propertyExpression));

            return memberExpression.Member.Name;
        }

        public static String GetPropertyName<TSource, TProperty>([NotNull] Expression<Func<TSource, TProperty>> propertyExpression)
        {
            var memberExpression = propertyExpression.Body as MemberExpression;
            if (!(memberExpression?.Member is PropertyInfo))
                throw new ArgumentException("Property expression must refer to a property.", nameof(propertyExpression));

            return memberExpression.Member.Name;
        }
    }
}
