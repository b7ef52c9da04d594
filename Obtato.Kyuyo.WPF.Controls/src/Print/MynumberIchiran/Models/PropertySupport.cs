/*
 * Turns a property access lambda into the property's name, for use in change notifications. Both
 * public overloads reject a null expression and then pass the lambda body to a private check. That
 * check accepts only a direct instance property access; anything else throws ArgumentException.
 */
using System;
using System.Linq.Expressions;
using System.Reflection;

namespace Obtato.Kyuyo.WPF.Controls.Print.MynumberIchiran.Models
{
    /// <summary>
    /// プロパティ名取得サポートクラス
    /// </summary>
    public static class PropertySupport
    {
        /// <summary>
        /// 引数のラムダ式からプロパティ名を取得する
        /// </summary>
        /// <typeparam name="T">VMのタイプ</typeparam>
        /// <param name="propertyExpression">ラムダ式</param>
        /// <returns>プロパティ名</returns>
        public static string ExtractPropertyName<T>(Expression<Func<T>> propertyExpression)
        {
            if (propertyExpression == null)
            {
                throw new ArgumentNullException("propertyExpression");
            }

            // For () => Prop the body is a MemberExpression. A body wrapped in a conversion, such
            // as a value-type property boxed to object, or a method call, becomes null here and is
            // rejected.
            return ExtractPropertyName(propertyExpression.Body as MemberExpression);
        }

        /// <summary>
        /// Extension form for t =&gt; t.Prop. The t argument is never read; it only lets the
        /// compiler infer T.
        /// </summary>
        public static string ExtractPropertyName<T, U>(this T t, Expression<Func<T, U>> propertyExpression)
        {
            if (propertyExpression == null)
            {
                throw new ArgumentNullException("propertyExpression");
            }

            return ExtractPropertyName(propertyExpression.Body as MemberExpression);
        }

        /// <summary>
        /// MemberExpressionからプロパティ名を取得する
        /// </summary>
        /// <param name="memberExpression">ラムダ式</param>
        /// <returns>プロパティ名</returns>
        private static string ExtractPropertyName(MemberExpression memberExpression)
        {
            if (memberExpression == null)
            {
                throw new ArgumentException("propertyExpressionを正しく指定してください。");
            }

            // A field access is also a MemberExpression, but it gives a FieldInfo, so it fails
            // this check.
            PropertyInfo propertyInfo = memberExpression.Member as PropertyInfo;
            if (propertyInfo == null)
            {
                throw new ArgumentException("propertyExpressionを正しく指定してください。");
            }

            // GetGetMethod(true) includes non-public getters, so private properties pass and only
            // static properties are rejected.
            if (propertyInfo.GetGetMethod(true).IsStatic)
            {
                throw new ArgumentException("propertyExpressionを正しく指定してください。");
            }
            // Returns the member name only, without the declaring type, so for x.Inner.Prop the
            // result is "Prop".
            return memberExpression.Member.Name;
        }
    }//end of class
}//end of namespcae
