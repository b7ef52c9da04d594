/*
 * Turns a lambda such as () => this.IsDirty or x => x.Name into the name string of the property it
 * reads. A static form and an extension-method form both pass the lambda body to one private
 * helper. The helper accepts only a member access to an instance property and throws
 * ArgumentException for anything else.
 */
using System;
using System.Linq.Expressions;
using System.Reflection;

namespace Obtato.Kyuyo.Nencho.BizService.Models
{
    /// <summary>
    /// プロパティ情報をサポートするクラスです。
    /// </summary>
    public static class PropertySupport
    {
        /// <summary>
        /// プロパティ名を抽出します。
        /// </summary>
        /// <typeparam name="T">プロパティの型</typeparam>
        /// <param name="propertyExpression">抽出対象プロパティを表す式</param>
        /// <returns>引数で指定された式のパス上の、最後のプロパティの名前。</returns>
        public static string ExtractPropertyName<T>(Expression<Func<T>> propertyExpression)
        {
            if (propertyExpression == null)
            {
                throw new ArgumentNullException("propertyExpression");
            }

            // The "as" cast yields null when the body is not a member access, such as a method
            // call, a constant or a wrapping conversion, and the helper then rejects it.
            return ExtractPropertyName(propertyExpression.Body as MemberExpression);
        }

        /// <summary>
        /// プロパティ名を抽出します。
        /// </summary>
        /// <typeparam name="T">呼び出し対象の型</typeparam>
        /// <typeparam name="U">プロパティの型</typeparam>
        /// <param name="t">プロパティを取得するインスタンス</param>
        /// <param name="propertyExpression">抽出対象プロパティを表す式</param>
        /// <returns>引数で指定された式のパス上の、最後のプロパティの名前。</returns>
        public static string ExtractPropertyName<T, U>(this T t, Expression<Func<T, U>> propertyExpression)
        {
            if (propertyExpression == null)
            {
                throw new ArgumentNullException("propertyExpression");
            }

            return ExtractPropertyName(propertyExpression.Body as MemberExpression);
        }

        /// <summary>
        /// 式からプロパティ名を取得
        /// </summary>
        /// <param name="memberExpression">式</param>
        /// <returns>指定されたプロパティのプロパティ名</returns>
        private static string ExtractPropertyName(MemberExpression memberExpression)
        {
            if (memberExpression == null)
            {
                // Null here means the lambda body was not a member access.
                throw new ArgumentException("propertyExpressionを正しく指定してください。");
            }

            PropertyInfo prop = memberExpression.Member as PropertyInfo;
            if (prop == null)
            {
                // A field access gives a FieldInfo rather than a PropertyInfo and is rejected
                // here.
                throw new ArgumentException("propertyExpressionを正しく指定してください。");
            }

            // Passing true makes non-public getters count as well.
            MethodInfo method = prop.GetGetMethod(true);
            // Static properties are rejected; only instance properties yield a name.
            if (method.IsStatic)
            {
                throw new ArgumentException("propertyExpressionを正しく指定してください。");
            }

            // Only the last member on the path is returned, so () => a.B.C yields "C".
            return memberExpression.Member.Name;
        }
    }
}
