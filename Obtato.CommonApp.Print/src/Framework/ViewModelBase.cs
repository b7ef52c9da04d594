namespace Obtato.CommonApp.Print.Framework
{
	/// <summary>
	/// ビューモデルの基礎クラスです
	/// </summary>
	/// <typeparam name="T">値の型</typeparam>
	public abstract class ViewModelBase<T> : IViewModel
	{
		/// <summary>
		/// Tagです
		/// </summary>
		public virtual string Label { get; protected set; }

		/// <summary>
		/// 値です
		/// </summary>
		public virtual T Value
		{
			get
			{
				// When the value is fixed, the snapshot is returned. Otherwise the value is read
				// live from the model on each access.
				if (IsFixedValue) return _value;
				return Model.Data;
			}
			protected set
			{
				_value = value;
			}
		}

		/// <summary>
		/// 値です
		/// </summary>
		protected T _value;

		/// <summary>
		/// モデルです
		/// </summary>
		protected virtual IModel<T> Model
		{
			get
			{
				return _model;
			}
			set
			{
				_model = value;
				// The snapshot is taken at assignment, so later changes in the model are not seen
				// while the value is fixed.
				if (IsFixedValue)
				{
					_value = Model.Data;
				}
			}
		}

		/// <summary>
		/// モデルです
		/// </summary>
		private IModel<T> _model;

		/// <summary>
		/// 値を固定化するかどうかのフラグです
		/// </summary>
		public virtual bool IsFixedValue
		{
			get
			{
				// An explicit setting wins. When it is unset, the model decides.
				return _isFixedValue ?? Model.IsFixedValue;
			}
			protected set
			{
				_isFixedValue = value;
			}
		}

		/// <summary>
		/// フラグの実際の格納場所です
		/// </summary>
		private bool? _isFixedValue;

		/// <summary>
		/// インスタンスを準備します
		/// </summary>
		protected ViewModelBase()
		{
			Label = "unnamed";
			// The dummy model keeps Model non-null and reports a fixed value, so Value is
			// default(T) until a real model is set.
			Model = new dummyModel();
			_displayName = null;
		}

		#region 渡された型のの取得(実装なし・固定値)
		private class dummyModel : IModel<T>
		{
			public T Data
			{
				get { return default(T); }
			}

			public string Tag
			{
				get { return "unnamed"; }
			}

			public bool IsFixedValue
			{
				get { return true; }
			}
		}
		#endregion


		private string _displayName;

		/// <summary>
		/// Gets or sets the display name.
		/// </summary>
		/// <value>The display name.</value>
		public virtual string DisplayName
		{
			get { return _displayName; }
			set { _displayName = value; }
		}
	}

	/// <summary>
	/// 値を生成するdecoratorクラスの基礎クラスです
	/// </summary>
	/// <typeparam name="T">値の型</typeparam>
	public abstract class DecoratorBase<T> :
		ViewModelBase<T>,
		IModel<T>
	{
		public virtual string Tag { get; protected set; }
		public virtual T Data { get; protected set; }
	}

	/// <summary>
	/// 値を入出力するビューモデルの基礎クラスです
	/// </summary>
	/// <typeparam name="IN">入力側の値の型</typeparam>
	/// <typeparam name="OUT">出力側の値の型</typeparam>
	public abstract class ViewModelBase<IN, OUT> : ViewModelBase<OUT>
	{
		public override OUT Value
		{
			get
			{
				// Only the stored value is returned. The IN model is never consulted, so derived
				// classes must set Value.
				return _value;
			}
			protected set
			{
				_value = value;
			}
		}

		/// <summary>
		/// This hides the base Model. The base IsFixedValue still reads the base dummy model, which
		/// is always fixed.
		/// </summary>
		protected virtual IModel<IN> Model { get; set; }

		protected ViewModelBase()
		{
			Model = new dummyModel();
		}

		#region 渡された型のの取得(実装なし・固定値)
		private class dummyModel : IModel<IN>
		{
			public IN Data
			{
				get { return default(IN); }
			}

			public string Tag
			{
				get { return "unnamed"; }
			}

			public bool IsFixedValue
			{
				get { return true; }
			}
		}
		#endregion
	}

	/// <summary>
	/// 値を生成・入出力するdecoratorクラスの基礎クラスです
	/// </summary>
	/// <typeparam name="IN">入力側の値の型</typeparam>
	/// <typeparam name="OUT">出力側の値の型</typeparam>
	public abstract class DecoratorBase<IN, OUT> :
		ViewModelBase<IN, OUT>,
		IModel<IN>
	{
		public virtual IN Data { get; protected set; }
		public virtual string Tag { get; protected set; }
	}
}
