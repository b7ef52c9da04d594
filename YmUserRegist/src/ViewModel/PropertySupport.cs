/*
 * Turns a lambda such as () => Name or x => x.Name into that property's name and rejects anything
 * else. Both public overloads reject a null expression, then pass the lambda body as a
 * MemberExpression to one private check. That check throws ArgumentException when the body is not
 * a member access, when the member is not a property, or when the property's getter is static.
 */
using System;
using System.Linq.Expressions;
using System.Reflection;

namespace Obtato.UserRegistration.ViewModel
{
    public static class PropertySupport
    {
        public static string ExtractPropertyName<T>(Expression<Func<T>> propertyExpression)
        {
            if (propertyExpression == null)
                throw new ArgumentNullException("propertyExpression");

            return ExtractPropertyName(propertyExpression.Body as MemberExpression);
        }

        public static string ExtractPropertyName<T, U>(this T t, Expression<Func<T, U>> propertyExpression)
        {
            if (propertyExpression == null)
                throw new ArgumentNullException("propertyExpression");

            return ExtractPropertyName(propertyExpression.Body as MemberExpression);
        }

        private static string ExtractPropertyName(MemberExpression memberExpression)
        {
            if (memberExpression == null)
            {
                throw new ArgumentException("propertyExpressionを正しく指定してください。");
            }

            var propertyInfo = memberExpression.Member as PropertyInfo;
            if (propertyInfo == null)
            {
                throw new ArgumentException("propertyExpressionを正しく指定してください。");
            }

            // Passing true also finds non-public getters, so private instance properties are
            // accepted.
            var getMethod = propertyInfo.GetGetMethod(true);
            if (getMethod.IsStatic)
            {
                throw new ArgumentException("propertyExpressionを正しく指定してください。");
            }

            return memberExpression.Member.Name;
        }
    }
}
