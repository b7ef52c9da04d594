/*
 * Reflection helpers for IModel objects. They find which IModel<T> a model implements and read its
 * Tag through a generic method closed over a type that is known only at run time.
 */
using System;
using System.Linq;

namespace Obtato.CommonApp.Print.Framework
{
	/// <summary>
	/// モデルのUtilityです
	/// </summary>
	static class IModelUtility
	{
		/// <summary>
		/// 各モデルインターフェースのGUIDを展開します
		/// </summary>
		private static readonly System.Guid ModelInterfaceGUID = typeof(IModel<>).GUID;

		/// <summary>
		/// 渡された型のモデルインターフェースの型を返します
		/// </summary>
		/// <typeparam name="T">探すモデルの型</typeparam>
		private static Type GetModelType<T>()
		{
			return typeof(IModel<T>);
		}

		/// <summary>
		/// モデルの拡張メソッドです
		/// </summary>
		public static Type GetModelDataType(this IModel model)
		{
			if (model != null)
			{
				// Picks the first implemented interface whose GUID matches that of the open
				// IModel<> definition and returns its single type argument. A null model or no
				// match gives null.
				var interfaces = model.GetType().GetInterfaces();
				var interfaceType = interfaces.FirstOrDefault(item => item.GUID == ModelInterfaceGUID);
				if (interfaceType != null)
				{
					var genericTypes = interfaceType.GetGenericArguments();
					return genericTypes[0];
				}
			}
			return null;
		}

		#region 渡された型のモデルの取得
		private static string CallModelTagProperty<T>(IModel<T> model)
		{
			return model.Tag;
		}
		
		public static string GetModelTag(this IModel model, Type valueType)
		{
			if (valueType != null)
			{
				// Closes CallModelTagProperty over valueType and invokes it, so Tag is read
				// through IModel<valueType>; a null valueType returns null.
				var callMethod = new Func<IModel<object>, string>(CallModelTagProperty).Method.GetGenericMethodDefinition();
				var method = callMethod.MakeGenericMethod(valueType);
				return method.Invoke(null, new IModel[] { model }) as string;
			}
			return null;
		}
		#endregion
	}
}
