/*
 * Reflection helpers that find a view model's ViewModelBase value type and read its Label for a
 * type given at run time; FPKitClass.RemoveViewModel<T> uses both to match view models.
 */
using System;

namespace Obtato.CommonApp.Print.Framework
{
	internal static class IViewModelUtility
	{
		private static readonly Guid RootClassGUID = typeof(Object).GUID;
		private static readonly Guid ViewModelGenericTypeGUID = typeof(ViewModelBase<>).GUID;

		private static Type GetViewModelType<T>()
		{
			return typeof(ViewModelBase<T>);
		}

		public static Type GetViewModelValueType(this IViewModel viewModel)
		{
			if (viewModel != null)
			{
				Type type = viewModel.GetType();
				// Walks up the base types of the runtime type, stopping at the type whose GUID
				// matches object's, and returns the first type argument of the level matching
				// ViewModelBase<>; it returns null when there is no match.
				while (type.GUID != RootClassGUID)
				{
					if (type.GUID == ViewModelGenericTypeGUID)
					{
						return type.GetGenericArguments()[0];
					}
					type = type.BaseType;
				}
			}
			return null;
		}

		#region 渡された型のモデルの取得
		private static string CallViewModelLabelProperty<T>(ViewModelBase<T> viewModel)
		{
			return viewModel.Label;
		}

		public static string GetViewModelLabel(this IViewModel viewModel, Type valueType)
		{
			if (valueType != null)
			{
				// Closes CallViewModelLabelProperty over valueType and invokes it, so Label is
				// read as ViewModelBase<valueType>.
				var callMethod = new Func<ViewModelBase<object>, string>(CallViewModelLabelProperty).Method.GetGenericMethodDefinition();
				var method = callMethod.MakeGenericMethod(valueType);
				return method.Invoke(null, new IViewModel[] { viewModel }) as string;
			}
			return null;
		}
		#endregion
	}
}
