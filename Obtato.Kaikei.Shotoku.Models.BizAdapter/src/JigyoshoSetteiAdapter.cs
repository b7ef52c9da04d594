using System;

namespace Obtato.Kaikei.Shotoku.Models.BizAdapter {
	/// <summary>
	/// 事業所設定アダプタ: reads the business settings of the open data through one native adapter,
	/// each by its name; the later versions derive from this class and share m_pAdapter.
	/// </summary>
	public class JigyoshoSetteiAdapter : System.MarshalByRefObject, IJigyoshoSetteiAdapter
	{
		protected unsafe CJigyoshoSetteiAdapter* m_pAdapter;

		/// <summary> 
		/// 例外 【ObjectDisposedException】 を送出可能性を示す内部関数
		/// </summary>
		protected unsafe void ThrowIfDisposed() {
			if (m_pAdapter == null) {
				throw new System.ObjectDisposedException(GetType().ToString());
			}
		}

		/// <summary> 
		/// 初期化コンストラクタ
		/// </summary>
		public unsafe JigyoshoSetteiAdapter() {
			// A failed open deletes the native object before throwing, as no finalizer runs for it.
			m_pAdapter = Module1.CreateJigyoshoSetteiAdapter();
			if (Module1.IsJigyoshoSetteiAdapterOpened(m_pAdapter) == 0) {
				_DtorWorks_3();
				throw new System.InvalidOperationException("data is not opened.");
			}
		}

		~JigyoshoSetteiAdapter() {
			Dispose(false);
		}

		private unsafe void _DtorWorks_3() {
			lock (this) {
				CJigyoshoSetteiAdapter* _this = m_pAdapter;
				if (_this == null) {
					return;
				}
				Module1.DeleteJigyoshoSetteiAdapter(_this);
				m_pAdapter = null;
			}
		}

		/// <summary>
		/// 会計科目体系
		/// </summary>
		public virtual unsafe CommonDef.KamokuTaikei KamokuTaikei {
			get { ThrowIfDisposed(); return (CommonDef.KamokuTaikei)Module1.JigyoshoSettei_GetInt(m_pAdapter, "KamokuTaikei"); }
		}

		/// <summary>
		/// 申告書種類
		/// </summary>
		public virtual unsafe CommonDef.ShinkokuKind ShinkokuKind {
			get { ThrowIfDisposed(); return (CommonDef.ShinkokuKind)Module1.JigyoshoSettei_GetInt(m_pAdapter, "ShinkokuKind"); }
		}

		/// <summary>
		/// 会社名
		/// </summary>
		public virtual unsafe string KaishaName {
			get { ThrowIfDisposed(); return new string(Module1.JigyoshoSettei_GetText(m_pAdapter, "KaishaName")); }
		}

		/// <summary>
		/// 事業年度開始日
		/// </summary>
		public virtual unsafe DateTime? BOP {
			get { ThrowIfDisposed(); return TypeConverter.Managed(Module1.JigyoshoSettei_GetInt(m_pAdapter, "BOP")); }
		}

		/// <summary>
		/// 事業年度終了日
		/// </summary>
		public virtual unsafe DateTime? EOP {
			get { ThrowIfDisposed(); return TypeConverter.Managed(Module1.JigyoshoSettei_GetInt(m_pAdapter, "EOP")); }
		}

		/// <summary>
		/// 個人
		/// </summary>
		public virtual unsafe bool IsKojin {
			get { ThrowIfDisposed(); return Module1.JigyoshoSettei_GetInt(m_pAdapter, "IsKojin") != 0; }
		}

		/// <summary>
		/// 業種
		/// </summary>
		public virtual unsafe KessanshoDef.KessanshoType Gyoshu {
			get { ThrowIfDisposed(); return (KessanshoDef.KessanshoType)Module1.JigyoshoSettei_GetInt(m_pAdapter, "Gyoshu"); }
		}

		/// <summary>
		/// 一般
		/// </summary>
		public virtual unsafe bool IsIppan {
			get { ThrowIfDisposed(); return Module1.JigyoshoSettei_GetInt(m_pAdapter, "IsIppan") != 0; }
		}

		/// <summary>
		/// 不動産
		/// </summary>
		public virtual unsafe bool IsFudosan {
			get { ThrowIfDisposed(); return Module1.JigyoshoSettei_GetInt(m_pAdapter, "IsFudosan") != 0; }
		}

		/// <summary>
		/// 農業
		/// </summary>
		public virtual unsafe bool IsNogyo {
			get { ThrowIfDisposed(); return Module1.JigyoshoSettei_GetInt(m_pAdapter, "IsNogyo") != 0; }
		}

		/// <summary>
		/// 不動産(兼業)
		/// </summary>
		public virtual unsafe bool IsFudosanKengyo {
			get { ThrowIfDisposed(); return Module1.JigyoshoSettei_GetInt(m_pAdapter, "IsFudosanKengyo") != 0; }
		}

		/// <summary>
		/// 製造原価を使う
		/// </summary>
		public virtual unsafe bool UseSeizoGenka {
			get { ThrowIfDisposed(); return Module1.JigyoshoSettei_GetInt(m_pAdapter, "UseSeizoGenka") != 0; }
		}

		/// <summary>
		/// 住所１
		/// </summary>
		public virtual unsafe string Address1 {
			get { ThrowIfDisposed(); return new string(Module1.JigyoshoSettei_GetText(m_pAdapter, "Address1")); }
		}

		/// <summary>
		/// 住所２
		/// </summary>
		public virtual unsafe string Address2 {
			get { ThrowIfDisposed(); return new string(Module1.JigyoshoSettei_GetText(m_pAdapter, "Address2")); }
		}

		/// <summary>
		/// 電話番号
		/// </summary>
		public virtual unsafe string TelNo1 {
			get { ThrowIfDisposed(); return new string(Module1.JigyoshoSettei_GetText(m_pAdapter, "TelNo1")); }
		}

		/// <summary>
		/// 電話番号
		/// </summary>
		public virtual unsafe string TelNo2 {
			get { ThrowIfDisposed(); return new string(Module1.JigyoshoSettei_GetText(m_pAdapter, "TelNo2")); }
		}

		/// <summary>
		/// 電話番号
		/// </summary>
		public virtual unsafe string TelNo3 {
			get { ThrowIfDisposed(); return new string(Module1.JigyoshoSettei_GetText(m_pAdapter, "TelNo3")); }
		}

		/// <summary> 
		/// 内部リソースの解放
		/// </summary>
		protected virtual void Dispose(bool disposing) {
			_DtorWorks_3();
		}

		public void Dispose()
		{
			Dispose(true);
			System.GC.SuppressFinalize(this);
		}
	}
}
